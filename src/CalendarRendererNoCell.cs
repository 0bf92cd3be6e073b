using System;
using System.Collections.Generic;
using System.Drawing;

namespace Scheduler
{
    /// <summary>
    /// Draws the month as plain text with no cell boxes: a two-colour title between two triangle
    /// selectors, the names of the days, and the day numbers in seven columns, with today circled.
    /// Drawing and hit testing take their rectangles from the same helpers.
    /// </summary>
    public class CalendarRendererNoCell : CalendarRenderer
    {
        private const int SPACE_UNDER_TITLE = 5;
        private const int SPACE_UNDER_DAYS_OF_WEEK = 3;
        private const int MAX_WEEK_ROWS = 6;
        private const int SELECTOR_WIDTH = 12;
        private const int SELECTOR_HEIGHT = 14;
        private const int CIRCLE_PEN_SIZE = 2;
        private const int CIRCLE_INSET_X = 4;
        private const int CIRCLE_INSET_Y = 1;

        // Pens
        private Pen mCircleHiLightPen = new Pen(Color.FromArgb(255, 80, 80), CIRCLE_PEN_SIZE);

        // Brushes
        private SolidBrush mMonthBrush = new SolidBrush(Color.White);
        private SolidBrush mYearBrush = new SolidBrush(Color.FromArgb(200, 200, 200));
        private SolidBrush mDaysBrush = new SolidBrush(Color.White);
        private SolidBrush mSelectorBrush = new SolidBrush(Color.White);
        private SolidBrush mHiLightBrush = new SolidBrush(Color.FromArgb(255, 200, 40));

        // Fonts
        private Font mTitleFont = new Font(new FontFamily("Arial"), 14.0f, FontStyle.Bold);
        private Font mDaysOfTheWeekFont = new Font(new FontFamily("Arial"), 9.0f, FontStyle.Bold);
        private Font mDaysFont = new Font(new FontFamily("Arial"), 10.0f, FontStyle.Bold);

        /// <summary>
        /// These setters are write-only and recolour the existing pen and brushes, so a change
        /// shows on the next Render.
        /// </summary>
        public Color monthColor { set { mMonthBrush.Color = value; } }
        public Color yearColor { set { mYearBrush.Color = value; } }
        public Color dayColor { set { mDaysBrush.Color = value; } }
        public Color selectorColor { set { mSelectorBrush.Color = value; } }
        public Color hiLightColor { set { mHiLightBrush.Color = value; } }
        public Color circleHiLightColor { set { mCircleHiLightPen.Color = value; } }

        /// <summary>
        /// Renders the calendar. Nothing is filled behind it: Form1 makes its own fill transparent.
        /// </summary>
        public override void Render(Graphics g)
        {
            RenderTitle(g);
            RenderSelectors(g);
            RenderDaysOfTheWeek(g);
            RenderDays(g);
        }

        private void RenderTitle(Graphics g)
        {
            // Typographic measuring without side bearings, keeping the space after the month, so
            // the two parts join up and the pair is centred as one string.
            StringFormat stringFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
            stringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

            string sMonth = mCalander.GetMonthName() + " ";
            string sYear = mCalander.GetYear().ToString();

            float fMonthWidth = g.MeasureString(sMonth, mTitleFont, PointF.Empty, stringFormat).Width;
            float fYearWidth = g.MeasureString(sYear, mTitleFont, PointF.Empty, stringFormat).Width;

            float fX = mRectArea.X + (mRectArea.Width - fMonthWidth - fYearWidth) / 2;

            g.DrawString(sMonth, mTitleFont, mMonthBrush, fX, mRectArea.Y, stringFormat);
            g.DrawString(sYear, mTitleFont, mYearBrush, fX + fMonthWidth, mRectArea.Y, stringFormat);
        }

        private void RenderSelectors(Graphics g)
        {
            // The triangles fill the rectangles that Form1 hit tests, so a click on one always hits.
            Rectangle leftRect = new Rectangle();
            Rectangle rightRect = new Rectangle();
            GetLeftSelectorRect(ref leftRect);
            GetRightSelectorRect(ref rightRect);

            Point[] pointsLeft = { new Point(leftRect.Right, leftRect.Top),
                                   new Point(leftRect.Right, leftRect.Bottom),
                                   new Point(leftRect.Left, leftRect.Top + leftRect.Height / 2) };

            Point[] pointsRight = { new Point(rightRect.Left, rightRect.Top),
                                    new Point(rightRect.Left, rightRect.Bottom),
                                    new Point(rightRect.Right, rightRect.Top + rightRect.Height / 2) };

            g.FillPolygon(mSelectorBrush, pointsLeft);
            g.FillPolygon(mSelectorBrush, pointsRight);
        }

