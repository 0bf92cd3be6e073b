/*
 * Tests the calendar window through Form1's handlers and, apart from the program, through
 * CalendarMonth and the two renderers. The program tests use App to click menu handlers and Mouse
 * to send pointer events, then read the shown month and the highlights. The rest build a
 * CalendarMonth and a renderer by hand over AREA and check month lengths, weekdays, the day grid's
 * geometry and where a highlight is painted. Highlighted turns a renderer's parallel day and
 * rectangle lists into a dictionary that both kinds of test use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Scheduler.Tests
{
    /// <summary>
    /// The calendar window: its two drawing styles, month navigation, the reminder bubble,
    /// hiding and dragging, and the month rules and geometry they rest on.
    /// </summary>
    public class CalendarTests
    {
        private static readonly Rectangle AREA = new Rectangle(15, 15, 270, 200);

        [Fact]
        public void SimpleIsTheDefaultStyleAndTraditionalCanBeChosen()
        {
            using (App app = new App())
            {
                // A fresh start has removed the saved options, so the default options pick the
                // renderer without cells.
                Assert.IsType<CalendarRendererNoCell>(app.Get<CalendarRenderer>("mCurrentCalanderRenderer"));

                app.Get<OptionsData>("mOptionsData").mWindowStyle = OptionsData.WindowStyles.CELL;
                // Changing the option alone does nothing; the renderer is swapped only when Form1
                // reapplies its options.
                App.Call(app.Form, "ConfigAppToOptionsData");

                Assert.IsType<CalendarRendererCell>(app.Get<CalendarRenderer>("mCurrentCalanderRenderer"));
            }
        }

        [Fact]
        public void ClickingTheSelectorsChangesTheMonth()
        {
            using (App app = new App())
            {
                CalendarMonth calendar = app.Get<CalendarMonth>("mCalendar");
                CalendarRenderer renderer = app.Get<CalendarRenderer>("mCurrentCalanderRenderer");
                DateTime shown = new DateTime((int)calendar.GetYear(), (int)calendar.GetMonth(), 1);
                // Reused for both selectors; each Get call overwrites it through ref.
                Rectangle rect = new Rectangle();

                renderer.GetRightSelectorRect(ref rect);
                Mouse(app, "Form1_MouseClick", Centre(rect));
                AssertShows(shown.AddMonths(1), calendar);

                renderer.GetLeftSelectorRect(ref rect);
                Mouse(app, "Form1_MouseClick", Centre(rect));
                // Clicked twice, because one click only undoes the earlier step forward; the net
                // move is one month back.
                Mouse(app, "Form1_MouseClick", Centre(rect));
                AssertShows(shown.AddMonths(-1), calendar);
            }
        }

        [Fact]
        public void GoToChangesTheMonthAndRebuildsTheHighlights()
        {
            using (App app = new App())
            {
                Notification reminder = new Notification();
                // Day 15 of every month, at 23:59, so each month shown afterwards has exactly one
                // highlighted day.
                reminder.CreateMonthlyNotification("Pay rent", 23, 59, false, 15);
                app.Get<NotificationManager>("mNotificationManager").AddNotification(reminder);

                CalendarMonth calendar = app.Get<CalendarMonth>("mCalendar");
                CalendarRenderer renderer = app.Get<CalendarRenderer>("mCurrentCalanderRenderer");
                DateTime today = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

                // Each step moves from where the previous one left the calendar, not from today:
                // next month then a year ahead gives +13, and back to today, one month back, then
                // a year back gives -13.
                var steps = new[] {
                    Tuple.Create("nextMonthToolStripMenuItem_Click", today.AddMonths(1)),
                    Tuple.Create("yearAHeadToolStripMenuItem_Click", today.AddMonths(13)),
                    Tuple.Create("toTodayToolStripMenuItem_Click", today),
                    Tuple.Create("previousMonthToolStripMenuItem_Click", today.AddMonths(-1)),
                    Tuple.Create("yearToolStripMenuItem_Click", today.AddMonths(-13)) };

                foreach (var step in steps)
                {
                    // Cleared first, so only the handler itself can bring the highlight back.
                    renderer.HiLightDay(14, false);
                    app.Click(step.Item1);

                    AssertShows(step.Item2, calendar);
                    // Day 15 exists in every month, so the single key 15 must come back after
                    // every step.
                    Assert.Equal(new[] { 15 }, Highlighted(renderer).Keys);
                }
            }
        }

        [Fact]
        public void HoveringAHighlightedDayShowsTheBubble()
        {
            using (App app = new App())
            {
                NotificationManager manager = app.Get<NotificationManager>("mNotificationManager");
                Notification reminder = new Notification();
                // A daily reminder highlights every day of the shown month, so First gives a day
                // rectangle that is always present.
                reminder.CreateDailyNotification("Water plants", 23, 59, false);
                manager.AddNotification(reminder);
                app.Click("toTodayToolStripMenuItem_Click");

                Rectangle day = Highlighted(app.Get<CalendarRenderer>("mCurrentCalanderRenderer")).Values.First();

                Mouse(app, "Form1_MouseMove", Centre(day));
                Assert.True(manager.IsShowingBubbleDialog());

                // (1,1) lies above and to the left of the day area, so no day is under the pointer
                // and the bubble must close.
                Mouse(app, "Form1_MouseMove", new Point(1, 1));
                Assert.False(manager.IsShowingBubbleDialog());
            }
        }

        [Fact]
        public void HideAndShowFromTheMenuAndTheTray()
        {
            using (App app = new App())
            {
                Form background = app.Get<Transparent>("mTransparentDialog");
                ToolStripMenuItem item = app.Get<ToolStripMenuItem>("hideToolStripMenuItem1");

                // The handlers alternate hide and show, from the menu item, the tray icon and the
                // other menu item, ending with the calendar shown.
                string[] handlers = { "hideToolStripMenuItem1_Click", "notifyIcon_DoubleClick",
                                      "hideToolStripMenuItem_Click", "hideToolStripMenuItem1_Click" };
                bool shown = true;
                foreach (string handler in handlers)
                {
                    app.Click(handler);
                    shown = !shown;

                    // The background window must follow the calendar's visibility at every step,
                    // and the menu item's text names the opposite action.
                    Assert.Equal(shown, app.Form.Visible);
                    Assert.Equal(shown, background.Visible);
                    Assert.Equal(shown ? "Hide Calendar" : "Show Calendar", item.Text);
                }
            }
        }

        [Fact]
        public void DraggingMovesTheCalendarAndItsBackground()
        {
            using (App app = new App())
            {
                Point start = app.Form.Location;

                // Moves the real pointer too, since the drag reads the pointer position. The first
                // move at the press point starts the drag; the second moves it by (-30, +20).
                Mouse(app, "Form1_MouseDown", new Point(100, 100));
                Mouse(app, "Form1_MouseMove", new Point(100, 100));
                Mouse(app, "Form1_MouseMove", new Point(70, 120));
                Mouse(app, "Form1_MouseUp", new Point(70, 120));

                // The form moves by the same (-30, +20) the pointer did.
                Assert.Equal(new Point(start.X - 30, start.Y + 20), app.Form.Location);
                Assert.Equal(app.Form.Location, app.Get<Transparent>("mTransparentDialog").Location);
            }
        }

        [Fact]
        public void MonthRules()
        {
            Assert.Equal(30, CalendarMonth.GetDaysInMonth(4, 2023));
            Assert.Equal(31, CalendarMonth.GetDaysInMonth(7, 2023));
            Assert.Equal(29, CalendarMonth.GetDaysInMonth(2, 2024));
            Assert.Equal(28, CalendarMonth.GetDaysInMonth(2, 2023));
            // Century years are leap only when divisible by 400: 1900 has 28 days in February,
            // 2000 has 29.
            Assert.Equal(28, CalendarMonth.GetDaysInMonth(2, 1900));
            Assert.Equal(29, CalendarMonth.GetDaysInMonth(2, 2000));

            CalendarMonth calendar = Month(12, 2026);
            // 1 December 2026 is a Tuesday, which comes back as 2, so weekdays count from Sunday
            // as 0.
            Assert.Equal(2, calendar.GetDayOfWeek(1, 12, 2026));

            calendar.MoveCalendarToNextMonth();
            // Moving past December rolls over to January of the next year, and moving back returns
            // to December 2026.
            AssertShows(new DateTime(2027, 1, 1), calendar);
            calendar.MoveCalendarToPreviousMonth();
            AssertShows(new DateTime(2026, 12, 1), calendar);
        }

        [Theory]
        [InlineData(typeof(CalendarRendererNoCell))]
        [InlineData(typeof(CalendarRendererCell))]
        public void DayRectanglesFollowTheGrid(Type type)
        {
            // January 2027 starts on a Friday and spans six week rows, the most a month can.
            CalendarMonth calendar = Month(1, 2027);
            CalendarRenderer renderer = Renderer(type, calendar);
            // Indexes 0 to 30 highlight days 1 to 31, so every day of January gets a rectangle.
            for (int i = 0; i < 31; i++)
                renderer.HiLightDay(i, true);

            Rectangle selector = new Rectangle();
            renderer.GetLeftSelectorRect(ref selector);
            Dictionary<int, Rectangle> days = Highlighted(renderer);
            Assert.Equal(31, days.Count);

            foreach (KeyValuePair<int, Rectangle> day in days)
            {
                Rectangle rect = day.Value;
                Assert.True(AREA.Contains(rect), "day " + day.Key + " " + rect);
                Assert.True(rect.Top >= selector.Bottom, "day " + day.Key + " " + rect);
                // The column is the day's offset from the area's left edge in whole day widths,
                // e.g. 1 January, a Friday, must sit in column 5.
                Assert.Equal(calendar.GetDayOfWeek(day.Key, 1, 2027), (rect.X - AREA.X) / rect.Width);

                if (day.Key > 1)
                {
                    Rectangle before = days[day.Key - 1];
                    // A day in the first column starts a new row directly under the previous day;
                    // any other day shares the previous day's top.
                    Assert.Equal(rect.Left == AREA.Left ? before.Bottom : before.Top, rect.Top);
                }
            }
        }

        [Theory]
        [InlineData(typeof(CalendarRendererNoCell))]
        [InlineData(typeof(CalendarRendererCell))]
        public void AHighlightedDayIsDrawnInsideItsRectangle(Type type)
        {
            // Every pixel painted in exactly this colour must come from the highlight.
            Color mark = Color.FromArgb(0, 250, 0);
            CalendarRenderer renderer = Renderer(type, Month(1, 2027));
            type.GetProperty("hiLightColor").SetValue(renderer, mark);
            renderer.HiLightDay(19, true);
            // Index 19 is day 20.
            Rectangle day = Highlighted(renderer)[20];

            // 300 by 220 covers AREA, which ends at x 285 and y 215, so nothing the renderer draws
            // inside the area is lost.
            Bitmap bitmap = new Bitmap(300, 220);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Black);
                renderer.Render(g);
            }

            int marked = 0;
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    if (bitmap.GetPixel(x, y).ToArgb() == mark.ToArgb())
                    {
                        Assert.True(day.Contains(x, y), x + "," + y + " outside " + day);
                        marked++;
                    }
                }
            }
            // Also requires the highlight to be painted at least once, so a renderer that draws
            // nothing fails.
            Assert.True(marked > 0);
        }

        private static CalendarMonth Month(uint month, uint year)
        {
            CalendarMonth calendar = new CalendarMonth();
            calendar.SetMonth(month);
            calendar.SetYear(year);
            return calendar;
        }

        private static CalendarRenderer Renderer(Type type, CalendarMonth calendar)
        {
            // The area Form1 gives both renderers.
            CalendarRenderer renderer = (CalendarRenderer)Activator.CreateInstance(type);
            renderer.calander = calendar;
            renderer.SetRectSize(AREA.X, AREA.Y, AREA.Width, AREA.Height);
            return renderer;
        }

        private static Dictionary<int, Rectangle> Highlighted(CalendarRenderer renderer)
        {
            List<int> days = new List<int>();
            List<Rectangle> rects = new List<Rectangle>();
            renderer.GetHighlightedCollisionInfo(ref days, ref rects);
            Assert.Equal(days.Count, rects.Count);
            // Pairs each day with its rectangle by position; ToDictionary throws if the renderer
            // reports the same day twice.
            return days.Zip(rects, (d, r) => new { d, r }).ToDictionary(p => p.d, p => p.r);
        }

        private static void AssertShows(DateTime expected, CalendarMonth calendar)
        {
            // Compared as text, with the month padded to two digits, e.g. month 1 of 2027 gives
            // "2027-01".
            Assert.Equal(expected.ToString("yyyy-MM"), calendar.GetYear() + "-" + calendar.GetMonth().ToString("00"));
        }

        private static Point Centre(Rectangle rect)
        {
            // Integer halves, e.g. a rectangle at x 15 and 38 wide gives x 34.
            return new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
        }

        /// <summary>
        /// Puts the pointer at a point of the calendar and hands the event to Form1. The real
        /// pointer is moved too, since dragging and the timer's bubble check read it.
        /// </summary>
        private static void Mouse(App app, string handler, Point at)
        {
            // Turns the client point into a screen point by adding the form's location.
            Cursor.Position = new Point(app.Form.Location.X + at.X, app.Form.Location.Y + at.Y);
            // Always a single left-button click with no wheel movement, whatever the handler.
            App.Call(app.Form, handler, app.Form, new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
            App.Pump();
        }
    }
}
