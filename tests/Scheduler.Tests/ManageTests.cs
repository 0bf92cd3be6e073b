/*
 * Exercises the Manage Reminders dialog opened from the context menu: listing, editing, deleting,
 * and the password check on protected reminders. Reminders are mostly added straight to the form's
 * NotificationManager through Daily. Manage then queues a delegate that acts on the dialog and
 * presses Close, before it clicks the menu handler, so the assertions run once the dialog is gone.
 * Dialogs opened by a button inside Manage are answered by nested Answer calls, each queued before
 * the button that shows it. SetPassword stores the same MD5 hash that EnterPasswordDialog makes,
 * so answering the prompt with PASSWORD matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Scheduler.Tests
{
    public class ManageTests
    {
        /// <summary>
        /// Typed into the password prompt by AnswerPassword; SetPassword stores its hash and its
        /// length of 2.
        /// </summary>
        private const string PASSWORD = "pw";

        /// <summary>
        /// Adds the reminder straight to the manager, without the Add Reminder dialog, due daily at
        /// 21:05, which the list shows as 9:05 PM. It returns the same object so tests can mark it
        /// protected or compare by reference.
        /// </summary>
        private static Notification Daily(App app, string name)
        {
            Notification n = new Notification();
            n.CreateDailyNotification(name, 21, 5, false);
            app.Get<NotificationManager>("mNotificationManager").AddNotification(n);
            return n;
        }

        // Sets the password as the options keep it: the hash EnterPasswordDialog makes.
        private static void SetPassword(App app)
        {
            OptionsData options = app.Get<OptionsData>("mOptionsData");
            options.mPasswordHash = EnterPasswordDialog.CreateMd5Hash(PASSWORD);
            options.mPasswordLength = PASSWORD.Length;
        }

        // Answers the next shown dialog of type T.
        private static void Answer<T>(Action<T> act) where T : Form
        {
            // The delegate returns false while no T is open. act is expected to close the dialog,
            // as every caller here does by pressing a button.
            App.Later(delegate
            {
                T dialog = App.Open<T>();
                if (dialog == null)
                    return false;
                act(dialog);
                return true;
            });
        }

        private static void Press(Form form, string button)
        {
            App.Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Returns the list box items as strings, in the order the user sees them.
        /// </summary>
        private static string[] Items(ManageNotificationDialog dialog)
        {
            return App.Get<ListBox>(dialog, "NotificationListBox").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        private static void Choose(ManageNotificationDialog dialog, int index, string button)
        {
            // The index is set before the button is pressed because Edit and Delete act on the
            // selected entry.
            App.Get<ListBox>(dialog, "NotificationListBox").SelectedIndex = index;
            Press(dialog, button);
        }

        // Opens Manage Reminders from the context menu, runs act in it and closes it.
        private static void Manage(App app, Action<ManageNotificationDialog> act)
        {
            // act runs before Close is pressed, so any nested dialog that act queues must be
            // answered within act.
            Answer<ManageNotificationDialog>(d =>
            {
                act(d);
                Press(d, "CloseButton");
            });
            app.Click("manageRemindersToolStripMenuItem_Click_1");
        }

        [Fact]
        public void ManageListsTheReminders()
        {
            using (App app = new App())
            {
                Daily(app, "Dentist");
                Daily(app, "Gym");
                string[] items = null;
                Manage(app, d => items = Items(d));
                // Both reminders are daily at 21:05, so each reads as name - Daily - 9:05 PM, in
                // the order added.
                Assert.Equal(new[] { "Dentist - Daily - 9:05 PM", "Gym - Daily - 9:05 PM" }, items);
            }
        }

        [Fact]
        public void EditChangesOneAndTheHighlightsFollow()
        {
            using (App app = new App())
            {
                Daily(app, "Gym");
                string[] items = null;
                Manage(app, d =>
                {
                    // Queued before Edit is pressed, this delegate renames the reminder, makes it
                    // monthly and picks a day.
                    Answer<AddReminderDialog>(r =>
                    {
                        App.Get<TextBox>(r, "TaskNameTextBox").Text = "Rent";
                        App.Get<ComboBox>(r, "OccurrenceComboBox").SelectedItem = "Monthly";
                        // The assertion below expects index 9 of the day list to mean day 10.
                        App.Get<ComboBox>(r, "DayComboBox").SelectedIndex = 9;
                        Press(r, "button1");
                    });
                    Choose(d, 0, "EditButton");
                    // Read while the Manage dialog is still open, so the list must refresh after
                    // the edit without being reopened.
                    items = Items(d);
                });

                Assert.Equal(new[] { "Rent - Monthly - 9:05 PM" }, items);
                // A daily reminder highlights every day, so after the edit only the monthly day 10
                // may be left highlighted.
                Assert.Equal(new[] { 10 }, app.HighlightedDays());
            }
        }

        [Fact]
        public void DeleteRemovesOne()
        {
            using (App app = new App())
            {
                Notification kept = Daily(app, "Dentist");
                Daily(app, "Gym");
                // Index 1 is Gym; Dentist must remain in the list as the very same object.
                Manage(app, d => Choose(d, 1, "DeleteButton"));
                NotificationManager manager = app.Get<NotificationManager>("mNotificationManager");
                Assert.Equal(1, manager.NumNotifications);
                Assert.Same(kept, manager.GetNotification(0));
            }
        }

        [Fact]
        public void ProtectedReminderNeedsTheRightPassword()
        {
            using (App app = new App())
            {
                SetPassword(app);
                // Marked protected after adding, so the list shows a placeholder in place of its
                // name.
                Daily(app, "Secret").isProtected = true;
                string[] items = null;
                Manage(app, d =>
                {
                    items = Items(d);
                    // Queued before Delete, because deleting a protected reminder asks for the
                    // password.
                    App.AnswerPassword(PASSWORD);
                    Choose(d, 0, "DeleteButton");
                });
                Assert.Equal(new[] { "***Protected*** - Daily - 9:05 PM" }, items);
                Assert.Equal(0, app.Get<NotificationManager>("mNotificationManager").NumNotifications);
            }
        }

        [Fact]
        public void ShownProtectedRemindersAreListedByName()
        {
            using (App app = new App())
            {
                SetPassword(app);
                Daily(app, "Secret").isProtected = true;
                // The answer is queued before the menu click that raises the prompt. Once the
                // password is accepted, protected names are listed in full.
                App.AnswerPassword(PASSWORD);
                app.Click("showProtectedRemindersToolStripMenuItem_Click");
                string[] items = null;
                Manage(app, d => items = Items(d));
                Assert.Equal(new[] { "Secret - Daily - 9:05 PM" }, items);
            }
        }

        [Fact]
        public void EditReplacesTheReminderAtItsIndexAndKeepsTheOthers()
        {
            using (App app = new App())
            {
                Notification first = Daily(app, "A");
                Notification second = Daily(app, "B");
                Notification third = Daily(app, "C");
                Manage(app, d =>
                {
                    Answer<AddReminderDialog>(r =>
                    {
                        // Only the name is changed; everything else is whatever the dialog loaded
                        // from the reminder.
                        App.Get<TextBox>(r, "TaskNameTextBox").Text = "B2";
                        Press(r, "button1");
                    });
                    Choose(d, 1, "EditButton");
                });
                NotificationManager manager = app.Get<NotificationManager>("mNotificationManager");
                Assert.Equal(3, manager.NumNotifications);
                Assert.Same(first, manager.GetNotification(0));
                // Edit puts a new Notification at index 1 rather than changing the old one, while
                // its neighbours stay the very same objects.
                Assert.NotSame(second, manager.GetNotification(1));
                Assert.Equal("B2", manager.GetNotification(1).taskName);
                Assert.Same(third, manager.GetNotification(2));
            }
        }

        [Fact]
        public void EditOfAYearlyLeapDayReminderKeepsItsDay()
        {
            using (App app = new App())
            {
                Notification leap = new Notification();
                // Yearly on day 29 of month 2, a day that only leap years have.
                leap.CreateYearlyNotification("Leap", 21, 5, false, 29, 2);
                app.Get<NotificationManager>("mNotificationManager").AddNotification(leap);
                Manage(app, d =>
                {
                    // OK with nothing changed; the day and month are expected to come back as 29
                    // and 2.
                    Answer<AddReminderDialog>(r => Press(r, "button1"));
                    Choose(d, 0, "EditButton");
                });
                Notification edited = app.Get<NotificationManager>("mNotificationManager").GetNotification(0);
                Assert.Equal(new[] { 2, 29 }, new[] { edited.month, edited.dayofTheMonth });
            }
        }

        [Fact]
        public void EditOfAReminderThatFiredTodayDoesNotFireItAgain()
        {
            using (App app = new App())
            {
                // Due at any time of day (12:00 AM), and already fired today.
                Notification fired = new Notification();
                fired.CreateDailyNotification("Gym", 0, 0, true);
                // SetNotified marks today's firing as done, and the replacement made by the edit
                // must not fire again today.
                fired.SetNotified();
                app.Get<NotificationManager>("mNotificationManager").AddNotification(fired);
                Manage(app, d =>
                {
                    Answer<AddReminderDialog>(r =>
                    {
                        App.Get<TextBox>(r, "TaskNameTextBox").Text = "Gym2";
                        Press(r, "button1");
                    });
                    Choose(d, 0, "EditButton");
                });
                App.Pump();
                // Any alert the edit raised is searched for by its title label among the open,
                // visible AlertDialogs.
                Assert.DoesNotContain(Application.OpenForms.OfType<AlertDialog>(), a => a.Visible && App.Get<Label>(a, "mTitleLabel").Text == "Gym2");
            }
        }

        [Fact]
        public void WrongPasswordLeavesAProtectedReminderAsItWas()
        {
            using (App app = new App())
            {
                SetPassword(app);
                Notification secret = Daily(app, "Secret");
                secret.isProtected = true;
                List<string> messages = new List<string>();
                bool editShown = false;
                Manage(app, d =>
                {
                    // An edit dialog must not open; one that does is closed so the test ends.
                    App.Later(delegate
                    {
                        AddReminderDialog r = App.Open<AddReminderDialog>();
                        if (r != null)
                        {
                            editShown = true;
                            r.Close();
                        }
                        // The delegate reports done once an edit dialog has been seen and closed,
                        // or once the Manage dialog is no longer visible.
                        return r != null || !d.Visible;
                    });
                    foreach (string button in new[] { "EditButton", "DeleteButton" })
                    {
                        // Each pass queues a new message-box answer and a wrong password before
                        // its button. Edit and Delete are each refused and each add one message.
                        App.AnswerMessageBox(messages.Add);
                        App.AnswerPassword("wrong");
                        Choose(d, 0, button);
                    }
                });
                Assert.False(editShown);
                Assert.Equal(new[] { "Incorrect password entered", "Incorrect password entered" }, messages);
                NotificationManager manager = app.Get<NotificationManager>("mNotificationManager");
                Assert.Equal(1, manager.NumNotifications);
                Assert.Same(secret, manager.GetNotification(0));
                // The object is unchanged as well as present: its name is still Secret.
                Assert.Equal("Secret", secret.taskName);
            }
        }
    }
}
