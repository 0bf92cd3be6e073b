using System.Collections.Generic;
using System.Drawing;

namespace Scheduler
{
    /// <summary>
    /// Base of the calendar drawing styles: the month drawn, the area drawn in and which days
    /// carry reminders. Subclasses draw the month and report where its parts are for hit testing.
    /// </summary>
    public abstract class CalendarRenderer
    {
        private const int MAX_DAYS_IN_MONTH = 31;

        protected CalendarMonth mCalander;
        protected Rectangle mRectArea;
        // One flag a day; index 0 is day 1.
        protected bool[] mIsDayHiLighted = new bool[MAX_DAYS_IN_MONTH];

        public CalendarMonth calander
        {
            set { mCalander = value; }
        }

        public void SetRectSize(int x, int y, int width, int height)
        {
            mRectArea = new Rectangle(x, y, width, height);
        }

        public void HiLightDay(int index, bool isHiLighted)
        {
            mIsDayHiLighted[index] = isHiLighted;
        }

        public abstract void Render(Graphics g);

        public abstract void GetHighlightedCollisionInfo(ref List<int> rtnDays, ref List<Rectangle> rtnCollision);

        public abstract void GetLeftSelectorRect(ref Rectangle rtnCollisionData);

        public abstract void GetRightSelectorRect(ref Rectangle rtnCollisionData);
    }
}
