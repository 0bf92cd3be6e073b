using System.Drawing;

namespace Scheduler
{
    /// <summary>
    /// Colours and opacities for the Simple calendar style. The colour fields are public and read
    /// or written directly, so only the two opacities are range-checked.
    /// </summary>
    public class NoCellWindowOptions
    {
        public Color mMonthColor;           // the month's name in the title
        public Color mYearColor;            // the year in the title
        public Color mDayColor;             // the day numbers and the names of the days
        public Color mTriangleColor;        // the month selectors
        public Color mHiLightColor;         // the day numbers of days with reminders
        public Color mCircleColor;          // the circle around today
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
                // Clamped to 0..1, as in CellWindowOptions.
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
                mForegroundOpacity = value;
                if (mForegroundOpacity > 1)
                    mForegroundOpacity = 1f;
                if (mForegroundOpacity < 0)
                    mForegroundOpacity = 0f;
            }
        }

        public NoCellWindowOptions()
        {
            SetDefaultOptions();
        }

        public void SetDefaultOptions()
        {
            mMonthColor = Color.White;
            mYearColor = Color.FromArgb(200, 200, 200);
            mDayColor = Color.White;
            mTriangleColor = Color.White;
            mHiLightColor = Color.FromArgb(255, 200, 40);
            mCircleColor = Color.FromArgb(255, 80, 80);
            mBackgroundColor = Color.Black;
            mBackgroundOpacity = 0.5f;
            mForegroundOpacity = 1f;
        }
    }
}
