/*
 * Checks that starting the application shows a visible form whose calendar displays the current
 * month and year, and whose image panel has a background image.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Scheduler.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsThisMonth()
        {
            // The using block disposes the app when the test finishes.
            using (App app = new App())
            {
                CalendarMonth calendar = app.Get<CalendarMonth>("mCalendar");
                Assert.True(app.Form.Visible);
                Assert.Equal((uint)DateTime.Now.Month, calendar.GetMonth());
                Assert.Equal((uint)DateTime.Now.Year, calendar.GetYear());
                Assert.NotNull(app.Get<Panel>("mImagePanel").BackgroundImage);
            }
        }
    }
}
