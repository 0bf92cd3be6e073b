/*
 * Shows a two-tab form for entering or editing one reminder, and turns its controls into a
 * Notification. The constructor fills the occurrence and month lists. On Load every control is
 * reset, and if NotificationToSetTo was set beforehand, ConfigToNotificaton copies that reminder
 * into the controls. Many settings change other controls through CheckedChanged and
 * SelectedIndexChanged handlers, so the order of assignments matters: choosing an occurrence
 * rebuilds the day list and shows or hides controls, and the sound and shutdown boxes switch each
 * other off. OK checks the name and weekdays before closing, and the entries are then read through
 * CreateNotification or the accessors.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Scheduler
{
    public class AddReminderDialog : Form
    {
        /// <summary>
        /// Pixel width given to the time picker in every occurrence mode, sized for the "hh:mm tt"
        /// format that the constructor and OccurrenceComboBox_SelectedIndexChanged apply.
        /// </summary>
        const int TIME_WIDTH = 80;
        const int TIME_DAY_WIDTH = 150;
        const int TIME_DAY_DATE_WIDTH = 200;
        const int SINGLE_DAY_WIDTH = 200;

        /// <summary>
        /// X positions for DayComboBox and DayLabel. Monthly puts the day list at 100, near the
        /// slot the hidden month list uses (x 94). Yearly puts it at 234, to the right of the month
        /// list, which ends at 94 + 121 = 215.
        /// </summary>
        const int MONTH_DAY_COMBO_BOX_X = 100;
        const int YEARLY_DAY_COMBO_BOX_X = 234;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabPage OptionsTabPage;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox LoadProgramCheckBox;
        private System.Windows.Forms.TextBox ArgumentsTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ProgramTextBox;
        private System.Windows.Forms.Button ProgramFileNameButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox ShutdownCheckbox;
        private System.Windows.Forms.CheckBox LogoffCheckbox;
        private System.Windows.Forms.CheckBox RebootCheckbox;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox PasswordProtectCheckbox;
        private System.Windows.Forms.DateTimePicker DateDateTimePicker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label DayLabel;
        private System.Windows.Forms.TextBox TaskNameTextBox;
        private System.Windows.Forms.Label MonthLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox DayComboBox;
        private System.Windows.Forms.ComboBox OccurrenceComboBox;
        private System.Windows.Forms.ComboBox MonthComboBox;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox MondayCheckBox;
        private System.Windows.Forms.CheckBox SundayCheckBox;
        private System.Windows.Forms.CheckBox TuesdayCheckBox;
        private System.Windows.Forms.CheckBox SaturdayCheckBox;
        private System.Windows.Forms.CheckBox WednesdayCheckBox;
        private System.Windows.Forms.CheckBox FridayCheckBox;
        private System.Windows.Forms.CheckBox ThursdayCheckBox;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox DefaultSoundCheckbox;
        private System.Windows.Forms.TextBox SoundFilenameTextbox;
        private System.Windows.Forms.Button OpenSoundButton;
        private System.Windows.Forms.CheckBox PlaySoundCheckbox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox LoopSoundCheckbox;

        /// <summary>
        /// Reminder used to prefill the form; null leaves the form as Load resets it. This dialog
        /// only reads it, and edits come back as a new object from CreateNotification.
        /// </summary>
        private Notification mNotification = null;
        /// <summary>
        /// Read only by PasswordProtectCheckbox_CheckedChanged, so it must be assigned through
        /// optionsData before that box can be ticked, including when ConfigToNotificaton ticks it
        /// for a protected reminder.
        /// </summary>
        private OptionsData mOptionsData;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddReminderDialog));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.OptionsTabPage = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.LoopSoundCheckbox = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.PlaySoundCheckbox = new System.Windows.Forms.CheckBox();
            this.DefaultSoundCheckbox = new System.Windows.Forms.CheckBox();
            this.SoundFilenameTextbox = new System.Windows.Forms.TextBox();
            this.OpenSoundButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.LoadProgramCheckBox = new System.Windows.Forms.CheckBox();
            this.ArgumentsTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ProgramTextBox = new System.Windows.Forms.TextBox();
            this.ProgramFileNameButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ShutdownCheckbox = new System.Windows.Forms.CheckBox();
            this.LogoffCheckbox = new System.Windows.Forms.CheckBox();
            this.RebootCheckbox = new System.Windows.Forms.CheckBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.PasswordProtectCheckbox = new System.Windows.Forms.CheckBox();
            this.DateDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.DayLabel = new System.Windows.Forms.Label();
            this.TaskNameTextBox = new System.Windows.Forms.TextBox();
            this.MonthLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DayComboBox = new System.Windows.Forms.ComboBox();
            this.OccurrenceComboBox = new System.Windows.Forms.ComboBox();
            this.MonthComboBox = new System.Windows.Forms.ComboBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MondayCheckBox = new System.Windows.Forms.CheckBox();
            this.SundayCheckBox = new System.Windows.Forms.CheckBox();
            this.TuesdayCheckBox = new System.Windows.Forms.CheckBox();
            this.SaturdayCheckBox = new System.Windows.Forms.CheckBox();
            this.WednesdayCheckBox = new System.Windows.Forms.CheckBox();
            this.FridayCheckBox = new System.Windows.Forms.CheckBox();
            this.ThursdayCheckBox = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.OptionsTabPage.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(214, 357);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(295, 357);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // OptionsTabPage
            // 
            this.OptionsTabPage.Controls.Add(this.groupBox4);
            this.OptionsTabPage.Controls.Add(this.groupBox3);
            this.OptionsTabPage.Controls.Add(this.groupBox2);
            this.OptionsTabPage.Location = new System.Drawing.Point(4, 22);
            this.OptionsTabPage.Name = "OptionsTabPage";
            this.OptionsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.OptionsTabPage.Size = new System.Drawing.Size(352, 313);
            this.OptionsTabPage.TabIndex = 1;
            this.OptionsTabPage.Text = "Options";
            this.OptionsTabPage.UseVisualStyleBackColor = true;
            this.OptionsTabPage.Click += new System.EventHandler(this.OptionsTabPage_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.LoopSoundCheckbox);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.PlaySoundCheckbox);
            this.groupBox4.Controls.Add(this.DefaultSoundCheckbox);
            this.groupBox4.Controls.Add(this.SoundFilenameTextbox);
            this.groupBox4.Controls.Add(this.OpenSoundButton);
            this.groupBox4.Location = new System.Drawing.Point(6, 156);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(332, 101);
            this.groupBox4.TabIndex = 35;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Sound";
            // 
            // LoopSoundCheckbox
            // 
            this.LoopSoundCheckbox.AutoSize = true;
            this.LoopSoundCheckbox.Location = new System.Drawing.Point(138, 43);
            this.LoopSoundCheckbox.Name = "LoopSoundCheckbox";
            this.LoopSoundCheckbox.Size = new System.Drawing.Size(84, 17);
            this.LoopSoundCheckbox.TabIndex = 38;
            this.LoopSoundCheckbox.Text = "Loop Sound";
            this.LoopSoundCheckbox.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(83, 13);
            this.label6.TabIndex = 37;
            this.label6.Text = "Sound Filename";
            // 
            // PlaySoundCheckbox
            // 
            this.PlaySoundCheckbox.AutoSize = true;
            this.PlaySoundCheckbox.Location = new System.Drawing.Point(119, 20);
            this.PlaySoundCheckbox.Name = "PlaySoundCheckbox";
            this.PlaySoundCheckbox.Size = new System.Drawing.Size(57, 17);
            this.PlaySoundCheckbox.TabIndex = 36;
            this.PlaySoundCheckbox.Text = "Sound";
            this.PlaySoundCheckbox.UseVisualStyleBackColor = true;
            this.PlaySoundCheckbox.CheckedChanged += new System.EventHandler(this.PlaySoundCheckbox_CheckedChanged);
            // 
            // DefaultSoundCheckbox
            // 
            this.DefaultSoundCheckbox.AutoSize = true;
            this.DefaultSoundCheckbox.Location = new System.Drawing.Point(7, 20);
            this.DefaultSoundCheckbox.Name = "DefaultSoundCheckbox";
            this.DefaultSoundCheckbox.Size = new System.Drawing.Size(60, 17);
            this.DefaultSoundCheckbox.TabIndex = 35;
            this.DefaultSoundCheckbox.Text = "Default";
            this.DefaultSoundCheckbox.UseVisualStyleBackColor = true;
            this.DefaultSoundCheckbox.CheckedChanged += new System.EventHandler(this.DefaultSoundCheckbox_CheckedChanged);
            // 
            // SoundFilenameTextbox
            // 
            this.SoundFilenameTextbox.Location = new System.Drawing.Point(7, 66);
            this.SoundFilenameTextbox.Name = "SoundFilenameTextbox";
            this.SoundFilenameTextbox.Size = new System.Drawing.Size(271, 20);
            this.SoundFilenameTextbox.TabIndex = 34;
            // 
            // OpenSoundButton
            // 
            this.OpenSoundButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OpenSoundButton.BackgroundImage")));
            this.OpenSoundButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OpenSoundButton.Location = new System.Drawing.Point(284, 64);
            this.OpenSoundButton.Name = "OpenSoundButton";
            this.OpenSoundButton.Size = new System.Drawing.Size(36, 23);
            this.OpenSoundButton.TabIndex = 33;
            this.OpenSoundButton.UseVisualStyleBackColor = true;
            this.OpenSoundButton.Click += new System.EventHandler(this.OpenSoundButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.LoadProgramCheckBox);
            this.groupBox3.Controls.Add(this.ArgumentsTextBox);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.ProgramTextBox);
            this.groupBox3.Controls.Add(this.ProgramFileNameButton);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(332, 144);
            this.groupBox3.TabIndex = 33;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Program";
            // 
            // LoadProgramCheckBox
            // 
            this.LoadProgramCheckBox.AutoSize = true;
            this.LoadProgramCheckBox.Location = new System.Drawing.Point(6, 19);
            this.LoadProgramCheckBox.Name = "LoadProgramCheckBox";
            this.LoadProgramCheckBox.Size = new System.Drawing.Size(229, 17);
            this.LoadProgramCheckBox.TabIndex = 23;
            this.LoadProgramCheckBox.Text = "Load Program, File, or Website on reminder";
            this.LoadProgramCheckBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.LoadProgramCheckBox.UseVisualStyleBackColor = true;
            this.LoadProgramCheckBox.CheckedChanged += new System.EventHandler(this.LoadProgramCheckBox_CheckedChanged);
            // 
            // ArgumentsTextBox
            // 
            this.ArgumentsTextBox.Location = new System.Drawing.Point(7, 114);
            this.ArgumentsTextBox.Name = "ArgumentsTextBox";
            this.ArgumentsTextBox.Size = new System.Drawing.Size(271, 20);
            this.ArgumentsTextBox.TabIndex = 32;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Filename / URL";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 31;
            this.label5.Text = "Arguments (Optional)";
            // 
            // ProgramTextBox
            // 
            this.ProgramTextBox.Location = new System.Drawing.Point(6, 65);
            this.ProgramTextBox.Name = "ProgramTextBox";
            this.ProgramTextBox.Size = new System.Drawing.Size(272, 20);
            this.ProgramTextBox.TabIndex = 24;
            this.ProgramTextBox.TextChanged += new System.EventHandler(this.ProgramTextBox_TextChanged);
            // 
            // ProgramFileNameButton
            // 
            this.ProgramFileNameButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ProgramFileNameButton.BackgroundImage")));
            this.ProgramFileNameButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ProgramFileNameButton.Location = new System.Drawing.Point(284, 62);
            this.ProgramFileNameButton.Name = "ProgramFileNameButton";
            this.ProgramFileNameButton.Size = new System.Drawing.Size(36, 23);
            this.ProgramFileNameButton.TabIndex = 26;
            this.ProgramFileNameButton.UseVisualStyleBackColor = true;
            this.ProgramFileNameButton.Click += new System.EventHandler(this.ProgramFileNameButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ShutdownCheckbox);
            this.groupBox2.Controls.Add(this.LogoffCheckbox);
            this.groupBox2.Controls.Add(this.RebootCheckbox);
            this.groupBox2.Location = new System.Drawing.Point(6, 263);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(332, 38);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Shutdown";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // ShutdownCheckbox
            // 
            this.ShutdownCheckbox.AutoSize = true;
            this.ShutdownCheckbox.Location = new System.Drawing.Point(38, 15);
            this.ShutdownCheckbox.Name = "ShutdownCheckbox";
            this.ShutdownCheckbox.Size = new System.Drawing.Size(74, 17);
            this.ShutdownCheckbox.TabIndex = 27;
            this.ShutdownCheckbox.Text = "Shutdown";
            this.ShutdownCheckbox.UseVisualStyleBackColor = true;
            this.ShutdownCheckbox.CheckedChanged += new System.EventHandler(this.ShutdownCheckbox_CheckedChanged);
            // 
            // LogoffCheckbox
            // 
            this.LogoffCheckbox.AutoSize = true;
            this.LogoffCheckbox.Location = new System.Drawing.Point(219, 15);
            this.LogoffCheckbox.Name = "LogoffCheckbox";
            this.LogoffCheckbox.Size = new System.Drawing.Size(56, 17);
            this.LogoffCheckbox.TabIndex = 29;
            this.LogoffCheckbox.Text = "Logoff";
            this.LogoffCheckbox.UseVisualStyleBackColor = true;
            this.LogoffCheckbox.CheckedChanged += new System.EventHandler(this.LogoffCheckbox_CheckedChanged);
            // 
            // RebootCheckbox
            // 
            this.RebootCheckbox.AutoSize = true;
            this.RebootCheckbox.Location = new System.Drawing.Point(132, 15);
            this.RebootCheckbox.Name = "RebootCheckbox";
            this.RebootCheckbox.Size = new System.Drawing.Size(61, 17);
            this.RebootCheckbox.TabIndex = 28;
            this.RebootCheckbox.Text = "Reboot";
            this.RebootCheckbox.UseVisualStyleBackColor = true;
            this.RebootCheckbox.CheckedChanged += new System.EventHandler(this.RebootCheckbox_CheckedChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.PasswordProtectCheckbox);
            this.tabPage1.Controls.Add(this.DateDateTimePicker);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.DayLabel);
            this.tabPage1.Controls.Add(this.TaskNameTextBox);
            this.tabPage1.Controls.Add(this.MonthLabel);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.DayComboBox);
            this.tabPage1.Controls.Add(this.OccurrenceComboBox);
            this.tabPage1.Controls.Add(this.MonthComboBox);
            this.tabPage1.Controls.Add(this.dateTimePicker1);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(352, 313);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Reminder";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // PasswordProtectCheckbox
            // 
            this.PasswordProtectCheckbox.AutoSize = true;
            this.PasswordProtectCheckbox.Location = new System.Drawing.Point(9, 267);
            this.PasswordProtectCheckbox.Name = "PasswordProtectCheckbox";
            this.PasswordProtectCheckbox.Size = new System.Drawing.Size(109, 17);
            this.PasswordProtectCheckbox.TabIndex = 34;
            this.PasswordProtectCheckbox.Text = "Password Protect";
            this.PasswordProtectCheckbox.UseVisualStyleBackColor = true;
            this.PasswordProtectCheckbox.CheckedChanged += new System.EventHandler(this.PasswordProtectCheckbox_CheckedChanged);
            // 
            // DateDateTimePicker
            // 
            this.DateDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DateDateTimePicker.Location = new System.Drawing.Point(94, 114);
            this.DateDateTimePicker.Name = "DateDateTimePicker";
            this.DateDateTimePicker.Size = new System.Drawing.Size(86, 20);
            this.DateDateTimePicker.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Text";
            // 
            // DayLabel
            // 
            this.DayLabel.AutoSize = true;
            this.DayLabel.Location = new System.Drawing.Point(228, 98);
            this.DayLabel.Name = "DayLabel";
            this.DayLabel.Size = new System.Drawing.Size(26, 13);
            this.DayLabel.TabIndex = 22;
            this.DayLabel.Text = "Day";
            // 
            // TaskNameTextBox
            // 
            this.TaskNameTextBox.Location = new System.Drawing.Point(9, 19);
            this.TaskNameTextBox.Name = "TaskNameTextBox";
            this.TaskNameTextBox.Size = new System.Drawing.Size(290, 20);
            this.TaskNameTextBox.TabIndex = 1;
            // 
            // MonthLabel
            // 
            this.MonthLabel.AutoSize = true;
            this.MonthLabel.Location = new System.Drawing.Point(90, 98);
            this.MonthLabel.Name = "MonthLabel";
            this.MonthLabel.Size = new System.Drawing.Size(37, 13);
            this.MonthLabel.TabIndex = 21;
            this.MonthLabel.Text = "Month";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Occurrence";
            // 
            // DayComboBox
            // 
            this.DayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DayComboBox.FormattingEnabled = true;
            this.DayComboBox.Location = new System.Drawing.Point(228, 114);
            this.DayComboBox.Name = "DayComboBox";
            this.DayComboBox.Size = new System.Drawing.Size(71, 21);
            this.DayComboBox.TabIndex = 20;
            // 
            // OccurrenceComboBox
            // 
            this.OccurrenceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OccurrenceComboBox.FormattingEnabled = true;
            this.OccurrenceComboBox.Location = new System.Drawing.Point(6, 70);
            this.OccurrenceComboBox.Name = "OccurrenceComboBox";
            this.OccurrenceComboBox.Size = new System.Drawing.Size(121, 21);
            this.OccurrenceComboBox.TabIndex = 4;
            this.OccurrenceComboBox.SelectedIndexChanged += new System.EventHandler(this.OccurrenceComboBox_SelectedIndexChanged);
            // 
            // MonthComboBox
            // 
            this.MonthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MonthComboBox.FormattingEnabled = true;
            this.MonthComboBox.Location = new System.Drawing.Point(94, 114);
            this.MonthComboBox.Name = "MonthComboBox";
            this.MonthComboBox.Size = new System.Drawing.Size(121, 21);
            this.MonthComboBox.TabIndex = 19;
            this.MonthComboBox.SelectedIndexChanged += new System.EventHandler(this.MonthComboBox_SelectedIndexChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "HH:mm";
            this.dateTimePicker1.Location = new System.Drawing.Point(6, 115);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(74, 20);
            this.dateTimePicker1.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Time";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.MondayCheckBox);
            this.groupBox1.Controls.Add(this.SundayCheckBox);
            this.groupBox1.Controls.Add(this.TuesdayCheckBox);
            this.groupBox1.Controls.Add(this.SaturdayCheckBox);
            this.groupBox1.Controls.Add(this.WednesdayCheckBox);
            this.groupBox1.Controls.Add(this.FridayCheckBox);
            this.groupBox1.Controls.Add(this.ThursdayCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(9, 152);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(255, 100);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Weeks";
            // 
            // MondayCheckBox
            // 
            this.MondayCheckBox.AutoSize = true;
            this.MondayCheckBox.Location = new System.Drawing.Point(17, 20);
            this.MondayCheckBox.Name = "MondayCheckBox";
            this.MondayCheckBox.Size = new System.Drawing.Size(64, 17);
            this.MondayCheckBox.TabIndex = 10;
            this.MondayCheckBox.Text = "Monday";
            this.MondayCheckBox.UseVisualStyleBackColor = true;
            // 
            // SundayCheckBox
            // 
            this.SundayCheckBox.AutoSize = true;
            this.SundayCheckBox.Location = new System.Drawing.Point(17, 66);
            this.SundayCheckBox.Name = "SundayCheckBox";
            this.SundayCheckBox.Size = new System.Drawing.Size(62, 17);
            this.SundayCheckBox.TabIndex = 16;
            this.SundayCheckBox.Text = "Sunday";
            this.SundayCheckBox.UseVisualStyleBackColor = true;
            // 
            // TuesdayCheckBox
            // 
            this.TuesdayCheckBox.AutoSize = true;
            this.TuesdayCheckBox.Location = new System.Drawing.Point(88, 20);
            this.TuesdayCheckBox.Name = "TuesdayCheckBox";
            this.TuesdayCheckBox.Size = new System.Drawing.Size(67, 17);
            this.TuesdayCheckBox.TabIndex = 11;
            this.TuesdayCheckBox.Text = "Tuesday";
            this.TuesdayCheckBox.UseVisualStyleBackColor = true;
            // 
            // SaturdayCheckBox
            // 
            this.SaturdayCheckBox.AutoSize = true;
            this.SaturdayCheckBox.Location = new System.Drawing.Point(162, 44);
            this.SaturdayCheckBox.Name = "SaturdayCheckBox";
            this.SaturdayCheckBox.Size = new System.Drawing.Size(68, 17);
            this.SaturdayCheckBox.TabIndex = 15;
            this.SaturdayCheckBox.Text = "Saturday";
            this.SaturdayCheckBox.UseVisualStyleBackColor = true;
            // 
            // WednesdayCheckBox
            // 
            this.WednesdayCheckBox.AutoSize = true;
            this.WednesdayCheckBox.Location = new System.Drawing.Point(162, 20);
            this.WednesdayCheckBox.Name = "WednesdayCheckBox";
            this.WednesdayCheckBox.Size = new System.Drawing.Size(83, 17);
            this.WednesdayCheckBox.TabIndex = 12;
            this.WednesdayCheckBox.Text = "Wednesday";
            this.WednesdayCheckBox.UseVisualStyleBackColor = true;
            // 
            // FridayCheckBox
            // 
            this.FridayCheckBox.AutoSize = true;
            this.FridayCheckBox.Location = new System.Drawing.Point(88, 46);
            this.FridayCheckBox.Name = "FridayCheckBox";
            this.FridayCheckBox.Size = new System.Drawing.Size(54, 17);
            this.FridayCheckBox.TabIndex = 14;
            this.FridayCheckBox.Text = "Friday";
            this.FridayCheckBox.UseVisualStyleBackColor = true;
            // 
            // ThursdayCheckBox
            // 
            this.ThursdayCheckBox.AutoSize = true;
            this.ThursdayCheckBox.Location = new System.Drawing.Point(17, 43);
            this.ThursdayCheckBox.Name = "ThursdayCheckBox";
            this.ThursdayCheckBox.Size = new System.Drawing.Size(70, 17);
            this.ThursdayCheckBox.TabIndex = 13;
            this.ThursdayCheckBox.Text = "Thursday";
            this.ThursdayCheckBox.UseVisualStyleBackColor = true;
            this.ThursdayCheckBox.CheckedChanged += new System.EventHandler(this.ThursdayCheckBox_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.OptionsTabPage);
            this.tabControl1.Location = new System.Drawing.Point(10, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(360, 339);
            this.tabControl1.TabIndex = 26;
            // 
            // AddReminderDialog
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(383, 392);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AddReminderDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.AddReminderDialog_Load);
            this.OptionsTabPage.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region accessors

        /// <summary>
        /// These accessors read the controls at call time and cache nothing, so they return
        /// whatever the user left in the form.
        /// </summary>
        public string ProgramFileName
        {
            get
            {
                return this.ProgramTextBox.Text;
            }
        }

        public string ProgramArguments
        {
            get
            {
                return this.ArgumentsTextBox.Text;
            }
        }

        /// <summary>
        /// CreateNotification copies the file name and arguments even when this is false, so this
        /// flag is kept apart from them.
        /// </summary>
        public bool ShouldLoadProgram
        {
            get
            {
                return this.LoadProgramCheckBox.Checked;
            }
        }

        /// <summary>
        /// Default sound and play-a-file are kept mutually exclusive by their CheckedChanged
        /// handlers, and both may be false.
        /// </summary>
        public bool shouldUseDefaultSound
        {
            get
            {
                return this.DefaultSoundCheckbox.Checked;
            }
        }

        public bool shouldPlaySound
        {
            get
            {
                return this.PlaySoundCheckbox.Checked;
            }
        }

        public string soundFilename
        {
            get
            {
                return this.SoundFilenameTextbox.Text;
            }
        }

        public bool shouldLoopSound
        {
            get
            {
                return this.LoopSoundCheckbox.Checked;
            }
        }

        /// <summary>
        /// Ticking the box can show a warning but does not block it, so this can be true even when
        /// no password is recorded.
        /// </summary>
        public bool IsProtected
        {
            get
            {
                return this.PasswordProtectCheckbox.Checked;
            }
        }
        /// <summary>
        /// Must be set before the form loads, because AddReminderDialog_Load calls
        /// ConfigToNotificaton, which copies this reminder into the controls.
        /// </summary>
        public Notification NotificationToSetTo
        {
            get 
            {
                return mNotification;
            }

            set
            {
                mNotification = value;
            }
        }

        /// <summary>
        /// Write-only; the value is read only when the password box is ticked.
        /// </summary>
        public OptionsData optionsData
        {
            set
            {
                mOptionsData = value;
            }
        }
    #endregion
        /// <summary>
        /// The five occurrence strings must stay in this order and spelling: ConfigToNotificaton
        /// selects them by index 0 to 4, and the handlers and CreateNotification compare the
        /// selected text.
        /// </summary>
        public AddReminderDialog()
        {
            InitializeComponent();
            
            OccurrenceComboBox.Items.Add("Daily");
            OccurrenceComboBox.Items.Add("Weekly");
            OccurrenceComboBox.Items.Add("Monthly");
            OccurrenceComboBox.Items.Add("Yearly");
            OccurrenceComboBox.Items.Add("Once");

            // Changing from no selection to index 0 already raises
            // OccurrenceComboBox_SelectedIndexChanged here, which applies the Daily layout and
            // disables the weekday boxes.
            OccurrenceComboBox.SelectedIndex = 0;

            // GetMonth matches these names by text and turns position i into month i + 1. For
            // example, "March" at index 2 gives 3.
            this.MonthComboBox.Items.Add("January");
            this.MonthComboBox.Items.Add("February");
            this.MonthComboBox.Items.Add("March");
            this.MonthComboBox.Items.Add("April");
            this.MonthComboBox.Items.Add("May");
            this.MonthComboBox.Items.Add("June");
            this.MonthComboBox.Items.Add("July");
            this.MonthComboBox.Items.Add("August");
            this.MonthComboBox.Items.Add("September");
            this.MonthComboBox.Items.Add("October");
            this.MonthComboBox.Items.Add("November");
            this.MonthComboBox.Items.Add("December");

            // The same format the occurrence handler applies; ShowUpDown stays as that handler
            // left it.
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "hh:mm tt";
            dateTimePicker1.Width = TIME_WIDTH;

            // The month and day controls stay hidden until Monthly or Yearly is chosen.
            DayLabel.Visible = false;
            MonthLabel.Visible = false;
            MonthComboBox.Visible = false;
            DayComboBox.Visible = false;
        }

        /// <summary>
        /// Copies the stored reminder into the controls and does nothing when none is set. It
        /// relies on AddReminderDialog_Load having reset everything first, because it only ticks
        /// and fills; it never clears controls that the reminder does not use.
        /// </summary>
        public void ConfigToNotificaton()
        {
            if (mNotification != null)
            {
                Notification.Occurrence occurenceType = mNotification.GetOccurrenceType();
                switch (occurenceType)
                {
                    case Notification.Occurrence.Daily:
                        // Daily is already index 0 after Load, so this raises no change event and
                        // the Daily layout stays.
                        OccurrenceComboBox.SelectedIndex = 0;
                        break;
                    case Notification.Occurrence.Weekly:
                        // The index change runs the occurrence handler, which enables the weekday
                        // boxes before the loop ticks them. A weekday listed twice ticks the same
                        // box again.
                        OccurrenceComboBox.SelectedIndex = 1;
                        foreach (DayOfWeek day in mNotification.weeks)
                        {
                            switch(day)
                            {
                                case DayOfWeek.Sunday:
                                    SundayCheckBox.Checked = true;
                                    break;
                                case DayOfWeek.Monday:
                                    MondayCheckBox.Checked = true;
                                    break;
                                case DayOfWeek.Tuesday:
                                    TuesdayCheckBox.Checked = true;
                                    break;
                                case DayOfWeek.Wednesday:
                                    WednesdayCheckBox.Checked = true;
                                    break;
                                case DayOfWeek.Thursday:
                                    ThursdayCheckBox.Checked = true;
                                    break;
                                case DayOfWeek.Friday:
                                    FridayCheckBox.Checked = true;
                                    break;
                                case DayOfWeek.Saturday:
                                    SaturdayCheckBox.Checked = true;
                                    break;
                            }
                        }
                        break;
                    case Notification.Occurrence.Monthly:
                        // Selecting Monthly rebuilds DayComboBox as "1" to "31" plus "Last Day" at
                        // index 31. Day d maps to index d - 1 (day 15 gives index 14). A stored
                        // value of 0 or less, such as the -1 GetMonthDay returns for "Last Day",
                        // maps to that final item.
                        OccurrenceComboBox.SelectedIndex = 2;
                        if (mNotification.dayofTheMonth > 0)
                        {
                            DayComboBox.SelectedIndex = mNotification.dayofTheMonth - 1;
                        }
                        else
                        {
                            DayComboBox.SelectedIndex = DayComboBox.Items.Count - 1;
                        }
                        break;
                    case Notification.Occurrence.Yearly:
                        // Switching to Yearly first selects January and fills 31 days; the month
                        // and day below then replace those defaults.
                        OccurrenceComboBox.SelectedIndex = 3;
                            // Setting the month raises MonthComboBox_SelectedIndexChanged, which
                            // rebuilds DayComboBox for that month and selects day 1. The day is
                            // set afterwards so that rebuild does not overwrite it. For example,
                            // month 2 and day 29 give month index 1 and day index 28.
                            MonthComboBox.SelectedIndex = mNotification.month - 1;
                            DayComboBox.SelectedIndex = mNotification.dayofTheMonth - 1;
                        break;
                    case Notification.Occurrence.Once:
                        OccurrenceComboBox.SelectedIndex = 4;
                        // The time part is zero because only the day, month and year of this
                        // picker are read back by GetOnceDate's caller.
                        DateDateTimePicker.Value = new DateTime(mNotification.year, mNotification.month, mNotification.dayofTheMonth, 0, 0, 0);
                        break;
                }
                // Name and sound settings are copied for every occurrence type.
                this.TaskNameTextBox.Text = mNotification.taskName;
                // Load leaves Default ticked. A reminder with Default false and Play true is
                // restored in two steps: unticking Default re-enables PlaySoundCheckbox, then
                // ticking Play enables the file box, the browse button and the loop box.
                this.DefaultSoundCheckbox.Checked = mNotification.shouldPlayDefaultSound;
                this.PlaySoundCheckbox.Checked = mNotification.shouldPlaySound;
                this.SoundFilenameTextbox.Text = mNotification.soundFilePath;
                // Loop is assigned after Play because unticking Play clears Loop; in this order
                // the stored loop flag survives when a sound file is used.
                this.LoopSoundCheckbox.Checked = mNotification.shouldLoopSound;
                // Ticking this raises PasswordProtectCheckbox_CheckedChanged, which warns when
                // mOptionsData records no password length.
                this.PasswordProtectCheckbox.Checked = mNotification.isProtected;

                // Only the hour and minute matter here; today's date is used just to build a
                // DateTime, whose constructor needs an hour of 0 to 23 and a minute of 0 to 59.
                dateTimePicker1.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                    mNotification.hour, mNotification.minute, 0);
                // The program box and its browse button stay disabled here even when a program is
                // loaded. Checking LoadProgramCheckBox enables them through
                // LoadProgramCheckBox_CheckedChanged.
                if (mNotification.shouldLoadFile)
                {
                    ProgramTextBox.Text = mNotification.programFileName;
                    LoadProgramCheckBox.Checked = true;
                    ArgumentsTextBox.Enabled = true;
                    ArgumentsTextBox.Text = mNotification.programArguments;
                }

                // At most one shutdown box ends up ticked. Any other value, None included, leaves
                // all three clear as Load set them.
                if (mNotification.shutDownType == Notification.ShutdownType.Logoff)
                {
                    LogoffCheckbox.Checked = true;
                }
                else if (mNotification.shutDownType == Notification.ShutdownType.Shutdown)
                {
                    ShutdownCheckbox.Checked = true;
                }
                else if (mNotification.shutDownType == Notification.ShutdownType.Reboot)
                {
                    RebootCheckbox.Checked = true;
                }
            }
        }


        /// <summary>
        /// Resets the schedule area to a common base: time picker only, month, day and date hidden,
        /// weekday boxes disabled and the label reading "Month". It then shows what the selected
        /// occurrence needs. Weekday ticks are disabled but not cleared, so they survive switching
        /// away and back. The day list is rebuilt on every Monthly or Yearly selection, so a chosen
        /// day does not survive.
        /// </summary>
        private void OccurrenceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared here and set again by every branch below; all five set it to true, so the
            // time is edited with spin buttons instead of a drop-down calendar.
            dateTimePicker1.ShowUpDown = false;
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            DayLabel.Visible = false;
            MonthLabel.Visible = false;
            MonthComboBox.Visible = false;
            DayComboBox.Visible = false;
            DateDateTimePicker.Visible = false;
            MonthLabel.Text = "Month";
            this.EnableWeekCheckBoxes(false);
            if ((string)OccurrenceComboBox.SelectedItem == "Daily")
            {
                dateTimePicker1.CustomFormat = "hh:mm tt";
                dateTimePicker1.Width = TIME_WIDTH;
                dateTimePicker1.ShowUpDown = true;
            }
            else if ((string)OccurrenceComboBox.SelectedItem == "Weekly")
            {
                dateTimePicker1.CustomFormat = "hh:mm tt";
                dateTimePicker1.ShowUpDown = true;
                dateTimePicker1.Width = TIME_WIDTH;
               this.EnableWeekCheckBoxes(true);
            }
            else if ((string)OccurrenceComboBox.SelectedItem == "Monthly")
            {
                dateTimePicker1.CustomFormat = "hh:mm tt";
                dateTimePicker1.ShowUpDown = true;
                dateTimePicker1.Width = TIME_WIDTH;
                // The day label takes the month label's row, so it sits above the day list.
                DayLabel.Location = new Point(MONTH_DAY_COMBO_BOX_X,  MonthLabel.Location.Y);
                DayComboBox.Location = new Point(MONTH_DAY_COMBO_BOX_X,  DayComboBox.Location.Y);
                DayComboBox.Visible = true;
                DayLabel.Visible = true;
                DayComboBox.Items.Clear();
                // Builds "1" to "31" whatever the month, since a monthly reminder has no month;
                // "Last Day" follows as the 32nd item, index 31.
                for (int i = 1; i < 32; i++)
                {
                    DayComboBox.Items.Add(i.ToString());
                }
                DayComboBox.Items.Add("Last Day");
                DayComboBox.SelectedIndex = 0;
            }
            else if ((string)OccurrenceComboBox.SelectedItem == "Yearly")
            {
                dateTimePicker1.CustomFormat = "hh:mm tt";
                dateTimePicker1.Width = TIME_WIDTH;
                dateTimePicker1.ShowUpDown = true;
                DayLabel.Location = new Point(YEARLY_DAY_COMBO_BOX_X, MonthLabel.Location.Y);
                DayComboBox.Location = new Point(YEARLY_DAY_COMBO_BOX_X, DayComboBox.Location.Y);
                DayComboBox.Visible = true;
                DayLabel.Visible = true;
                MonthLabel.Visible = true;
                MonthComboBox.Visible = true;
                // This raises MonthComboBox_SelectedIndexChanged, which fills DayComboBox for January,
                // but only if the index actually changes. The list is then rebuilt here with 31
                // days either way, replacing the month-sized list until the month is changed
                // again.
                MonthComboBox.SelectedIndex = 0;
                DayComboBox.Items.Clear();
                for (int i = 1; i < 32; i++)
                {
                    DayComboBox.Items.Add(i.ToString());
                }
                DayComboBox.SelectedIndex = 0;

            }
            else if ((string)OccurrenceComboBox.SelectedItem == "Once")
            {
                // Once reuses MonthLabel as the caption of DateDateTimePicker, which sits at x 94
                // where the month list would be. The next change of occurrence sets the text back
                // to "Month".
                dateTimePicker1.CustomFormat = "hh:mm tt";
                dateTimePicker1.Width = TIME_WIDTH;
                dateTimePicker1.ShowUpDown = true;
                DateDateTimePicker.Visible = true;
                MonthLabel.Visible = true;
                MonthLabel.Text = "Date";
            }
        }

        /// <summary>
        /// Returns the picker's whole value, time included; CreateNotification takes only its Day,
        /// Month and Year.
        /// </summary>
        public DateTime GetOnceDate()
        {
            return DateDateTimePicker.Value;
        }

        public string GetTaskName()
        {
            return TaskNameTextBox.Text;
        }

        /// <summary>
        /// The constructor selects index 0 and the list is drop-down only, so this is one of the
        /// five strings added there.
        /// </summary>
        public string GetOccurenceType()
        {
            return (string)OccurrenceComboBox.SelectedItem;
        }
        /// <summary>
        /// Appends the ticked days in Sunday-to-Saturday order without clearing the list first, so
        /// callers pass an empty list. Ticked boxes count even while disabled. For example, Monday
        /// and Friday ticked give [Monday, Friday].
        /// </summary>
        public void GetEnteredWeeks(ref List<DayOfWeek> rtnWeeks)
        {
            if (SundayCheckBox.Checked)
            {
                rtnWeeks.Add(DayOfWeek.Sunday);
            }
            if (MondayCheckBox.Checked)
            {
                rtnWeeks.Add(DayOfWeek.Monday);
            }
            if (TuesdayCheckBox.Checked)
            {
                rtnWeeks.Add(DayOfWeek.Tuesday);
            }
            if (WednesdayCheckBox.Checked)
            {
                rtnWeeks.Add(DayOfWeek.Wednesday);
            }
            if (ThursdayCheckBox.Checked)
            {
                rtnWeeks.Add(DayOfWeek.Thursday);
            }
            if (FridayCheckBox.Checked)
            {
                rtnWeeks.Add(DayOfWeek.Friday);
            }
            if (SaturdayCheckBox.Checked)
            {
                rtnWeeks.Add(DayOfWeek.Saturday);
            }
        }


        /// <summary>
        /// CreateNotification uses only Hour (0 to 23), Minute and the AM/PM designator of this
        /// value.
        /// </summary>
        public DateTime GetEnteredDate()
        {
            return dateTimePicker1.Value;
        }

            /// <summary>
            /// Runs when the form is shown and puts every control into a known state before
            /// ConfigToNotificaton applies a stored reminder, so a reused dialog starts blank.
            /// Ticking DefaultSound raises its handler, which disables the custom-sound controls.
            /// The program fields are disabled directly because the box starts unticked, and
            /// unticking it again raises no event.
            /// </summary>
            protected virtual void AddReminderDialog_Load(object sender, EventArgs e)
            {
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                RebootCheckbox.Checked = false;
                ShutdownCheckbox.Checked = false;
                LogoffCheckbox.Checked = false;
                this.ProgramTextBox.Enabled = false;
                this.ProgramTextBox.Text = "";
                this.ProgramFileNameButton.Enabled = false;
                this.LoadProgramCheckBox.Checked = false;
                this.ArgumentsTextBox.Enabled = false;
                this.PasswordProtectCheckbox.Checked = false;
                this.DefaultSoundCheckbox.Checked = true;
                this.TaskNameTextBox.Text = "";
                // If another occurrence was selected, this raises the occurrence handler and
                // restores the Daily layout; otherwise the constructor already did.
                this.OccurrenceComboBox.SelectedIndex = 0;
                // Selecting January runs MonthComboBox_SelectedIndexChanged, which fills DayComboBox,
                // even while the month controls are hidden.
                this.MonthComboBox.SelectedIndex = 0;
                this.SoundFilenameTextbox.Text = "";
                // Both pickers start at the current moment, so a new reminder defaults to now;
                // ConfigToNotificaton overwrites them when editing.
                dateTimePicker1.Value = DateTime.Now;
                DateDateTimePicker.Value = DateTime.Now;

                
                this.EnableWeekCheckBoxes(false);
                // Ticks must be cleared before ConfigToNotificaton sets the stored days; otherwise
                // days from an earlier use of the dialog would remain.
                this.SetWeekBoxesCheckedState(false);
                this.ConfigToNotificaton();
                // Always opens on the Reminder tab, whichever tab was shown last.
                this.tabControl1.SelectedIndex = 0;
            }

            /// <summary>
            /// Builds the reminder that the dialog's controls describe. Form1's Add Reminder and
            /// the Manage Reminders dialog's Edit both take their reminder from here.
            /// </summary>
            public Notification CreateNotification()
            {
                // Hour is 0 to 23 and the AM flag comes from the "tt" designator. For 15:30 the
                // Create calls get hour 15, minute 30 and false.
                DateTime enteredDate = GetEnteredDate();

                Notification temp = new Notification();
                // Shutdown type and protection are set before the occurrence's Create call;
                // program and sound options are set after it.
                temp.shutDownType = GetShutdownType();
                temp.isProtected = IsProtected;

                // An occurrence text other than these five would create no schedule; after the
                // constructor the selection is always one of them.
                if (GetOccurenceType() == "Daily")
                {
                    temp.CreateDailyNotification(GetTaskName(), enteredDate.Hour, enteredDate.Minute, enteredDate.ToString("tt") == "AM");
                }
                else if (GetOccurenceType() == "Weekly")
                {
                    List<DayOfWeek> weeks = new List<DayOfWeek>();
                    GetEnteredWeeks(ref weeks);

                    temp.CreateWeeklyNotification(GetTaskName(), enteredDate.Hour, enteredDate.Minute, enteredDate.ToString("tt") == "AM", ref weeks);
                }
                else if (GetOccurenceType() == "Monthly")
                {
                    // GetMonthDay gives 1 to 31, or -1 for "Last Day".
                    temp.CreateMonthlyNotification(GetTaskName(), enteredDate.Hour, enteredDate.Minute, enteredDate.ToString("tt") == "AM", GetMonthDay());

                }
                else if (GetOccurenceType() == "Yearly")
                {
                    // GetMonth gives 1 to 12 from the month list, and GetMonthDay gives the day
                    // within it.
                    temp.CreateYearlyNotification(GetTaskName(), enteredDate.Hour, enteredDate.Minute, enteredDate.ToString("tt") == "AM", GetMonthDay(), GetMonth());
                }
                else if (GetOccurenceType() == "Once")
                {
                    // The date comes from DateDateTimePicker and the time from dateTimePicker1;
                    // they are combined here.
                    temp.CreateOnceNotification(GetTaskName(), enteredDate.Hour, enteredDate.Minute, enteredDate.ToString("tt") == "AM", GetOnceDate().Day, GetOnceDate().Month, GetOnceDate().Year);
                }

                temp.programFileName = ProgramFileName;
                temp.shouldLoadFile = ShouldLoadProgram;
                temp.programArguments = ProgramArguments;
                temp.SetSoundOptions(shouldPlaySound, shouldUseDefaultSound, soundFilename, shouldLoopSound);

                return temp;
            }

            /// <summary>
            /// Changes only whether the boxes are enabled; their ticks are left alone (see
            /// SetWeekBoxesCheckedState).
            /// </summary>
            private void EnableWeekCheckBoxes(bool bValue)
            {
                MondayCheckBox.Enabled = bValue;
                TuesdayCheckBox.Enabled = bValue;
                WednesdayCheckBox.Enabled = bValue;
                ThursdayCheckBox.Enabled = bValue;
                FridayCheckBox.Enabled = bValue;
                SaturdayCheckBox.Enabled = bValue;
                SundayCheckBox.Enabled = bValue;
            }

            private void ThursdayCheckBox_CheckedChanged(object sender, EventArgs e)
            {

            }

            private void label3_Click(object sender, EventArgs e)
            {

            }

            /// <summary>
            /// Handles MonthComboBox. It rebuilds the day list to the length of the selected month
            /// and always reselects day 1. A yearly reminder keeps no year, so the length is that
            /// of a leap year (2000) and February lists its 29th day.
            /// </summary>
            private void MonthComboBox_SelectedIndexChanged(object sender, EventArgs e)
            {
                DayComboBox.Items.Clear();
                int daysInMonth = CalendarMonth.GetDaysInMonth(GetMonth(), 2000);
                for (int i = 1; i < daysInMonth + 1; i++)
                {
                    DayComboBox.Items.Add(i.ToString());
                }
                DayComboBox.SelectedIndex = 0;
            }

            /// <summary>
            /// Maps the selected name to 1 to 12 by comparing text, and returns -1 when nothing is
            /// selected or the text matches no name. For example, "March" gives 3.
            /// </summary>
            public int GetMonth()
            {
                if ((string)MonthComboBox.SelectedItem == "January")
                {
                    return 1;
                }
                else if ((string)MonthComboBox.SelectedItem == "February")
                {
                    return 2;
                }
                else if ((string)MonthComboBox.SelectedItem == "March")
                {
                    return 3;
                }
                else if ((string)MonthComboBox.SelectedItem == "April")
                {
                    return 4;
                }
                else if ((string)MonthComboBox.SelectedItem == "May")
                {
                    return 5;
                }
                else if ((string)MonthComboBox.SelectedItem == "June")
                {
                    return 6;
                }
                else if ((string)MonthComboBox.SelectedItem == "July")
                {
                    return 7;
                }
                else if ((string)MonthComboBox.SelectedItem == "August")
                {
                    return 8;
                }
                else if ((string)MonthComboBox.SelectedItem == "September")
                {
                    return 9;
                }
                else if ((string)MonthComboBox.SelectedItem == "October")
                {
                    return 10;
                }
                else if ((string)MonthComboBox.SelectedItem == "November")
                {
                    return 11;
                }
                else if ((string)MonthComboBox.SelectedItem == "December")
                {
                    return 12;
                }
                else
                {
                    return -1;
                }
            }

            /// <summary>
            /// Reads the day list as text: "Last Day" gives -1 and any other item its number, so
            /// "29" gives 29.
            /// </summary>
            public int GetMonthDay()
            {
                if ((string)DayComboBox.SelectedItem=="Last Day")
                {
                    return -1;
                }
                return int.Parse((string)DayComboBox.SelectedItem);
            }

            private void ProgramTextBox_TextChanged(object sender, EventArgs e)
            {

            }

            private void label4_Click(object sender, EventArgs e)
            {

            }

            /// <summary>
            /// Keeps the program path, browse button and arguments enabled exactly while the box is
            /// ticked; their text is kept while they are disabled.
            /// </summary>
            private void LoadProgramCheckBox_CheckedChanged(object sender, EventArgs e)
            {
                if(LoadProgramCheckBox.Checked)
                {
                    ProgramTextBox.Enabled = true;
                    ProgramFileNameButton.Enabled = true;
                    ArgumentsTextBox.Enabled = true;
                }
                else
                {
                    ProgramTextBox.Enabled = false;
                    ProgramFileNameButton.Enabled = false;
                    ArgumentsTextBox.Enabled = false;
                }
            }

            /// <summary>
            /// Sets only the ticks; enabled state is handled by EnableWeekCheckBoxes.
            /// </summary>
            private void SetWeekBoxesCheckedState(bool value)
            {
                this.SundayCheckBox.Checked = value;
                this.MondayCheckBox.Checked = value;
                this.TuesdayCheckBox.Checked = value;
                this.WednesdayCheckBox.Checked = value;
                this.ThursdayCheckBox.Checked = value;
                this.FridayCheckBox.Checked = value;
                this.SaturdayCheckBox.Checked = value;
            }

            /// <summary>
            /// Lets the user pick any file, and cancelling leaves the current path unchanged.
            /// RestoreDirectory puts the working directory back after the dialog closes. The dialog
            /// is disposed once its file name is read.
            /// </summary>
            private void ProgramFileNameButton_Click(object sender, EventArgs e)
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Title = "Open";
                openFileDialog1.Filter = "All Files (*.*)|*.*";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.ProgramTextBox.Text = openFileDialog1.FileName;
                }
                openFileDialog1.Dispose();
            }


            /// <summary>
            /// The three shutdown boxes act like radio buttons that can also all be clear: ticking
            /// one unticks the other two. Those unticks raise the other handlers, but each acts
            /// only on a ticked box, so nothing cascades.
            /// </summary>
            private void ShutdownCheckbox_CheckedChanged(object sender, EventArgs e)
            {
                if (ShutdownCheckbox.Checked)
                {
                    LogoffCheckbox.Checked = false;
                    RebootCheckbox.Checked = false;
                }
            }

            private void RebootCheckbox_CheckedChanged(object sender, EventArgs e)
            {
                if (RebootCheckbox.Checked)
                {
                    ShutdownCheckbox.Checked = false;
                    LogoffCheckbox.Checked = false;
                }
            }

            private void LogoffCheckbox_CheckedChanged(object sender, EventArgs e)
            {
                if (LogoffCheckbox.Checked)
                {
                    ShutdownCheckbox.Checked = false;
                    RebootCheckbox.Checked = false;
                }
            }

            /// <summary>
            /// The handlers above leave at most one box ticked, so the order of these tests does
            /// not change the result; no box ticked gives None.
            /// </summary>
            public Notification.ShutdownType GetShutdownType()
            { 
                if (LogoffCheckbox.Checked)
                {
                    return Notification.ShutdownType.Logoff;
                }
                else if (ShutdownCheckbox.Checked)
                {
                    return Notification.ShutdownType.Shutdown;
                }
                else if(RebootCheckbox.Checked)
                {
                    return Notification.ShutdownType.Reboot;
                }
                else
                {
                    return Notification.ShutdownType.None;
                }
            }

            private void groupBox2_Enter(object sender, EventArgs e)
            {

            }

            private void OptionsTabPage_Click(object sender, EventArgs e)
            {

            }

            private void PasswordProtectCheckbox_CheckedChanged(object sender, EventArgs e)
            {
                // Warns only when the box is ticked, not unticked, and the box stays ticked after
                // the warning.
                if (mOptionsData.mPasswordLength <= 0 && this.PasswordProtectCheckbox.Checked)
                {
                    MessageBox.Show("No Password set. Please set one for this to take effect.", "Password Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            /// <summary>
            /// Default sound and a chosen sound file exclude each other. Unchecking
            /// PlaySoundCheckbox here runs PlaySoundCheckbox_CheckedChanged, which disables the file
            /// and loop controls. Unchecking the default only re-enables PlaySoundCheckbox; the
            /// file controls wait until that box is checked.
            /// </summary>
            private void DefaultSoundCheckbox_CheckedChanged(object sender, EventArgs e)
            {
                if (DefaultSoundCheckbox.Checked)
                {
                    SoundFilenameTextbox.Enabled = false;
                    OpenSoundButton.Enabled = false;
                    PlaySoundCheckbox.Enabled = false;
                    PlaySoundCheckbox.Checked = false;
                    LoopSoundCheckbox.Enabled = false;
                    LoopSoundCheckbox.Checked = false;
                }
                else
                {
                    if (!DefaultSoundCheckbox.Checked)
                    {
                        PlaySoundCheckbox.Enabled = true;
                    }
                }

            }

            /// <summary>
            /// Ticking enables the file box, browse button and loop box and unticks Default.
            /// Default's handler then runs its unticked branch, which only re-enables this box.
            /// Unticking disables those controls and clears Loop but keeps the file name text.
            /// </summary>
            private void PlaySoundCheckbox_CheckedChanged(object sender, EventArgs e)
            {
                if (PlaySoundCheckbox.Checked)
                {
                    SoundFilenameTextbox.Enabled = true;
                    OpenSoundButton.Enabled = true;
                    DefaultSoundCheckbox.Checked = false;
                    LoopSoundCheckbox.Enabled = true;
                }
                else
                {
                    if (!PlaySoundCheckbox.Checked)
                    {
                        SoundFilenameTextbox.Enabled = false;
                        OpenSoundButton.Enabled = false;
                        LoopSoundCheckbox.Enabled = false;
                        LoopSoundCheckbox.Checked = false;
                    }
                }
            }

            /// <summary>
            /// Same pattern as ProgramFileNameButton_Click, but the filter shows only names
            /// matching *.wav*.
            /// </summary>
            private void OpenSoundButton_Click(object sender, EventArgs e)
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Title = "Open";
                openFileDialog1.Filter = "wav (*.wav*)|*.wav*";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.SoundFilenameTextbox.Text = openFileDialog1.FileName;
                }
                openFileDialog1.Dispose();
            }

            /// <summary>
            /// The dialog closes with OK only when a name is entered and, for Weekly, at least one
            /// day is ticked. Otherwise a message is shown, and the form stays open because this
            /// button has no DialogResult of its own. Cancel closes through button2's DialogResult
            /// without any check.
            /// </summary>
            private void button1_Click(object sender, EventArgs e)
            {
                if (this.GetTaskName().Length == 0)
                {
                    MessageBox.Show("Notification name not entered", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                }
                else
                {
                    if (GetOccurenceType() == "Weekly")
                    {
                        List<DayOfWeek> weeks = new List<DayOfWeek>();
                        GetEnteredWeeks(ref weeks);
                        if (weeks.Count==0)
                        {
                            MessageBox.Show("No weeks were selected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // Assigning DialogResult ends a ShowDialog call with OK.
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
    }
}
