/*
 * Drives the main form's context-menu handlers for adding reminders, saving and opening reminder
 * files, and showing protected reminders, and checks what survives a restart. AnswerAddReminder
 * queues a delegate that fills in the Add Reminder dialog; the menu click that follows shows it.
 * Results are read back from NotificationManager and from the calendar's highlighted days. The
 * restart test disposes the first App and builds a second one with false.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Scheduler.Tests
{
    /// <summary>
    /// Add Reminder, Save and Open, a restart, and Show Protected Reminders, through the context
    /// menu's handlers.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>Fills in the Add Reminder dialog when it shows and presses OK.</summary>
        private static void AnswerAddReminder(string name, string occurrence, Action<AddReminderDialog> more)
        {
            // The delegate returns false until the Add Reminder dialog is open, and more, when not
            // null, changes it further before OK.
            App.Later(delegate
            {
                AddReminderDialog dialog = App.Open<AddReminderDialog>();
                if (dialog == null)
                    return false;
                App.Get<TextBox>(dialog, "TaskNameTextBox").Text = name;
                App.Get<ComboBox>(dialog, "OccurrenceComboBox").SelectedItem = occurrence;
                if (more != null)
                    more(dialog);
                // button1 is OK and button2 is Cancel. A refused entry leaves DialogResult other
                // than OK, which the next lines check.
                App.Get<Button>(dialog, "button1").PerformClick();
                // A refused entry leaves the dialog open: it is cancelled.
                if (dialog.DialogResult != DialogResult.OK)
                    App.Get<Button>(dialog, "button2").PerformClick();
                return true;
            });
        }

        [Fact]
        public void AddReminderListsItAndHighlightsItsDays()
        {
            using (App app = new App())
            {
                NotificationManager reminders = app.Get<NotificationManager>("mNotificationManager");
                CalendarMonth month = app.Get<CalendarMonth>("mCalendar");
                // all runs from 1 to the number of days in the calendar's shown month, for example
                // 1 to 30 in a 30-day month.
                int[] all = Enumerable.Range(1, month.GetDaysInMonth()).ToArray();
                // The Wednesdays are worked out with DateTime for the month and year the calendar
                // shows, so they match what it should highlight.
                int[] wednesdays = all.Where(day => new DateTime((int)month.GetYear(), (int)month.GetMonth(), day).DayOfWeek == DayOfWeek.Wednesday).ToArray();
                // Never today, so the reminder is not due and stays in the list.
                int onceDay = DateTime.Now.Day % 28 + 1;

                AnswerAddReminder("Bins", "Weekly", dialog =>
                {
                    App.Get<CheckBox>(dialog, "WednesdayCheckBox").Checked = true;
                    App.Get<CheckBox>(dialog, "RebootCheckbox").Checked = true;
                });
                app.Click("addReminderToolStripMenuItem1_Click_1");
                // Only the Wednesdays of the shown month may be highlighted after the weekly
                // reminder.
                Assert.Equal(wednesdays, app.HighlightedDays());
                // The weekly reminder keeps the shutdown choice made in the dialog.
                Assert.Equal(Notification.ShutdownType.Reboot, reminders.GetNotification(0).shutDownType);

                // onceDay is always between 1 and 28, so it exists in every month, and it never
                // equals today: day 28 gives 1 and day 31 gives 4.
                AnswerAddReminder("Party", "Once", dialog =>
                    App.Get<DateTimePicker>(dialog, "DateDateTimePicker").Value = new DateTime((int)month.GetYear(), (int)month.GetMonth(), onceDay));
                app.Click("addReminderToolStripMenuItem1_Click_1");
                // The highlights are the Wednesdays plus onceDay in ascending order; Union drops
                // onceDay if it is already a Wednesday.
                Assert.Equal(wednesdays.Union(new[] { onceDay }).OrderBy(day => day), app.HighlightedDays());

                AnswerAddReminder("Pills", "Daily", null);
                app.Click("addReminderToolStripMenuItem1_Click_1");
                // A daily reminder highlights every day of the month.
                Assert.Equal(all, app.HighlightedDays());

                // The reminders must be kept in the order they were added.
                Assert.Equal(new[] { "Bins", "Party", "Pills" }, Enumerable.Range(0, reminders.NumNotifications).Select(i => reminders.GetNotification(i).taskName));
            }
        }

        [Fact]
        public void AddReminderRefusesAnEmptyNameAndAWeekWithNoDay()
        {
            using (App app = new App())
            {
                string said = null;
                // The message-box answer is queued before the click, since the empty name is
                // refused with a message and the dialog is then cancelled.
                App.AnswerMessageBox(text => said = text);
                AnswerAddReminder("", "Daily", null);
                app.Click("addReminderToolStripMenuItem1_Click_1");
                Assert.Equal("Notification name not entered", said);

                App.AnswerMessageBox(text => said = text);
                // Weekly with no weekday box checked must be refused with its own message.
                AnswerAddReminder("Bins", "Weekly", null);
                app.Click("addReminderToolStripMenuItem1_Click_1");
                Assert.Equal("No weeks were selected", said);

                // Neither refused entry may be added to the list.
                Assert.Equal(0, app.Get<NotificationManager>("mNotificationManager").NumNotifications);
            }
        }

        [Fact]
        public void SaveThenOpenBringsTheSameRemindersBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "scheduler-test.note");
            // File.Delete does nothing when the file does not exist, so it also works on a first
            // run.
            File.Delete(file);
            using (App app = new App())
            {
                NotificationManager reminders = app.Get<NotificationManager>("mNotificationManager");
                Notification rent = new Notification();
                // A day of the month of -1 is expected to come back unchanged through save and
                // open, as checked below.
                rent.CreateMonthlyNotification("Rent", 9, 30, true, -1);
                reminders.AddNotification(rent);
                Notification birthday = new Notification();
                birthday.CreateYearlyNotification("Birthday", 14, 5, false, 29, 2);
                birthday.isProtected = true;
                birthday.shutDownType = Notification.ShutdownType.Logoff;
                reminders.AddNotification(birthday);

                // The file dialog's answer is queued before the save click that shows it.
                App.AnswerFileDialog(file);
                app.Click("saveToolStripMenuItem1_Click");

                Notification other = new Notification();
                other.CreateDailyNotification("Other", 8, 0, true);
                // Added after the save, so Open must drop this reminder when it replaces the list.
                reminders.AddNotification(other);

                // Open replaces the list with the file's reminders.
                App.AnswerFileDialog(file);
                app.Click("openToolStripMenuItem1_Click");
                Assert.Equal(2, reminders.NumNotifications);
                Notification loaded = reminders.GetNotification(1);
                // Every field of the yearly reminder is compared in one array, so a mismatch shows
                // all of them together.
                Assert.Equal(new object[] { "Birthday", Notification.Occurrence.Yearly, 14, 5, 29, 2, true, Notification.ShutdownType.Logoff },
                    new object[] { loaded.taskName, loaded.occurrenceType, loaded.hour, loaded.minute, loaded.dayofTheMonth, loaded.month, loaded.isProtected, loaded.shutDownType });
                Assert.Equal(-1, reminders.GetNotification(0).dayofTheMonth);

                // Add From File merges them into the list.
                App.AnswerFileDialog(file);
                app.Click("addFromFileToolStripMenuItem1_Click");
                // Add From File appends the file's two reminders after the two already loaded.
                Assert.Equal(new[] { "Rent", "Birthday", "Rent", "Birthday" }, Enumerable.Range(0, reminders.NumNotifications).Select(i => reminders.GetNotification(i).taskName));
            }
            File.Delete(file);
        }

        [Fact]
        public void RemindersAndOptionsSurviveARestart()
        {
            using (App app = new App())
            {
                // Checking ShutdownCheckbox is expected to give ShutdownType.Shutdown, as asserted
                // after the restart.
                AnswerAddReminder("Dentist", "Monthly", dialog => App.Get<CheckBox>(dialog, "ShutdownCheckbox").Checked = true);
                app.Click("addReminderToolStripMenuItem1_Click_1");
                OptionsData options = app.Get<OptionsData>("mOptionsData");
                // The test expects values set straight on OptionsData, without the dialog, to be
                // saved when the App is disposed.
                options.mAlertDialogTimeOut = 4321;
                // This password's hash holds a line break.
                options.mPasswordHash = EnterPasswordDialog.CreateMd5Hash("pw4");
                // 3 is the length of pw4.
                options.mPasswordLength = 3;
            }
            using (App app = new App(false))
            {
                NotificationManager reminders = app.Get<NotificationManager>("mNotificationManager");
                Assert.Equal(1, reminders.NumNotifications);
                Assert.Equal("Dentist", reminders.GetNotification(0).taskName);
                Assert.Equal(Notification.Occurrence.Monthly, reminders.GetNotification(0).occurrenceType);
                Assert.Equal(Notification.ShutdownType.Shutdown, reminders.GetNotification(0).shutDownType);
                Assert.Equal(4321, app.Get<OptionsData>("mOptionsData").mAlertDialogTimeOut);
                // The stored hash is compared with a freshly made one, so a hash containing a line
                // break must come back intact.
                Assert.Equal(EnterPasswordDialog.CreateMd5Hash("pw4"), app.Get<OptionsData>("mOptionsData").mPasswordHash);
            }
        }

        [Fact]
        public void ShowProtectedRemindersAsksForThePasswordWhenOneIsSet()
        {
            using (App app = new App())
            {
                OptionsData options = app.Get<OptionsData>("mOptionsData");
                ToolStripMenuItem item = app.Get<ToolStripMenuItem>("showProtectedRemindersToolStripMenuItem");
                string said = null;

                App.AnswerMessageBox(text => said = text);
                // With no password set, the handler shows a message instead of a password prompt.
                app.Click("showProtectedRemindersToolStripMenuItem_Click");
                Assert.Equal("There is no protection because no password has been set.", said);

                options.mPasswordHash = EnterPasswordDialog.CreateMd5Hash("secret");
                options.mPasswordLength = 6;

                // The password answer and the message answer are both queued before the click. A
                // wrong password leaves the item's text unchanged.
                App.AnswerPassword("wrong");
                App.AnswerMessageBox(text => said = text);
                app.Click("showProtectedRemindersToolStripMenuItem_Click");
                Assert.Equal("Incorrect password entered", said);
                Assert.Equal("Show Protected Reminders", item.Text);

                App.AnswerPassword("secret");
                // The right password flips the item's text to Hide, with no message box expected.
                app.Click("showProtectedRemindersToolStripMenuItem_Click");
                Assert.Equal("Hide Protected Reminders", item.Text);
            }
        }
    }
}
