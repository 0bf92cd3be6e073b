/*
 * Tests the reminder alert path: a reminder is due, Form1's timer tick fires it, and the alert
 * dialog, sound, program start and shutdown request follow. Capture swaps standard output so the
 * System.Management shutdown class's printed request can be read back. Fire and PumpUntil drive
 * the running program through App, while the last tests call NotificationManager and Notification
 * directly.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Scheduler.Tests
{
    public class AlertTests
    {
        // A daily reminder at 12:00 AM is due at any time of day.
        private static Notification DueReminder(string name)
        {
            // Hour 0 and minute 0 give the "12:00 AM" that the alert text shows in
            // DueReminderPopsItsAlert.
            Notification n = new Notification();
            n.CreateDailyNotification(name, 0, 0, true);
            return n;
        }

        private static string AlertText(AlertDialog alert)
        {
            // Joins title and message with one space, e.g. "Water plants" and "12:00 AM" give
            // "Water plants 12:00 AM".
            return App.Get<Label>(alert, "mTitleLabel").Text + " " + App.Get<Label>(alert, "mMessageLabel").Text;
        }

        // What the action writes to standard output, where the shutdown stand-in reports.
        private static string Capture(Action action)
        {
            StringWriter output = new StringWriter();
            TextWriter stdout = Console.Out;
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally, so a throwing action does not leave later tests writing
                // into this StringWriter.
                Console.SetOut(stdout);
            }
            return output.ToString();
        }

        // Fires the reminder through Form1's timer tick, as the running program does.
        private static string Fire(App app, Notification n)
        {
            return Capture(delegate
            {
                // Added to Form1's own manager rather than a new one, so the tick sees it
                // alongside whatever the program loaded.
                app.Get<NotificationManager>("mNotificationManager").AddNotification(n);
                // Click also pumps messages, so the alert and sound work triggered by the tick has
                // run before Capture returns.
                app.Click("timer1_Tick");
            });
        }

        private static bool PumpUntil(Func<bool> done)
        {
            // Bounds the wait at five seconds, so a condition that never comes true fails the
            // assert instead of hanging the run.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < end)
                App.Pump();
            // Checked once more after the loop, so a condition met during the final pump still
            // counts.
            return done();
        }

        [Fact]
        public void DueReminderPopsItsAlert()
        {
            using (App app = new App())
            {
                Fire(app, DueReminder("Water plants"));

                AlertDialog alert = app.Get<AlertDialog>("mAlertDialog");
                Assert.True(alert.Visible);
                Assert.Equal("Water plants 12:00 AM", AlertText(alert));
            }
        }

        [Fact]
        public void DueReminderPlaysTheDefaultSoundOrItsOwnFile()
        {
            using (App app = new App())
            {
                Fire(app, DueReminder("Default sound"));
                // With no sound options of its own, the reminder uses the file named in the
                // program's options.
                Assert.Equal(app.Get<OptionsData>("mOptionsData").mSoundfileName, app.Get<System.Media.SoundPlayer>("mSoundPlayer").SoundLocation);

                Notification own = DueReminder("Own sound");
                string file = Path.Combine(App.DataDir, "bell.wav");
                // The second Fire on the same program must replace the player's location with this
                // file.
                own.SetSoundOptions(true, false, file, false);
                Fire(app, own);
                Assert.Equal(file, app.Get<System.Media.SoundPlayer>("mSoundPlayer").SoundLocation);
            }
        }

        [Fact]
        public void DueReminderStartsItsProgramWithItsArguments()
        {
            // The file's existence is the only sign that touch ran, so it is deleted before and
            // after the test.
            string started = Path.Combine(Path.GetTempPath(), "alert-tests-started");
            File.Delete(started);
            using (App app = new App())
            {
                Notification n = DueReminder("Start program");
                n.shouldLoadFile = true;
                n.programFileName = "/usr/bin/touch";
                n.programArguments = started;
                Fire(app, n);

                // The started program runs in its own process, so the test polls until the file
                // appears instead of checking once.
                Assert.True(PumpUntil(() => File.Exists(started)));
            }
            File.Delete(started);
        }

        [Fact]
        public void DueReminderAsksForItsShutdown()
        {
            using (App app = new App())
            {
                Notification n = DueReminder("Reboot");
                n.shutDownType = Notification.ShutdownType.Reboot;

                // Reboot reaches WMI's Win32Shutdown as Flags=2.
                Assert.Contains("Win32Shutdown Flags=2", Fire(app, n));
            }
        }

        [Fact]
        public void StartShowsTheTrialAlertWithTheDaysLeft()
        {
            using (App app = new App())
            {
                // A fresh start shows the trial alert by itself, some time after Form1 is shown,
                // so the test waits for it.
                Assert.True(PumpUntil(() => app.Get<AlertDialog>("mAlertDialog").Visible));

                int daysLeft = app.Get<DRMManager>("mDRMManager").GetDaysLeftInTrial();
                Assert.Contains(daysLeft + " days left", AlertText(app.Get<AlertDialog>("mAlertDialog")));
            }
        }

        [Fact]
        public void AlertWithATimeOutClosesByItself()
        {
            OptionsData options = new OptionsData();
            options.mShouldAlertDialogTimeOut = true;
            options.mAlertDialogTimeOut = 300;
            Notification n = DueReminder("Time out");
            NotificationManager manager = new NotificationManager();

            using (AlertDialog alert = new AlertDialog())
            {
                // Uses a fresh manager and options, not Form1's, so only the dialog's own timeout
                // can hide it.
                alert.Init(ref n, ref manager, options);
                alert.Show();
                Assert.True(alert.Visible);

                Assert.True(PumpUntil(() => !alert.Visible));
            }
        }

        [Fact]
        public void DueReminderFiresOnceADay()
        {
            NotificationManager manager = new NotificationManager();
            Notification n = DueReminder("Daily");
            manager.AddNotification(n);

            Assert.Same(n, manager.GetNextNotification());
            // A second request on the same day returns null, because the daily reminder has
            // already fired.
            Assert.Null(manager.GetNextNotification());
        }

        [Fact]
        public void OnceReminderLeavesTheListAfterItFires()
        {
            NotificationManager manager = new NotificationManager();
            Notification n = new Notification();
            n.CreateOnceNotification("Once", 0, 0, true, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
            manager.AddNotification(n);

            Assert.Same(n, manager.GetNextNotification());
            // Firing a once-only reminder removes it, leaving the list empty.
            Assert.Equal(0, manager.NumNotifications);
        }

        [Fact]
        public void MonthlyReminderOnTheLastDayFiresOnTheMonthsLastDayOnly()
        {
            NotificationManager manager = new NotificationManager();
            Notification n = new Notification();
            // A day of -1 stands for the last day of the month.
            n.CreateMonthlyNotification("Last day", 0, 0, true, -1);
            manager.AddNotification(n);

            // The expected result depends on the day the test runs: true only when today is the
            // last day of its month.
            bool isLastDay = DateTime.Now.Day == DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
            Assert.Equal(isLastDay, manager.GetNextNotification() != null);
        }

        [Theory]
        [InlineData(Notification.ShutdownType.Shutdown, "Win32Shutdown Flags=1")]
        [InlineData(Notification.ShutdownType.Reboot, "Win32Shutdown Flags=2")]
        [InlineData(Notification.ShutdownType.Logoff, "Win32Shutdown Flags=0")]
        [InlineData(Notification.ShutdownType.None, "")]
        public void EachShutdownChoiceReachesTheStandInWithItsFlag(Notification.ShutdownType type, string expected)
        {
            Notification n = DueReminder("Shutdown");
            n.shutDownType = type;
            // Called directly, without Form1, so only the shutdown request writes to standard
            // output.
            string output = Capture(() => n.DoOnReminderTasks(new OptionsData()));

            // Trim drops the newline WriteLine adds, and ShutdownType.None must print nothing at
            // all.
            Assert.Equal(expected, output.Trim());
        }
    }
}
