/*
 * Keeps the display labels for two drawing styles, each followed by the names of its colorable
 * elements. The values are plain compile-time strings; some labels, such as "Background" and "Day
 * Text", are the same text under separate constants for each style.
 */
namespace Scheduler
{
    /// <summary>
    /// Holds info on what material each style should display in the draw styles tab.
    /// </summary>
    internal class StyleInfo
    {
        /// <summary>
        /// The first style's entries cover month, year and day text, reminder days, the month
        /// selector and a circle highlight.
        /// </summary>
        public	const string STYLE_1_NAME = "Simple";
        public	const string STYLE_1_BACKGROUND_NAME = "Background";
        public	const string STYLE_1_MONTH_NAME = "Month Text";
        public	const string STYLE_1_YEAR_NAME = "Year Text";
        public	const string STYLE_1_DAY_NAME = "Day Text";
        public	const string STYLE_1_REMINDER_NAME = "Day with Reminder Text";
        public	const string STYLE_1_SELECTOR_NAME = "Month Selector";
        public	const string STYLE_1_CURRENT_DAY_NAME = "Circle Highlight";
        
        /// <summary>
        /// The second style has more elements: cell outlines and backgrounds, text for days outside
        /// the shown month, and three separate month selector parts.
        /// </summary>
        public	const string STYLE_2_NAME = "Traditional";
        public	const string STYLE_2_BACKGROUND_NAME = "Background";
        public	const string STYLE_2_TITLE_NAME = "Title Text";
        public	const string STYLE_2_DAYS_NAME = "Day Text";
        public	const string STYLE_2_DAYS_WEEK_NAME = "Days of the week";
        public	const string STYLE_2_CURRENT_DAY_NAME = "Current Day Text";
        public	const string STYLE_2_CELL_OUTLINE_NAME = "Cell Outline";
        public	const string STYLE_2_CELL_NAME = "Cell Background";
        public	const string STYLE_2_NEXT_MONTH_CELL_NAME = "Past/Next Month Cell Background";
        public	const string STYLE_2_NEXT_MONTH_TXT_NAME = "Past/Next Month Text";
        public	const string STYLE_2_DAY_REMINDER_NAME = "Day with Reminder Cell Background";
        public	const string STYLE_2_SELECTOR_OUTLINE_NAME = "Month Selector OutLine";
        public	const string STYLE_2_SELECTOR_OUTER_NAME = "Month Selector Background";
        public	const string STYLE_2_SELECTOR_INNER_NAME = "Month Selector Arrow";
    }
}
