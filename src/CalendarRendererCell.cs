using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
    /// <summary>
    /// Draws a month grid of up to six week rows under a title bar with back and forward selectors,
    /// and reports cell and selector rectangles for hit testing.
    /// </summary>
    public class CalendarRendererCell : CalendarRenderer
    {
        private const int SPACE_UNDER_TITLE = 5;
        private const int SPACE_UNDER_DAYS_OF_WEEK = 5;
        private const int CELL_PEN_SIZE = 1;
        private const int DAY_OFFSET_FROM_CELL_EDGE = 4;
        private const int SELECTOR_WIDTH = 30;
        private const int SELECTOR_HEIGHT = 20;
        private const float TRIANGLE_SIZE_TO_SELECTOR = 0.8F;

        // Drawing Pen's        
        private Pen mCalanderCellPen = new Pen(Color.FromArgb(213, 213, 213), CELL_PEN_SIZE);
        private Pen mSelectorOutLinePen = new Pen(Color.FromArgb(213, 213,   213), CELL_PEN_SIZE);

        // Brushes        
        private SolidBrush mTitleBrush = new SolidBrush(Color.Black);
        private SolidBrush mDaysBrush = new SolidBrush(Color.FromArgb(2, 78, 202 ));
        private SolidBrush mCurrentDayBrush = new SolidBrush(Color.Red);
        private SolidBrush mDaysOfTheWeekBrush = new SolidBrush(Color.Black);
        private SolidBrush mCellBrush = new SolidBrush(Color.White);
        private SolidBrush mPastMonthBrush = new SolidBrush(Color.FromArgb(213, 213, 213));
        private SolidBrush mHiLightBrush = new SolidBrush(Color.FromArgb(167, 201, 254));
        private SolidBrush mLastDayBrush = new SolidBrush(Color.FromArgb(154, 154, 154));
        private SolidBrush mSelectorRectBrush = new SolidBrush(Color.White);
        private SolidBrush mTriangleBrush = new SolidBrush(Color.FromArgb(213, 213, 213));
        
        // Fonts        
        private Font mTitleFont = new Font(new FontFamily("Arial"), 13.0f, FontStyle.Bold);
        private Font mDaysOfTheWeekFont = new Font(new FontFamily("Arial"), 10.0f, FontStyle.Bold);
        private Font mDaysFont = new Font(new FontFamily("Arial"), 11.0f, FontStyle.Bold);

        /// <summary>
        /// These setters are write-only and recolour the existing pens and brushes, so a change
        /// shows on the next Render.
        /// </summary>
        public Color cellOutlineColor { set { mCalanderCellPen.Color = value; } }
        public Color selectorOutlineColor { set { mSelectorOutLinePen.Color = value; } }
        public Color titleColor { set { mTitleBrush.Color = value; } }
        public Color dayColor { set { mDaysBrush.Color = value; } }
        public Color currentDayColor { set { mCurrentDayBrush.Color = value; } }        
        public Color daysOfTheWeekColor { set { mDaysOfTheWeekBrush.Color = value; } }        
        public Color cellColor { set { mCellBrush.Color = value; } }        
        public Color pastNextMonthCellColor { set { mPastMonthBrush.Color = value; } }        
        public Color pastNextMonthTextColor { set { mLastDayBrush.Color = value; } }        
        public Color hiLightColor { set { mHiLightBrush.Color = value;  } }
        public Color selectRectColor { set { mSelectorRectBrush.Color = value; } }
        public Color selectTriangleColor { set { mTriangleBrush.Color = value; } }

        public Rectangle rect { get { return mRectArea; } }

        public CalendarRendererCell()
        {            
            // Render and the hit-test methods dereference mCalander, so it has to be assigned
            // before either is called.
            mCalander = null;
        }
        /// <summary>
        /// Render's the calendar 
        /// </summary>
        /// <param name="g"></param>
        public override void Render(Graphics g)
        {
            // The header is drawn first because its height decides where the first row of cells
            // starts.
            uint nHeightOfHeaderStuff = RenderHeader(g);
            RenderCells(g, (int) nHeightOfHeaderStuff + SPACE_UNDER_TITLE);         
        }

        /// <summary>
        /// This function is used to render the title and the days of the week
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        private uint RenderHeader(Graphics g)
        {            
            StringFormat stringFormat = new StringFormat();            
            stringFormat.Alignment = StringAlignment.Center;           

            // Get the display month and year
            string sMonthName = mCalander.GetMonthName(); 
            string sYear = mCalander.GetYear().ToString();
            string sMonthAndYear = sMonthName + " " + sYear;
            
            // X = Half of the display width so will be centered
            int nXDrawingPosition = mRectArea.X + mRectArea.Width/2;

            // Render Title            
            g.DrawString(sMonthAndYear, mTitleFont, mTitleBrush, nXDrawingPosition, mRectArea.Y, stringFormat);

            // Draw the selectors            
            Rectangle leftRect = new Rectangle(mRectArea.X, mRectArea.Y, SELECTOR_WIDTH, SELECTOR_HEIGHT);

            // Keep these selector rectangles in step with GetLeftSelectorRect and
            // GetRightSelectorRect, or clicks will miss the drawn buttons.
            Rectangle rightRect = new Rectangle(mRectArea.X + mRectArea.Width - SELECTOR_WIDTH, 
                mRectArea.Y, SELECTOR_WIDTH, SELECTOR_HEIGHT);

            g.FillRectangle(mSelectorRectBrush, leftRect);
            g.DrawRectangle(mSelectorOutLinePen, leftRect);
            g.FillRectangle(mSelectorRectBrush, rightRect);
            g.DrawRectangle(mSelectorOutLinePen, rightRect);

            Point point1 = new Point(rightRect.Left + 24,   rightRect.Top + 10);
            Point point2 = new Point(rightRect.Right - 24,  rightRect.Top + 16);
            Point point3 = new Point(rightRect.Right - 24,  rightRect.Bottom - 16);

            Point[] pointsRight = { point1, point2, point3 };

            Point point4 = new Point(leftRect.Left + 5,     leftRect.Top + 10);
            Point point5 = new Point(leftRect.Left + 24,    leftRect.Top + 16);
            Point point6 = new Point(leftRect.Left + 24,    rightRect.Bottom - 16);

            Point[] pointsLeft = { point4, point5, point6 };

            g.FillPolygon(mTriangleBrush, pointsRight);
            g.FillPolygon(mTriangleBrush, pointsLeft);
            
            // Get the pixel width for each day column
            int nDaysOfTheWeekOffSet = mRectArea.Y + mTitleFont.Height + SPACE_UNDER_TITLE;         
            // Integer division drops the remainder, so up to six pixels on the right stay unused;
            // a width of 700 gives 100 per column.
            uint nColumnWidthInPixels = (uint) mRectArea.Width / 7;

            // Render days of the week
            for (int i = 0; i < 7; i++)
            {
                nXDrawingPosition = mRectArea.X + (int) nColumnWidthInPixels * i + (int) nColumnWidthInPixels / 2;
                g.DrawString(CalendarMonth.GetShortDayName(i), mDaysOfTheWeekFont, mDaysOfTheWeekBrush, 
                    nXDrawingPosition, nDaysOfTheWeekOffSet, stringFormat);
            }         
            stringFormat.Dispose();
            
            // The weekday row's height is taken from mDaysFont, not mDaysOfTheWeekFont.
            return (uint)(nDaysOfTheWeekOffSet + mDaysFont.Height);
        }
        private void RenderCells(Graphics g, int yOffset)
        {            
            // Width to draw a cell, (Height will be in proportion to number of day rows)
            uint     cellWidth = (uint)mRectArea.Width / 7;
            // The space left below the header is split into six rows, the most week rows a month
            // can span.
            uint     cellHeight = (uint)(mRectArea.Height - (yOffset - mRectArea.Y)) / 6;
            
            // This will be the called cell will has been = to the day of the first of the month.
            // so if the first of the month if = to 1 (monday) then this will be static for any category.
            uint counter = (uint)mCalander.GetDayOfWeek(1, (int)mCalander.GetMonth(), (int)mCalander.GetYear());

            // this position refers to the center of whatever is being draw            
            Point position = new Point();

            // used for centering text in the cell.
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat.Alignment = System.Drawing.StringAlignment.Center;

            // This will start at 1 its the number of days in the current month
            int nCurrentDayNumberInMonth = 1;

            // This loop runs once for each day, from 1 to GetDaysInMonth inclusive.
            while (nCurrentDayNumberInMonth < mCalander.GetDaysInMonth() + 1)
            {
                // Columm is the column that this day will be drawn at.
                // so if its the 8th month for example then we know that it will be on the first row
                // but in the 2nd column (Friday)
                uint nColumnDayOffSet = (uint)((counter % 7) * cellWidth + mRectArea.X);
                uint nRowDayOffset = (uint)((counter / 7) * cellHeight);

                position.X = (int) nColumnDayOffSet + (int) cellWidth / 2;
                position.Y = (int) nRowDayOffset + (int) cellHeight / 2 + yOffset;

                // The outline covers the full cell. The fill is inset by the pen width so it does
                // not paint over the outline.
                Rectangle rectangle = new Rectangle((int) nColumnDayOffSet, (int) nRowDayOffset + yOffset, (int) cellWidth, (int) cellHeight);

                Rectangle cellRect = new Rectangle((int) nColumnDayOffSet + CELL_PEN_SIZE, 
                    (int) nRowDayOffset + yOffset + CELL_PEN_SIZE, 
                    (int)cellWidth - CELL_PEN_SIZE, 
                    (int)cellHeight - CELL_PEN_SIZE);

                // Draw Cell                
                g.DrawRectangle(mCalanderCellPen, rectangle);
                g.FillRectangle(mCellBrush, cellRect);

                // mIsDayHiLighted is zero-based and must hold at least GetDaysInMonth entries.
                if (mIsDayHiLighted[nCurrentDayNumberInMonth - 1])
                {
                    g.FillRectangle(mHiLightBrush, cellRect);
                }

                // Every day uses the normal day colour unless it is today.
                SolidBrush brush = mDaysBrush;

                // if =, The month is the same as the present month then color the day Red                
                if (mCalander.GetMonth() == DateTime.Now.Month)
                {
                    // if = then its the same year
                    if (mCalander.GetYear() == DateTime.Now.Year)
                    {
                        // Finally if = then the number of the day being drawn is the same as whats today
                        // I use the one based number of the cell currently being rendered                        
                        if (nCurrentDayNumberInMonth == DateTime.Now.Day)
                        {
                            // Today is judged by the local clock, and only when the shown month
                            // and year are the current ones.
                            brush = mCurrentDayBrush;
                        }
                    }
                }

                g.DrawString(nCurrentDayNumberInMonth.ToString(), mDaysFont, brush, position, stringFormat);

                nCurrentDayNumberInMonth++;                
                counter++;
            }

            // Render next months days                         
            int nNextMonthDay = 1;

            // After the loop, counter is the slot just past the last day. A remainder of 0 means
            // the last day ended a row, so there is nothing to fill.
            if ((counter % 7) != 0)
            {
                // counter is not advanced here, so every filler cell stays on the month's final
                // row.
                int nFillerCounter = (int) counter % 7; // need this will other one gets changed by assignment

                while (nFillerCounter < 7)
                {
                    uint nColumnDayOffSet = (uint)((nFillerCounter % 7) * cellWidth + mRectArea.X);
                    uint nRowDayOffset = (uint)((counter / 7) * cellHeight);

                    Rectangle rectangle = new Rectangle((int) nColumnDayOffSet, 
                        (int) nRowDayOffset + yOffset, 
                        (int) cellWidth, (int) cellHeight);

                    Rectangle cellRect = new Rectangle((int)nColumnDayOffSet + CELL_PEN_SIZE, 
                        (int) nRowDayOffset + yOffset + CELL_PEN_SIZE,
                        (int)cellWidth - CELL_PEN_SIZE,
                        (int) cellHeight - CELL_PEN_SIZE);

                    // Draw Cell                           
                    g.DrawRectangle(mCalanderCellPen, rectangle);
                    g.FillRectangle(mPastMonthBrush, cellRect);

                    position.X = (int) nColumnDayOffSet + (int) cellWidth / 2;
                    position.Y = (int) nRowDayOffset + (int) cellHeight / 2 + yOffset;

                    g.DrawString(nNextMonthDay.ToString(), mDaysFont, mLastDayBrush, position, stringFormat);
                    nFillerCounter++;
                    nNextMonthDay++;
                }
            }

            // Render last months days            
            int nCalMonth;
            int nCalYear;

            // January wraps back to December, and the year drops by one.
            if (mCalander.GetMonth() > 1)
                nCalMonth = (int)(mCalander.GetMonth() - 1);
            else
                nCalMonth = 12;

            if (mCalander.GetMonth() > 1)
                nCalYear = (int)(mCalander.GetYear());      // no adjustment needed
            else
                nCalYear = (int)(mCalander.GetYear() - 1);  // the year will have to be subtracted from too in this case

            // This is the first trailing day of the previous month to show. If that month has 31
            // days and day 1 sits in column 3, it gives 31 - 3 + 1 = 29, so 29, 30 and 31 fill
            // columns 0 to 2.
            int pastMonthDay = CalendarMonth.GetDaysInMonth(nCalMonth, nCalYear) - 
                mCalander.GetDayOfWeek(1, (int)mCalander.GetMonth(), (int)mCalander.GetYear()) + 1;

            // Fills the cells before the first of the month with the last days of the previous month.
            int i = 1;
            // This runs once for each empty column before day 1, and not at all when day 1 is in
            // column 0.
            for (; i < mCalander.GetDayOfWeek(1, (int)mCalander.GetMonth(), (int)mCalander.GetYear()) + 1; i++)
            {
                uint nColumnDayOffSet = (uint)(((i - 1) % 7) * cellWidth + mRectArea.X);
                uint nRowDayOffset = (uint)(((i - 1) / 7) * cellHeight);

                Rectangle rectangle = new Rectangle((int) nColumnDayOffSet, 
                    (int) nRowDayOffset + yOffset, 
                    (int) cellWidth, 
                    (int) cellHeight);

                Rectangle cellRect = new Rectangle((int) nColumnDayOffSet + CELL_PEN_SIZE, 
                    (int) nRowDayOffset + yOffset + CELL_PEN_SIZE, 
                    (int) cellWidth - CELL_PEN_SIZE, 
                    (int) cellHeight - CELL_PEN_SIZE);

                // Draw Cell                
                g.DrawRectangle(mCalanderCellPen, rectangle);
                g.FillRectangle(mPastMonthBrush, cellRect);

                position.X = (int) nColumnDayOffSet + (int) cellWidth / 2;
                position.Y = (int) nRowDayOffset + (int) cellHeight / 2 + yOffset;

                g.DrawString(pastMonthDay.ToString(), mDaysFont, mLastDayBrush, position, stringFormat);

                pastMonthDay++;
            }
            stringFormat.Dispose();
        }
        
        // Render methods specific to this calendar renderer that are not inheritted.       
        public override void GetHighlightedCollisionInfo(ref List<int> rtnDays, ref List<Rectangle> rtnCollision)
        {           
            // The grid geometry is worked out again here rather than shared with RenderCells. Any
            // change to the layout constants or formulas has to be mirrored in both, or the hit
            // rectangles will drift from the drawn cells.
            uint counter = (uint)mCalander.GetDayOfWeek(1, (int)mCalander.GetMonth(), (int)mCalander.GetYear());
            uint cellWidth = (uint)mRectArea.Width / 7;
            int nYOffset = mRectArea.Y + mTitleFont.Height + SPACE_UNDER_TITLE + mDaysFont.Height + SPACE_UNDER_DAYS_OF_WEEK;
            uint cellHeight = (uint)(mRectArea.Height - (nYOffset - mRectArea.Y)) / 6;

            int i = 1;
            // Only highlighted days are reported, and rtnDays and rtnCollision grow in step, index
            // for index.
            while (i < mCalander.GetDaysInMonth() + 1)
            {
                if (mIsDayHiLighted[i - 1] == true)
                {                   
                    uint nColumnDayOffSet = (uint)((counter % 7) * cellWidth + mRectArea.X);
                    uint nRowDayOffset = (uint)((counter / 7) * cellHeight);
                    
                    rtnDays.Add(i);
                    rtnCollision.Add(new Rectangle((int) nColumnDayOffSet, (int)nRowDayOffset + nYOffset, (int) cellWidth, (int) cellHeight));
                }
                i++;
                // counter advances for every day, highlighted or not, so each slot stays aligned
                // with its date.
                counter++;
            }
        }
        /// <summary>
        /// This must match the left selector rectangle drawn in RenderHeader.
        /// </summary>
        public override void GetLeftSelectorRect(ref Rectangle rtnCollisionData)
        {
            rtnCollisionData.X          = mRectArea.X;
            rtnCollisionData.Y          = mRectArea.Y;
            rtnCollisionData.Width      = SELECTOR_WIDTH;
            rtnCollisionData.Height     = SELECTOR_HEIGHT;
        }
        /// <summary>
        /// This must match the right selector rectangle drawn in RenderHeader.
        /// </summary>
        public override void GetRightSelectorRect(ref Rectangle rtnCollisionData)
        {
            rtnCollisionData.X      = mRectArea.X + mRectArea.Width - SELECTOR_WIDTH;
            rtnCollisionData.Y      = mRectArea.Y;
            rtnCollisionData.Width  = SELECTOR_WIDTH;
            rtnCollisionData.Height = SELECTOR_HEIGHT;
        }
    }
}
