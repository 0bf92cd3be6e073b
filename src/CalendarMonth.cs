/*
 * Holds the shown month and year, starting at today's, and steps them by a month or a year; month
 * steps wrap between December and January and carry into the year. Names and day counts are looked
 * up from that pair, with DateTime doing the calendar arithmetic.
 */
using System;

namespace Scheduler
{
    /// <summary>
    /// The month and year the calendar shows, with the date arithmetic the renderers and the
    /// notification manager need. Weekday columns run 0-6 with Sunday first, as DayOfWeek does.
    /// </summary>
    public class CalendarMonth
    {
        private static readonly string[] MONTH_NAMES = { "January", "February", "March", "April", "May", "June",
            "July", "August", "September", "October", "November", "December" };
        private static readonly string[] SHORT_DAY_NAMES = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };

        private uint mMonth = (uint)DateTime.Now.Month;    // 1-12
        private uint mYear = (uint)DateTime.Now.Year;

        /// <summary>
        /// Callers must pass 1-12; nothing here checks it, and GetMonthName and GetDaysInMonth
        /// throw on any other value.
        /// </summary>
        public void SetMonth(uint month)
        {
            mMonth = month;
        }

        public void SetYear(uint year)
        {
            mYear = year;
        }

        public uint GetMonth()
        {
            return mMonth;
        }

        public uint GetYear()
        {
            return mYear;
        }

        public string GetMonthName()
        {
            return MONTH_NAMES[mMonth - 1];
        }

        public int GetDaysInMonth()
        {
            return GetDaysInMonth((int)mMonth, (int)mYear);
        }

        public static int GetDaysInMonth(int month, int year)
        {
            // DateTime takes the year first; leap years count, so (2, 2024) gives 29 and (2, 2023)
            // gives 28.
            return DateTime.DaysInMonth(year, month);
        }

        /// <summary>
        /// The weekday column (0 Sunday to 6 Saturday) of the given date.
        /// </summary>
        public int GetDayOfWeek(int day, int month, int year)
        {
            return (int)new DateTime(year, month, day).DayOfWeek;
        }

        public static string GetShortDayName(int day)
        {
            // day is a weekday column 0-6, as GetDayOfWeek returns; any other value falls outside
            // the array.
            return SHORT_DAY_NAMES[day];
        }

        public void MoveCalendarToNextMonth()
        {
            if (mMonth == 12)
            {
                mMonth = 1;
                mYear++;
            }
            else
            {
                mMonth++;
            }
        }

        public void MoveCalendarToPreviousMonth()
        {
            if (mMonth == 1)
            {
                mMonth = 12;
                // Steps back across the year end, e.g. January 2024 becomes December 2023.
                mYear--;
            }
            else
            {
                mMonth--;
            }
        }

        public void MoveCalendarToNextYear()
        {
            mYear++;
        }

        public void MoveCalendarToPreviousYear()
        {
            mYear--;
        }
    }
}