        private void RenderDaysOfTheWeek(Graphics g)
        {
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;

            int nColumnWidth = mRectArea.Width / 7;
            int nY = mRectArea.Y + mTitleFont.Height + SPACE_UNDER_TITLE;

            for (int i = 0; i < 7; i++)
            {
                int nX = mRectArea.X + nColumnWidth * i + nColumnWidth / 2;
                g.DrawString(CalendarMonth.GetShortDayName(i), mDaysOfTheWeekFont, mDaysBrush, nX, nY, stringFormat);
            }
            stringFormat.Dispose();
        }

        private void RenderDays(Graphics g)
        {
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;

            // Today is judged by the local clock, and only when the shown month and year are the
            // current ones.
            bool isCurrentMonth = mCalander.GetMonth() == DateTime.Now.Month && mCalander.GetYear() == DateTime.Now.Year;

            for (int nDay = 1; nDay <= mCalander.GetDaysInMonth(); nDay++)
            {
                Rectangle dayRect = GetDayRect(nDay);

                // mIsDayHiLighted is zero-based: index 0 is day 1.
                SolidBrush brush = mIsDayHiLighted[nDay - 1] ? mHiLightBrush : mDaysBrush;

                // Laid out in the day's own rectangle, so the number cannot stray outside the
                // area reported for hit testing.
                g.DrawString(nDay.ToString(), mDaysFont, brush, dayRect, stringFormat);

                if (isCurrentMonth && nDay == DateTime.Now.Day)
                {
                    Rectangle circleRect = dayRect;
                    circleRect.Inflate(-CIRCLE_INSET_X, -CIRCLE_INSET_Y);
                    g.DrawEllipse(mCircleHiLightPen, circleRect);
                }
            }
            stringFormat.Dispose();
        }

        /// <summary>
        /// The rectangle a day of the shown month is drawn in. Day 1 sits in the column of its
        /// weekday, and the space under the names of the days is split into six rows, the most
        /// week rows a month can span.
        /// </summary>
        private Rectangle GetDayRect(int day)
        {
            int nSlot = mCalander.GetDayOfWeek(1, (int)mCalander.GetMonth(), (int)mCalander.GetYear()) + day - 1;

            // Integer division leaves up to six pixels unused on the right.
            int nCellWidth = mRectArea.Width / 7;
            int nGridTop = mRectArea.Y + mTitleFont.Height + SPACE_UNDER_TITLE + mDaysOfTheWeekFont.Height + SPACE_UNDER_DAYS_OF_WEEK;
            int nCellHeight = (mRectArea.Bottom - nGridTop) / MAX_WEEK_ROWS;

            return new Rectangle(mRectArea.X + (nSlot % 7) * nCellWidth, nGridTop + (nSlot / 7) * nCellHeight, nCellWidth, nCellHeight);
        }

        public override void GetHighlightedCollisionInfo(ref List<int> rtnDays, ref List<Rectangle> rtnCollision)
        {
            // Only highlighted days are reported, and rtnDays and rtnCollision grow in step, index
            // for index.
            for (int nDay = 1; nDay <= mCalander.GetDaysInMonth(); nDay++)
            {
                if (mIsDayHiLighted[nDay - 1])
                {
                    rtnDays.Add(nDay);
                    rtnCollision.Add(GetDayRect(nDay));
                }
            }
        }

        /// <summary>
        /// The left selector sits in the first column, centred on the title line.
        /// </summary>
        public override void GetLeftSelectorRect(ref Rectangle rtnCollisionData)
        {
            int nColumnWidth = mRectArea.Width / 7;

            rtnCollisionData.X      = mRectArea.X + (nColumnWidth - SELECTOR_WIDTH) / 2;
            rtnCollisionData.Y      = mRectArea.Y + (mTitleFont.Height - SELECTOR_HEIGHT) / 2;
            rtnCollisionData.Width  = SELECTOR_WIDTH;
            rtnCollisionData.Height = SELECTOR_HEIGHT;
        }

        /// <summary>
        /// The right selector is the left one moved into the last column.
        /// </summary>
        public override void GetRightSelectorRect(ref Rectangle rtnCollisionData)
        {
            GetLeftSelectorRect(ref rtnCollisionData);
            rtnCollisionData.X += (mRectArea.Width / 7) * 6;
        }
    }
}
