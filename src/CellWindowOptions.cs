using System.Drawing;

namespace Scheduler
{
    /// <summary>
    /// Colours and opacities for the calendar. The colour fields are public and read or written
    /// directly, so only the two opacities are range-checked.
    /// </summary>
    public class CellWindowOptions
    {
        public Color mCellOutlineColor;
        public Color mSelectorOutLineColor;			// boarder color of the cell that'll become the month
        public Color mTitleColor;			// Color of the year/month string
        public Color mDaysColor;			// the color of the days 
        public Color mCurrentDayColor;		// the color of the current day in the month
        public Color mDaysOfTheWeekColor;	// the color the strings displaying the names of the days
        public Color mCellColor;			// the color of the inner cells with respect to the outline cell
        public Color mPastNextMonthCellColor;// Color of the cells where the day does not belong in the month
        public Color mHiLightColor;			// the color of the the hilight that indicates the current day the mouse is over		
        public Color mPastLastDayTextColor;	// Color to use when the date does not belong in the current month being shown
        public Color mSelectorRectColor;
        public Color mTriangleColor;
        public Color mBackgroundColor;

        private float mBackgroundOpacity;
        private float mForegroundOpacity;

        public float backgroundOpacity
        {
            get
            {
                return mBackgroundOpacity;
            }
            set
            {
                // Clamped to 0..1, e.g. 1.4 becomes 1 and -0.2 becomes 0; NaN fails both tests and
                // is kept as is.
                mBackgroundOpacity = value;
                if (mBackgroundOpacity > 1)
                    mBackgroundOpacity = 1f;
                if (mBackgroundOpacity < 0)
                    mBackgroundOpacity = 0f;
            }
        }

        public float foregroudOpacity
        {
            get
            {
                return mForegroundOpacity;
            }
            set
            {
                // Same clamping as backgroundOpacity.
                mForegroundOpacity = value;
                if (mForegroundOpacity > 1)
                    mForegroundOpacity = 1f;
                if (mForegroundOpacity < 0)
                    mForegroundOpacity = 0f;
            }
        }

        public CellWindowOptions()
        {
            SetDefaultValues();
        }

        /// <summary>
        /// Restores every colour as well as both opacities. Writes the opacity fields directly,
        /// bypassing the clamp; these values are already in range.
        /// </summary>
        public void SetDefaultValues()
        {
            mCellOutlineColor = Color.FromArgb(213, 213, 213);
            mSelectorOutLineColor = Color.FromArgb(213, 213, 213);
            mTitleColor = Color.Black;
            mDaysColor = Color.FromArgb(2, 78, 202);
            mCurrentDayColor = Color.Red;
            mDaysOfTheWeekColor = Color.Black;
            mCellColor = Color.White;
            mPastNextMonthCellColor = Color.FromArgb(213, 213, 213);
            mHiLightColor = Color.FromArgb(167, 201, 254);
            mPastLastDayTextColor = Color.FromArgb(154, 154, 154);
            mSelectorRectColor = Color.White;
            mTriangleColor = Color.FromArgb(213, 213, 213);
            mBackgroundColor = Color.FromArgb(239, 239, 239);
            mBackgroundOpacity = 0.75f;
            mForegroundOpacity = 1f;
        }
    }
}
