/*
 * Edits the alert, sound, start-up, password and calendar-style settings. Init loads them from an
 * OptionsData, and the caller reads the result back through the accessors and the style getters
 * after OK, or in its OnUserRequest handler after Apply. The alert colours are rebuilt from the
 * options on every Init. The style colours live in ColorOption objects that persist between
 * openings, and each keeps a chosen and an applied colour, so changes left unapplied are dropped
 * on the next Init. Styles must be registered with AddStyle before their colours and opacities are
 * added or read, since every per-style table is keyed by the style's name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Scheduler
{
    public partial class OptionsDialog : Form
    {
        /// <summary>
        /// The signature matches EventHandler, so the handler receives this dialog and can read its
        /// accessors.
        /// </summary>
        public delegate void UserRequest(object sender, EventArgs e);

        /// <summary>
        /// Raised by Apply, so the caller can take the settings while the dialog stays open.
        /// </summary>
        public event UserRequest OnUserRequest;

        /// <summary>
        /// Shown in the alert colour list and used as lookup keys by FindColor, so each name must
        /// be distinct.
        /// </summary>
        private const string BALOON_BACKGROUND_NAME = "Bubble Background";
        private const string BALOON_OUTLINE_NAME = "Bubble Outline";
        private const string BALOON_TEXT_NAME = "Bubble Text";
        private const string ALERT_TOP_BACKGROUND_NAME = "Alert Top Background";
        private const string ALERT_BOTTOM_BACKGROUND_NAME = "Alert Bottom Background";
        private const string ALERT_TEXT_NAME = "Alert Text";
        private const string ALERT_OUTLINE_NAME = "Alert Outline";

        /// <summary>
        /// One entry of a colour list: the list box shows its name, and the colour is the one last
        /// chosen for it; appliedColor is the one last applied (OK or Apply).
        /// </summary>
        private class ColorOption
        {
            public string name;
            public Color color;
            public Color appliedColor;

            /// <summary>
            /// Chosen and applied colours start out equal, so a fresh entry has nothing pending.
            /// </summary>
            public ColorOption(string name, Color color)
            {
                this.name = name;
                this.color = color;
                this.appliedColor = color;
            }

            public override string ToString()
            {
                return name;
            }
        }

        // Everything of a style is kept by its name, the key the callers use.
        private Dictionary<string, int> mStyleIDs = new Dictionary<string, int>();
        /// <summary>
        /// These lists hold the same ColorOption objects that StyleColorListBox shows, so a colour
        /// picked in the list changes the stored entry directly.
        /// </summary>
        private Dictionary<string, List<ColorOption>> mStyleColors = new Dictionary<string, List<ColorOption>>();
        private Dictionary<string, float> mBackgroundOpacities = new Dictionary<string, float>();
        private Dictionary<string, float> mCalendarOpacities = new Dictionary<string, float>();

        // The stored password, handed back while the password box is left alone.
        private string mPasswordHash = "";
        /// <summary>
        /// Length of the stored password, returned by passwordLength while the box has not been
        /// typed in.
        /// </summary>
        private int mPasswordLength;
        /// <summary>
        /// Set by any text change in the password box. It decides whether the accessors return the
        /// stored values or the typed ones.
        /// </summary>
        private bool mIsPasswordTyped;

        public OptionsDialog()
        {
            InitializeComponent();

            // The order matches OptionsData.AlertPopupStyle, so the index is the value.
            PopupComboBox.Items.Add("Center");
            PopupComboBox.Items.Add("Bottom Right");
        }

        #region accessors

        /// <summary>
        /// The box holds whole seconds, so 7 gives 7000 milliseconds.
        /// </summary>
        public int timeTillClose
        {
            get
            {
                return (int)TimeoutNumeric.Value * 1000;
            }
        }

        public bool shouldAlertDialogTimeout
        {
            get
            {
                return TimeoutCheckbox.Checked;
            }
        }

        public bool shouldSoundBePlayed
        {
            get
            {
                return PlaySoundCheckbox.Checked;
            }
        }

        public string soundFileName
        {
            get
            {
                return SoundFilenameTextbox.Text;
            }
        }

        public bool shouldLooopSound
        {
            get
            {
                return LoopSoundCheckbox.Checked;
            }
        }

        public bool shouldAlertBoxSlideIn
        {
            get
            {
                return SlideInCheckbox.Checked;
            }
        }

        public OptionsData.AlertPopupStyle popUpStyle
        {
            get
            {
                // The selected index is cast straight to the enum, so it depends on the order in
                // which the constructor added the items.
                return (OptionsData.AlertPopupStyle)PopupComboBox.SelectedIndex;
            }
        }

        public bool runAtStartUp
        {
            get
            {
                return RunAtStartupCheckbox.Checked;
            }
        }

        /// <summary>
        /// The alert colours are read from the list entries, so they reflect any colour picked
        /// since the last Init, applied or not.
        /// </summary>
        public Color baloonTextBackgroundColor
        {
            get
            {
                return FindColor(AlertColorListBox.Items, BALOON_BACKGROUND_NAME);
            }
        }

        public Color baloonTextOutlineColor
        {
            get
            {
                return FindColor(AlertColorListBox.Items, BALOON_OUTLINE_NAME);
            }
        }

        public Color baloonTextTextColor
        {
            get
            {
                return FindColor(AlertColorListBox.Items, BALOON_TEXT_NAME);
            }
        }

        public Color alertBoxTopBackgroundColor
        {
            get
            {
                return FindColor(AlertColorListBox.Items, ALERT_TOP_BACKGROUND_NAME);
            }
        }

        public Color alertBoxBottomBackgroundColor
        {
            get
            {
                return FindColor(AlertColorListBox.Items, ALERT_BOTTOM_BACKGROUND_NAME);
            }
        }

        public Color alertBoxTextColor
        {
            get
            {
                return FindColor(AlertColorListBox.Items, ALERT_TEXT_NAME);
            }
        }

        public Color alertBoxOutlineColor
        {
            get
            {
                return FindColor(AlertColorListBox.Items, ALERT_OUTLINE_NAME);
            }
        }

        /// <summary>
        /// The hash EnterPasswordDialog.passwordHash makes of the typed password, so the two
        /// compare equal. A box left alone keeps the stored hash; one typed empty means none.
        /// </summary>
        public string password
        {
            get
            {
                // Example: with "abc" stored and the box never touched, the stored hash comes back
                // unchanged. Clearing the box after typing returns "" instead.
                if (!mIsPasswordTyped)
                    return mPasswordHash;
                if (PasswordTextbox.Text.Length == 0)
                    return "";

                return EnterPasswordDialog.CreateMd5Hash(PasswordTextbox.Text);
            }
        }

        public int passwordLength
        {
            get
            {
                if (!mIsPasswordTyped)
                    return mPasswordLength;

                return PasswordTextbox.Text.Length;
            }
        }

        #endregion

        /// <summary>
        /// Fills the controls from the options. Style colours are not in here: they go back to what
        /// AddColorOption, OK or Apply last gave them, and the caller sets the opacities after this.
        /// </summary>
        public void Init(OptionsData o)
        {
            TimeoutCheckbox.Checked = o.mShouldAlertDialogTimeOut;
            // The milliseconds are cut to whole seconds: 5500 shows as 5, and timeTillClose then
            // returns 5000.
            TimeoutNumeric.Value = o.mAlertDialogTimeOut / 1000;
            PlaySoundCheckbox.Checked = o.mShouldPlaySoundOnAlert;
            SoundFilenameTextbox.Text = o.mSoundfileName;
            LoopSoundCheckbox.Checked = o.mShouldSoundLoop;
            SlideInCheckbox.Checked = o.mShouldAlertSlideIn;
            PopupComboBox.SelectedIndex = (int)o.mPopUpStyle;
            RunAtStartupCheckbox.Checked = o.mRunAtStartUp;

            // Rebuilt from the options each time, so alert colours picked before a cancel do not
            // survive the next opening.
            AlertColorListBox.Items.Clear();
            AlertColorListBox.Items.Add(new ColorOption(BALOON_BACKGROUND_NAME, o.mBaloonTextBackgroundColor));
            AlertColorListBox.Items.Add(new ColorOption(BALOON_OUTLINE_NAME, o.mBaloonTextOutlineColor));
            AlertColorListBox.Items.Add(new ColorOption(BALOON_TEXT_NAME, o.mBaloonTextTextColor));
            AlertColorListBox.Items.Add(new ColorOption(ALERT_TOP_BACKGROUND_NAME, o.mAlertBoxTopBackGroundColor));
            AlertColorListBox.Items.Add(new ColorOption(ALERT_BOTTOM_BACKGROUND_NAME, o.mAlertBoxBottomBackGroundColor));
            AlertColorListBox.Items.Add(new ColorOption(ALERT_TEXT_NAME, o.mAlertBoxTextColor));
            AlertColorListBox.Items.Add(new ColorOption(ALERT_OUTLINE_NAME, o.mAlertBoxOutLineColor));
            AlertColorListBox.SelectedIndex = 0;

            // Setting SelectedItem fires StyleComboBox_SelectedIndexChanged only when the style
            // differs from the one already shown. A matching id leaves the combo box unchanged.
            foreach (KeyValuePair<string, int> style in mStyleIDs)
            {
                if (style.Value == (int)o.mWindowStyle)
                    StyleComboBox.SelectedItem = style.Key;
            }

            // KeepStyleColors edits the ColorOption objects in place, so the swatch is refreshed
            // by hand in case the list was not refilled.
            KeepStyleColors(false);
            ShowSwatch(StyleColorListBox);

            mPasswordHash = o.mPasswordHash;
            mPasswordLength = o.mPasswordLength;
            // Clearing the boxes can raise TextChanged, which sets mIsPasswordTyped, so the flag
            // is reset only after they are cleared.
            PasswordTextbox.Text = "";
            ConfirmPasswordTextbox.Text = "";
            mIsPasswordTyped = false;
        }

        public void AddStyle(string name, int id)
        {
            // Each new style starts with an empty colour list and both opacities at 1 until the
            // caller sets them.
            mStyleIDs[name] = id;
            mStyleColors[name] = new List<ColorOption>();
            mBackgroundOpacities[name] = 1f;
            mCalendarOpacities[name] = 1f;
            StyleComboBox.Items.Add(name);
        }

        public int GetCurrentStyleID()
        {
            // Needs a style selected, because the selected item is the dictionary key.
            return mStyleIDs[(string)StyleComboBox.SelectedItem];
        }

        public void AddColorOption(string style, string name, Color c)
        {
            // The style must already be added by AddStyle, or the lookup has no list to add to.
            mStyleColors[style].Add(new ColorOption(name, c));
        }

        public Color GetColor(string style, string name)
        {
            // Returns the chosen colour. After OK or Apply this is also the applied one. An
            // unknown name gives Color.Empty.
            return FindColor(mStyleColors[style], name);
        }

        public void SetBackgroundOpacity(string style, float v)
        {
            // Refreshing the bars writes the rounded bar value back for the selected style. For
            // example, 0.456 shows as 46 and is then stored as 0.46.
            mBackgroundOpacities[style] = v;
            ShowOpacities();
        }

        public void SetCalendarOpacity(string style, float v)
        {
            mCalendarOpacities[style] = v;
            ShowOpacities();
        }

        public float GetBackgroundOpacity(string style)
        {
            return mBackgroundOpacities[style];
        }

        public float GetCalendarOpacity(string style)
        {
            return mCalendarOpacities[style];
        }

        private static Color FindColor(IEnumerable options, string name)
        {
            // Every item is cast to ColorOption, so both callers pass lists holding only
            // ColorOption entries. The first entry with the name wins.
            foreach (ColorOption option in options)
            {
                if (option.name == name)
                    return option.color;
            }
            return Color.Empty;
        }

        /// <summary>
        /// Puts the chosen style's opacities on the track bars, which run from 0 to 100.
        /// </summary>
        private void ShowOpacities()
        {
            string style = (string)StyleComboBox.SelectedItem;
            if (style == null)
                return;

            // The stored fraction is scaled to the bar's 0 to 100 range and rounded: 0.5 becomes
            // 50.
            BackgroundOpacityTrackBar.Value = (int)Math.Round(mBackgroundOpacities[style] * 100);
            CalendarOpacityTrackBar.Value = (int)Math.Round(mCalendarOpacities[style] * 100);
        }

        private void StyleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            StyleColorListBox.Items.Clear();
            // The list gets the very objects kept in mStyleColors, not copies.
            StyleColorListBox.Items.AddRange(mStyleColors[(string)StyleComboBox.SelectedItem].ToArray());
            if (StyleColorListBox.Items.Count > 0)
                StyleColorListBox.SelectedIndex = 0;

            ShowOpacities();
        }

        private void OpacityTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Only the moved bar is stored: while ShowOpacities switches styles, the other bar
            // still shows the previous style.
            string style = (string)StyleComboBox.SelectedItem;
            if (sender == BackgroundOpacityTrackBar)
                mBackgroundOpacities[style] = BackgroundOpacityTrackBar.Value / 100f;
            else
                mCalendarOpacities[style] = CalendarOpacityTrackBar.Value / 100f;
        }

        private void ColorListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSwatch((ListBox)sender);
        }

        private void ShowSwatch(ListBox list)
        {
            // One handler serves both lists. The list that sent the event decides which panel
            // shows the colour.
            Panel swatch = (list == AlertColorListBox) ? AlertColorPanel : StyleColorPanel;
            ColorOption option = (ColorOption)list.SelectedItem;

            // Clearing the list on a style change leaves nothing selected for a moment.
            swatch.BackColor = (option != null) ? option.color : SystemColors.Control;
        }

        /// <summary>
        /// Handles both colour lists: their Color buttons and a double click on an item.
        /// </summary>
        private void ColorButton_Click(object sender, EventArgs e)
        {
            // The alert button or list picks the alert list. Anything else picks the style list.
            ListBox list = (sender == AlertColorButton || sender == AlertColorListBox) ? AlertColorListBox : StyleColorListBox;
            ColorOption option = (ColorOption)list.SelectedItem;
            if (option == null)
                return;

            // The colour dialog opens on the current colour. Cancelling leaves the entry
            // unchanged.
            mColorDialog.Color = option.color;
            if (mColorDialog.ShowDialog(this) == DialogResult.OK)
            {
                option.color = mColorDialog.Color;
                ShowSwatch(list);
            }
        }

        /// <summary>
        /// The time-out box and the sound controls only matter while their checkbox is checked.
        /// </summary>
        private void Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            // All four states are recomputed from both checkboxes, so the result is the same
            // whichever box changed.
            TimeoutNumeric.Enabled = TimeoutCheckbox.Checked;
            SoundFilenameTextbox.Enabled = PlaySoundCheckbox.Checked;
            OpenSoundButton.Enabled = PlaySoundCheckbox.Checked;
            LoopSoundCheckbox.Enabled = PlaySoundCheckbox.Checked;
        }

        private void OpenSoundButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "Open";
            openFileDialog1.Filter = "wav (*.wav)|*.wav";
            // Opens on the current file name. Cancelling keeps the text as it was.
            openFileDialog1.FileName = SoundFilenameTextbox.Text;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SoundFilenameTextbox.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// OK and Apply both refuse a password that differs from its confirmation, and keep the
        /// dialog open.
        /// </summary>
        private bool PasswordsMatch()
        {
            // Two empty boxes compare equal, so leaving both empty passes.
            if (PasswordTextbox.Text != ConfirmPasswordTextbox.Text)
            {
                tabControl1.SelectedTab = PasswordTabPage;
                MessageBox.Show("The password and its confirmation differ.", "Password Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        private void PasswordTextbox_TextChanged(object sender, EventArgs e)
        {
            mIsPasswordTyped = true;
        }

        /// <summary>
        /// With applied true, the style colours now chosen become the applied ones; otherwise the
        /// ones chosen since the last OK or Apply are dropped.
        /// </summary>
        private void KeepStyleColors(bool applied)
        {
            // Opacities are not part of this. Only the chosen and applied colours of each style
            // are copied one way or the other.
            foreach (List<ColorOption> options in mStyleColors.Values)
            {
                foreach (ColorOption option in options)
                {
                    if (applied)
                        option.appliedColor = option.color;
                    else
                        option.color = option.appliedColor;
                }
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (PasswordsMatch())
            {
                // The colours are applied only when the passwords match. Setting DialogResult then
                // closes the modal dialog.
                KeepStyleColors(true);
                DialogResult = DialogResult.OK;
            }
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // The passwords are checked first, so a mismatch is reported even without a
            // subscriber. With no subscriber, nothing is applied.
            if (PasswordsMatch() && OnUserRequest != null)
            {
                KeepStyleColors(true);
                OnUserRequest(this, EventArgs.Empty);
            }
        }
    }
}
