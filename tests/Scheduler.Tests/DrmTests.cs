/*
 * Drives the About screen and the trial and registration windows through the main form's handlers.
 * Each window is answered by a delegate queued with App.Later before the click that shows it. The
 * delegate returns false while its window is not open, and true once it has read what it needs and
 * pressed a button. Values the delegates record are asserted after the click returns. TrialState
 * snapshots the trial's registry values when it is built and lets a test move the first-start date
 * or delete it. On Dispose it writes the snapshot back, so a test that ages the trial leaves the
 * next test the values it found.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    public class DrmTests
    {
        [Fact]
        public void AboutOpensFromTheMenuAndCloses()
        {
            using (App app = new App())
            {
                // seen joins the Text of the About screen's direct child controls only, so the
                // name and version must sit in one of those controls and not inside a nested
                // container.
                string seen = null;
                App.Later(delegate
                {
                    AboutScreen about = App.Open<AboutScreen>();
                    if (about == null)
                        return false;
                    seen = string.Join(" ", about.Controls.Cast<Control>().Select(c => c.Text));
                    App.Get<Button>(about, "OkButton").PerformClick();
                    return true;
                });
                // The answering delegate is queued before this click because the click is what
                // shows the About screen, and seen is read only after the click returns.
                app.Click("aboutToolStripMenuItem_Click");

                Assert.Contains(Application.ProductName, seen);
                Assert.Contains(Application.ProductVersion, seen);
                // The screen is read back from the form's mAboutScreen field after OK, so the test
                // expects it to be hidden rather than gone.
                Assert.False(app.Get<AboutScreen>("mAboutScreen").Visible);
            }
        }

        [Fact]
        public void TrialOverWindowClosedEndsTheProgram()
        {
            using (TrialState trial = new TrialState())
            using (App app = new App())
            {
                // Sixteen days back is one day past the 15 days that
                // DaysLeftAre15OnFirstStartAnd0OnceThePeriodIsOver expects, so the trial counts as
                // over.
                trial.StartOn(DateTime.Now.AddDays(-16));
                bool shown = false;
                App.Later(delegate
                {
                    DrmWindow window = App.Open<DrmWindow>();
                    if (window == null)
                        return false;
                    shown = true;
                    App.Get<Button>(window, "CloseButton").PerformClick();
                    return true;
                });
                // The expired trial is noticed through the timer's Tick handler, which is expected
                // to show the DrmWindow that the queued delegate closes.
                app.Click("timer1_Tick");

                Assert.True(shown);
                // The assertion accepts a disposed form or a hidden one as the program having
                // ended.
                Assert.True(app.Form.IsDisposed || !app.Form.Visible);
            }
        }

        [Fact]
        public void RegisterRefusesAnEmptyKeyAndAMadeUpKey()
        {
            using (App app = new App())
            {
                // TryKey returns the message-box text that the OK press raises, so an empty key
                // and a well-formed but invented key must get different messages.
                Assert.Equal("Please enter a registration key.", TryKey(app, ""));
                Assert.Equal("The registration key is not valid.", TryKey(app, "ABCD-1234-EFGH-5678"));
                // Checked on a new DRMManager, so neither refused key may leave the stored state
                // unlocked.
                Assert.False(new DRMManager().IsSoftwareUnlocked());
            }
        }

        [Fact]
        public void OnceUnlockedTheTrialWindowGivesWayAndBuyAndRegisterLeaveTheMenu()
        {
            using (TrialState trial = new TrialState())
            using (App app = new App())
            {
                trial.StartOn(DateTime.Now.AddDays(-16));
                // No key unlocks here, so the test unlocks as a valid key would, then presses
                // Register in the trial window and cancels the key dialog.
                App.Later(delegate
                {
                    DrmWindow window = App.Open<DrmWindow>();
                    if (window == null)
                        return false;
                    new DRMManager().UnlockSoftware();
                    App.Get<Button>(window, "RegisterButton").PerformClick();
                    return true;
                });
                // Queued second, this delegate answers the RegisterSoftware dialog that the
                // Register press opens.
                App.Later(delegate
                {
                    RegisterSoftware dialog = App.Open<RegisterSoftware>();
                    if (dialog == null)
                        return false;
                    App.Get<Button>(dialog, "CancelBut").PerformClick();
                    // A trial window still open after Register would hold the test forever, so
                    // it is closed here, with Cancel, and the check below fails instead.
                    App.Later(delegate
                    {
                        DrmWindow window = App.Open<DrmWindow>();
                        if (window != null)
                            window.Close();
                        return true;
                    });
                    return true;
                });
                app.Click("timer1_Tick");
                // An OK result on the trial window, with the main form still visible, shows that
                // the program went on. Compare TrialOverWindowClosedEndsTheProgram, where closing
                // the window ends the program.
                Assert.Equal(DialogResult.OK, app.Get<DrmWindow>("mDRMWindow").DialogResult);
                Assert.True(app.Form.Visible);

                // The test expects a second tick, now with the software unlocked, to take Buy and
                // Register out of SecondMenu. The items are compared by reference with the form's
                // own fields.
                app.Click("timer1_Tick");
                ContextMenuStrip menu = app.Get<ContextMenuStrip>("SecondMenu");
                Assert.DoesNotContain(app.Get<ToolStripMenuItem>("buyToolStripMenuItem"), menu.Items.Cast<ToolStripItem>());
                Assert.DoesNotContain(app.Get<ToolStripMenuItem>("registerToolStripMenuItem"), menu.Items.Cast<ToolStripItem>());
            }
        }

        [Fact]
        public void DaysLeftAre15OnFirstStartAnd0OnceThePeriodIsOver()
        {
            using (TrialState trial = new TrialState())
            {
                // now is read once so that both later starts are measured from the same moment.
                DateTime now = DateTime.Now;
                // With the start date deleted, InitNecessaryDRMData is expected to record a first
                // start of today, leaving the full 15 days.
                trial.Clear();
                new DRMManager().InitNecessaryDRMData();
                Assert.Equal(15, new DRMManager().GetDaysLeftInTrial());

                // A start 16 days back is past the 15-day period, and 0 is expected rather than a
                // negative count.
                trial.StartOn(now.AddDays(-16));
                Assert.Equal(0, new DRMManager().GetDaysLeftInTrial());

                // A start a year back, in the previous year, is over too.
                trial.StartOn(now.DayOfYear, now.Year - 1);
                Assert.Equal(0, new DRMManager().GetDaysLeftInTrial());
            }
        }

        /// <summary>
        /// Opens the register dialog from the menu, types key and returns the text of the message
        /// box that OK raises, or null if none was answered. The message-box answer is queued
        /// inside the delegate, just before OK, so it only catches that press's box.
        /// </summary>
        private static string TryKey(App app, string key)
        {
            string seen = null;
            App.Later(delegate
            {
                RegisterSoftware dialog = App.Open<RegisterSoftware>();
                if (dialog == null)
                    return false;
                App.Get<TextBox>(dialog, "KeyTextBox").Text = key;
                App.AnswerMessageBox(text => seen = text);
                App.Get<Button>(dialog, "OkButton").PerformClick();
                return true;
            });
            app.Click("registerToolStripMenuItem_Click");
            return seen;
        }

        /// <summary>
        /// The trial's registry values, read through DRMManager's own names and put back as they
        /// were on Dispose, so the other tests keep a live, locked trial.
        /// </summary>
        private sealed class TrialState : IDisposable
        {
            /// <summary>
            /// The order is relied on: StartOn and Clear use index 0 for the day and 1 for the
            /// year, and Dispose walks all three names.
            /// </summary>
            private static readonly string[] mNames =
            {
                Name("FIRST_START_UP_DAY_REG_NAME"), Name("FIRST_START_UP_YEAR_REG_NAME"), Name("IS_SOFTWARE_ACTIVE_REG_NAME")
            };
            /// <summary>
            /// One entry per name, holding null where that value was absent when the snapshot was
            /// taken.
            /// </summary>
            private readonly object[] mSaved;

            /// <summary>
            /// The snapshot is taken here, so a TrialState must be built before anything in the
            /// test changes these values.
            /// </summary>
            public TrialState()
            {
                using (RegistryKey key = OpenKey())
                    mSaved = mNames.Select(n => key.GetValue(n)).ToArray();
            }

            public void StartOn(DateTime day)
            {
                // The date is stored as a day of the year plus a year, so a date 16 days back in
                // early January also moves the year back by one.
                StartOn(day.DayOfYear, day.Year);
            }

            /// <summary>
            /// Writes only the start pair and leaves the active flag as it is.
            /// </summary>
            public void StartOn(int day, int year)
            {
                using (RegistryKey key = OpenKey())
                {
                    key.SetValue(mNames[0], day);
                    key.SetValue(mNames[1], year);
                }
            }

            /// <summary>Removes the start date, as before the first start.</summary>
            public void Clear()
            {
                using (RegistryKey key = OpenKey())
                {
                    // Passing false means DeleteValue does not throw when the value is already
                    // missing, so Clear works twice in a row.
                    key.DeleteValue(mNames[0], false);
                    key.DeleteValue(mNames[1], false);
                }
            }

            public void Dispose()
            {
                using (RegistryKey key = OpenKey())
                {
                    for (int i = 0; i < mNames.Length; i++)
                    {
                        // A null snapshot means the value did not exist before, so it is deleted
                        // rather than written as null.
                        if (mSaved[i] == null)
                            key.DeleteValue(mNames[i], false);
                        else
                            key.SetValue(mNames[i], mSaved[i]);
                    }
                }
            }

            private static string Name(string constant)
            {
                // If no static non-public field has this name, GetField returns null and the
                // static initializer throws, so TrialState cannot be used at all.
                return (string)typeof(DRMManager).GetField(constant, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            }

            private static RegistryKey OpenKey()
            {
                // CreateSubKey opens the key under HKEY_CURRENT_USER, creating it if it is absent.
                // The path comes from DRMManager's GetFullRegDirectory through App.Call. Every
                // caller disposes the returned key with using.
                return Registry.CurrentUser.CreateSubKey((string)App.Call(new DRMManager(), "GetFullRegDirectory"));
            }
        }
    }
}
