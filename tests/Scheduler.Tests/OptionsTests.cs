/*
 * Checks that the Options dialog, opened from the context menu, applies its settings to the
 * running program and keeps them for the next start. Options queues a delegate that changes the
 * dialog and presses OK, or another named button, before clicking the menu handler. Assertions
 * then read the form's fields through app.Get. PickColor answers the colour dialog by setting its
 * selected-colour panel and pressing its OK button, after showing the tab that holds the list. The
 * last test disposes the first App and builds a second one with false, then checks that the values
 * came back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Scheduler.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// The per-user Run key listing programs started at log-in; RunValues reads its values from
        /// here.
        /// </summary>
        private const string RUN_KEY = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

        /// <summary>
        /// Opens Options from the context menu, lets change alter the dialog, then presses button.
        /// </summary>
        private static void Options(App app, Action<OptionsDialog> change, string button = "OkButton")
        {
            // The delegate returns false until the OptionsDialog is open, then applies change and
            // presses button, which is OkButton unless a caller names another.
            App.Later(delegate
            {
                OptionsDialog dialog = App.Open<OptionsDialog>();
                if (dialog == null)
                    return false;
                change(dialog);
                App.Get<Button>(dialog, button).PerformClick();
                return true;
            });
            app.Click("optionsToolStripMenuItem1_Click_1");
        }

        /// <summary>Picks a colour for one item of a colour list through the ColorDialog.</summary>
        private static void PickColor(OptionsDialog dialog, string list, int item, Color color)
        {
            // This colour dialog is taken from the OptionsDialog's own field. It has an okButton
            // and a selectedColorPanel, which the delegate sets directly instead of using a colour
            // grid.
            ColorDialog colorDialog = App.Get<ColorDialog>(dialog, "mColorDialog");
            App.Later(delegate
            {
                Button ok = App.Get<Button>(colorDialog, "okButton");
                // Returns false until the window holding okButton exists and is shown.
                if (ok.FindForm() == null || !ok.FindForm().Visible)
                    return false;
                App.Get<Panel>(colorDialog, "selectedColorPanel").BackColor = color;
                ok.PerformClick();
                return true;
            });
            // A button on a hidden tab ignores PerformClick, so its tab is shown first.
            App.Get<TabControl>(dialog, "tabControl1").SelectedIndex = list.StartsWith("Alert") ? 0 : 1;
            // Lists starting with Alert are on tab 0 and all others on tab 1. The button's name is
            // the list's with ListBox replaced by Button, so AlertColorListBox pairs with
            // AlertColorButton.
            App.Get<ListBox>(dialog, list).SelectedIndex = item;
            App.Get<Button>(dialog, list.Replace("ListBox", "Button")).PerformClick();
        }

        private static void SetPassword(OptionsDialog dialog, string password, string confirm)
        {
            App.Get<TextBox>(dialog, "PasswordTextbox").Text = password;
            App.Get<TextBox>(dialog, "ConfirmPasswordTextbox").Text = confirm;
        }

        [Fact]
        public void AlertTimeOutSoundSlideInAndPlaceAreApplied()
        {
            string sound = Path.Combine(Path.GetTempPath(), "options-test.wav");
            // Passing true lets File.Copy overwrite a copy left in the temp folder by an earlier
            // run.
            File.Copy(Path.Combine(App.DataDir, "bell.wav"), sound, true);
            using (App app = new App())
            {
                Options(app, delegate(OptionsDialog d)
                {
                    App.Get<CheckBox>(d, "TimeoutCheckbox").Checked = true;
                    // 20 seconds in the dialog is expected to become 20000 milliseconds in the
                    // alert dialog's timeTillClose.
                    App.Get<NumericUpDown>(d, "TimeoutNumeric").Value = 20;
                    App.Get<CheckBox>(d, "LoopSoundCheckbox").Checked = true;
                    App.Get<TextBox>(d, "SoundFilenameTextbox").Text = sound;
                    App.Get<CheckBox>(d, "SlideInCheckbox").Checked = false;
                    // Index 0 of the popup list is expected to be the CENTER style.
                    App.Get<ComboBox>(d, "PopupComboBox").SelectedIndex = 0;
                });
                OptionsData data = app.Get<OptionsData>("mOptionsData");
                Assert.True(data.mShouldAlertDialogTimeOut);
                Assert.Equal(20000, app.Get<AlertDialog>("mAlertDialog").timeTillClose);
                Assert.True(data.mShouldSoundLoop);
                Assert.Equal(sound, data.mSoundfileName);
                Assert.False(data.mShouldAlertSlideIn);
                Assert.Equal(OptionsData.AlertPopupStyle.CENTER, data.mPopUpStyle);
            }
        }

        /// <summary>The programs the Run key starts at log-in.</summary>
        private static object[] RunValues()
        {
            // OpenSubKey opens the key read-only and returns null if it does not exist.
            RegistryKey run = Registry.CurrentUser.OpenSubKey(RUN_KEY);
            return run.GetValueNames().Select(name => run.GetValue(name)).ToArray();
        }

        [Fact]
        public void RunAtStartUpSetsAndRemovesTheRunValue()
        {
            using (App app = new App())
            {
                Options(app, d => App.Get<CheckBox>(d, "RunAtStartupCheckbox").Checked = false);
                // Run values are matched by their data, the executable path, not by their names.
                // Turning the box off then on leaves the value present whatever the state was
                // before.
                Assert.DoesNotContain(Application.ExecutablePath, RunValues());

                Options(app, d => App.Get<CheckBox>(d, "RunAtStartupCheckbox").Checked = true);
                Assert.Contains(Application.ExecutablePath, RunValues());
            }
        }

        [Fact]
        public void BubbleAndAlertColoursAreApplied()
        {
            using (App app = new App())
            {
                Options(app, delegate(OptionsDialog d)
                {
                    // Item 0 of the alert colour list is expected to set the bubble background and
                    // item 5 the alert box text colour.
                    PickColor(d, "AlertColorListBox", 0, Color.Yellow);
                    PickColor(d, "AlertColorListBox", 5, Color.Green);
                });
                OptionsData data = app.Get<OptionsData>("mOptionsData");
                // Colours are compared with ToArgb because Color equality also compares names, and
                // a named colour is not equal to an unnamed one with the same ARGB.
                Assert.Equal(Color.Yellow.ToArgb(), data.mBaloonTextBackgroundColor.ToArgb());
                Assert.Equal(Color.Green.ToArgb(), data.mAlertBoxTextColor.ToArgb());
                Bubble bubble = app.Get<NotificationManager>("mNotificationManager").rectDialog;
                // The brush of the live bubble is read to show that the colour reached the bubble
                // itself, not only the stored options.
                Assert.Equal(Color.Yellow.ToArgb(), App.Get<SolidBrush>(bubble, "mBackgroundBrush").Color.ToArgb());
            }
        }

        [Fact]
        public void ChosenStyleSwitchesTheRendererWithItsColoursAndOpacities()
        {
            using (App app = new App())
            {
                Options(app, delegate(OptionsDialog d)
                {
                    App.Get<ComboBox>(d, "StyleComboBox").SelectedItem = "Traditional";
                    // Item 1 of the style colour list is expected to be the cell style's title
                    // colour.
                    PickColor(d, "StyleColorListBox", 1, Color.Red);
                    App.Get<TrackBar>(d, "BackgroundOpacityTrackBar").Value = 30;
                });
                CalendarRendererCell cell = app.Get<CalendarRendererCell>("mCalanderRendererCell");
                Assert.Same(cell, app.Get<CalendarRenderer>("mCurrentCalanderRenderer"));
                Assert.Equal(Color.Red.ToArgb(), app.Get<OptionsData>("mOptionsData").mCellWindowOptions.mTitleColor.ToArgb());
                // A trackbar value of 30 is expected to give opacity 0.3, compared to 2 decimal
                // places.
                Assert.Equal(0.3, app.Get<Transparent>("mTransparentDialog").Opacity, 2);

                // Switching to Simple brings back that style's own opacity of 0.5, not the 0.3 set
                // for the cell style.
                Options(app, d => App.Get<ComboBox>(d, "StyleComboBox").SelectedItem = "Simple");
                Assert.Same(app.Get<CalendarRendererNoCell>("mCalanderRendererNoCell"), app.Get<CalendarRenderer>("mCurrentCalanderRenderer"));
                Assert.Equal(0.5, app.Get<Transparent>("mTransparentDialog").Opacity, 2);
            }
        }

        [Fact]
        public void CancelDropsAStyleColourPickedAfterTheLastApply()
        {
            using (App app = new App())
            {
                Options(app, delegate(OptionsDialog d)
                {
                    App.Get<ComboBox>(d, "StyleComboBox").SelectedItem = "Simple";
                    // Red is applied with Apply, then blue is picked and the dialog cancelled;
                    // item 3 is expected to be the Simple style's day colour.
                    PickColor(d, "StyleColorListBox", 3, Color.Red);
                    App.Get<Button>(d, "ApplyButton").PerformClick();
                    PickColor(d, "StyleColorListBox", 3, Color.Blue);
                }, "CancelBut");
                // OK with nothing touched applies what was last applied.
                Options(app, d => { });
                Assert.Equal(Color.Red.ToArgb(), app.Get<OptionsData>("mOptionsData").mNoCellWindowOptions.mDayColor.ToArgb());
            }
        }

        [Fact]
        public void ApplyTakesEffectWhileTheDialogStaysOpen()
        {
            using (App app = new App())
            {
                bool stillOpen = false;
                CalendarRenderer applied = null;
                Options(app, delegate(OptionsDialog d)
                {
                    App.Get<ComboBox>(d, "StyleComboBox").SelectedItem = "Traditional";
                    App.Get<Button>(d, "ApplyButton").PerformClick();
                    // Visible is read straight after Apply inside the delegate, before Options
                    // presses Cancel.
                    stillOpen = d.Visible;
                    applied = app.Get<CalendarRenderer>("mCurrentCalanderRenderer");
                }, "CancelBut");
                Assert.True(stillOpen);
                Assert.Same(app.Get<CalendarRendererCell>("mCalanderRendererCell"), applied);
            }
        }

        [Fact]
        public void PasswordSetHereIsAskedByShowProtectedReminders()
        {
            using (App app = new App())
            {
                // The password is set only through the dialog, never on OptionsData directly.
                Options(app, d => SetPassword(d, "secret1", "secret1"));
                EnterPasswordDialog enter = app.Get<EnterPasswordDialog>("mEnterPasswordDialog");
                App.Later(delegate
                {
                    // With no password a message box comes instead: closed, so the test fails, not hangs.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                    if (box != null)
                    {
                        box.Close();
                        return true;
                    }
                    // enter is the form's own password dialog, shown on demand. The delegate waits
                    // until it is visible, then types the password and presses OK.
                    if (!enter.Visible)
                        return false;
                    App.Get<TextBox>(enter, "PasswordTextbox").Text = "secret1";
                    App.Get<Button>(enter, "OkButton").PerformClick();
                    return true;
                });
                app.Click("showProtectedRemindersToolStripMenuItem_Click");
                // The item's text switches to Hide once the password has been accepted.
                Assert.Equal("Hide Protected Reminders", app.Get<ToolStripMenuItem>("showProtectedRemindersToolStripMenuItem").Text);
            }
        }

        [Fact]
        public void PasswordBoxLeftAloneKeepsTheOldPassword()
        {
            using (App app = new App())
            {
                Options(app, d => SetPassword(d, "secret1", "secret1"));
                OptionsData data = app.Get<OptionsData>("mOptionsData");
                // The hash is kept so the test can check later that an untouched password box
                // leaves it unchanged.
                string hash = data.mPasswordHash;

                // A password that differs from its confirmation is refused and the dialog stays.
                string message = null;
                bool stillOpen = false;
                Options(app, delegate(OptionsDialog d)
                {
                    App.AnswerMessageBox(text => message = text);
                    // Password and confirmation differ by one letter, so OK must be refused with a
                    // message and the dialog must stay open.
                    SetPassword(d, "other", "othr");
                    App.Get<Button>(d, "OkButton").PerformClick();
                    stillOpen = d.Visible;
                }, "CancelBut");
                Assert.Contains("differ", message);
                Assert.True(stillOpen);

                Options(app, d => { });
                Assert.Equal(hash, data.mPasswordHash);
                // The length of 7 is that of secret1, still stored because the box was left alone.
                Assert.Equal(7, data.mPasswordLength);

                // A box typed empty takes the password away.
                Options(app, delegate(OptionsDialog d)
                {
                    // Typing x first makes the box count as edited, so clearing both boxes
                    // afterwards removes the password instead of keeping it.
                    SetPassword(d, "x", "x");
                    SetPassword(d, "", "");
                });
                Assert.Equal("", data.mPasswordHash);
                Assert.Equal(0, data.mPasswordLength);
            }
        }

        [Fact]
        public void SettingsComeBackAtTheNextStart()
        {
            using (App app = new App())
            {
                Options(app, delegate(OptionsDialog d)
                {
                    App.Get<NumericUpDown>(d, "TimeoutNumeric").Value = 30;
                    App.Get<ComboBox>(d, "PopupComboBox").SelectedIndex = 0;
                    App.Get<ComboBox>(d, "StyleComboBox").SelectedItem = "Traditional";
                    App.Get<TrackBar>(d, "CalendarOpacityTrackBar").Value = 80;
                    SetPassword(d, "secret1", "secret1");
                });
            }
            // The second App is built with false and must see what the first one saved when it was
            // disposed.
            using (App app = new App(false))
            {
                // OK unchanged: what the dialog shows must be what was saved.
                Options(app, d => { });
                OptionsData data = app.Get<OptionsData>("mOptionsData");
                // 30 seconds in the dialog is stored as 30000 milliseconds, and trackbar 80 as a
                // foreground opacity of 0.8.
                Assert.Equal(30000, data.mAlertDialogTimeOut);
                Assert.Equal(OptionsData.AlertPopupStyle.CENTER, data.mPopUpStyle);
                Assert.Equal(OptionsData.WindowStyles.CELL, data.mWindowStyle);
                Assert.Equal(0.8f, data.mCellWindowOptions.foregroudOpacity, 2);
                // 7 is the length of secret1.
                Assert.Equal(7, data.mPasswordLength);
            }
        }
    }
}
