namespace Scheduler
{
    partial class OptionsDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.AlertsTabPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TimeoutCheckbox = new System.Windows.Forms.CheckBox();
            this.TimeoutNumeric = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.SlideInCheckbox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.PopupComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.PlaySoundCheckbox = new System.Windows.Forms.CheckBox();
            this.LoopSoundCheckbox = new System.Windows.Forms.CheckBox();
            this.SoundFilenameTextbox = new System.Windows.Forms.TextBox();
            this.OpenSoundButton = new System.Windows.Forms.Button();
            this.RunAtStartupCheckbox = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.AlertColorListBox = new System.Windows.Forms.ListBox();
            this.AlertColorButton = new System.Windows.Forms.Button();
            this.AlertColorPanel = new System.Windows.Forms.Panel();
            this.StylesTabPage = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.StyleComboBox = new System.Windows.Forms.ComboBox();
            this.StyleColorListBox = new System.Windows.Forms.ListBox();
            this.StyleColorButton = new System.Windows.Forms.Button();
            this.StyleColorPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.BackgroundOpacityTrackBar = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.CalendarOpacityTrackBar = new System.Windows.Forms.TrackBar();
            this.PasswordTabPage = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.PasswordTextbox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ConfirmPasswordTextbox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelBut = new System.Windows.Forms.Button();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.mColorDialog = new System.Windows.Forms.ColorDialog();
            this.tabControl1.SuspendLayout();
            this.AlertsTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutNumeric)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.StylesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackgroundOpacityTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalendarOpacityTrackBar)).BeginInit();
            this.PasswordTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.AlertsTabPage);
            this.tabControl1.Controls.Add(this.StylesTabPage);
            this.tabControl1.Controls.Add(this.PasswordTabPage);
            this.tabControl1.Location = new System.Drawing.Point(10, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(376, 340);
            this.tabControl1.TabIndex = 0;
            // 
            // AlertsTabPage
            // 
            this.AlertsTabPage.Controls.Add(this.groupBox1);
            this.AlertsTabPage.Controls.Add(this.groupBox2);
            this.AlertsTabPage.Controls.Add(this.RunAtStartupCheckbox);
            this.AlertsTabPage.Controls.Add(this.groupBox3);
            this.AlertsTabPage.Location = new System.Drawing.Point(4, 22);
            this.AlertsTabPage.Name = "AlertsTabPage";
            this.AlertsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.AlertsTabPage.Size = new System.Drawing.Size(368, 314);
            this.AlertsTabPage.TabIndex = 0;
            this.AlertsTabPage.Text = "Alerts";
            this.AlertsTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TimeoutCheckbox);
            this.groupBox1.Controls.Add(this.TimeoutNumeric);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.SlideInCheckbox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.PopupComboBox);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Alert Window";
            // 
            // TimeoutCheckbox
            // 
            this.TimeoutCheckbox.AutoSize = true;
            this.TimeoutCheckbox.Location = new System.Drawing.Point(9, 20);
            this.TimeoutCheckbox.Name = "TimeoutCheckbox";
            this.TimeoutCheckbox.Size = new System.Drawing.Size(104, 17);
            this.TimeoutCheckbox.TabIndex = 0;
            this.TimeoutCheckbox.Text = "Close alert after";
            this.TimeoutCheckbox.UseVisualStyleBackColor = true;
            this.TimeoutCheckbox.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // TimeoutNumeric
            // 
            this.TimeoutNumeric.Enabled = false;
            this.TimeoutNumeric.Location = new System.Drawing.Point(130, 18);
            this.TimeoutNumeric.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.TimeoutNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TimeoutNumeric.Name = "TimeoutNumeric";
            this.TimeoutNumeric.Size = new System.Drawing.Size(60, 20);
            this.TimeoutNumeric.TabIndex = 1;
            this.TimeoutNumeric.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(196, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "seconds";
            // 
            // SlideInCheckbox
            // 
            this.SlideInCheckbox.AutoSize = true;
            this.SlideInCheckbox.Location = new System.Drawing.Point(9, 45);
            this.SlideInCheckbox.Name = "SlideInCheckbox";
            this.SlideInCheckbox.Size = new System.Drawing.Size(60, 17);
            this.SlideInCheckbox.TabIndex = 3;
            this.SlideInCheckbox.Text = "Slide in";
            this.SlideInCheckbox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Show at";
            // 
            // PopupComboBox
            // 
            this.PopupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PopupComboBox.FormattingEnabled = true;
            this.PopupComboBox.Location = new System.Drawing.Point(130, 70);
            this.PopupComboBox.Name = "PopupComboBox";
            this.PopupComboBox.Size = new System.Drawing.Size(120, 21);
            this.PopupComboBox.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.PlaySoundCheckbox);
            this.groupBox2.Controls.Add(this.LoopSoundCheckbox);
            this.groupBox2.Controls.Add(this.SoundFilenameTextbox);
            this.groupBox2.Controls.Add(this.OpenSoundButton);
            this.groupBox2.Location = new System.Drawing.Point(6, 112);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(354, 75);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sound";
            // 
            // PlaySoundCheckbox
            // 
            this.PlaySoundCheckbox.AutoSize = true;
            this.PlaySoundCheckbox.Location = new System.Drawing.Point(9, 20);
            this.PlaySoundCheckbox.Name = "PlaySoundCheckbox";
            this.PlaySoundCheckbox.Size = new System.Drawing.Size(80, 17);
            this.PlaySoundCheckbox.TabIndex = 0;
            this.PlaySoundCheckbox.Text = "Play sound";
            this.PlaySoundCheckbox.UseVisualStyleBackColor = true;
            this.PlaySoundCheckbox.CheckedChanged += new System.EventHandler(this.Checkbox_CheckedChanged);
            // 
            // LoopSoundCheckbox
            // 
            this.LoopSoundCheckbox.AutoSize = true;
            this.LoopSoundCheckbox.Enabled = false;
            this.LoopSoundCheckbox.Location = new System.Drawing.Point(130, 20);
            this.LoopSoundCheckbox.Name = "LoopSoundCheckbox";
            this.LoopSoundCheckbox.Size = new System.Drawing.Size(84, 17);
            this.LoopSoundCheckbox.TabIndex = 1;
            this.LoopSoundCheckbox.Text = "Loop sound";
            this.LoopSoundCheckbox.UseVisualStyleBackColor = true;
            // 
            // SoundFilenameTextbox
            // 
            this.SoundFilenameTextbox.Enabled = false;
            this.SoundFilenameTextbox.Location = new System.Drawing.Point(9, 45);
            this.SoundFilenameTextbox.Name = "SoundFilenameTextbox";
            this.SoundFilenameTextbox.Size = new System.Drawing.Size(300, 20);
            this.SoundFilenameTextbox.TabIndex = 2;
            // 
            // OpenSoundButton
            // 
            this.OpenSoundButton.Enabled = false;
            this.OpenSoundButton.Location = new System.Drawing.Point(315, 43);
            this.OpenSoundButton.Name = "OpenSoundButton";
            this.OpenSoundButton.Size = new System.Drawing.Size(30, 23);
            this.OpenSoundButton.TabIndex = 3;
            this.OpenSoundButton.Text = "...";
            this.OpenSoundButton.UseVisualStyleBackColor = true;
            this.OpenSoundButton.Click += new System.EventHandler(this.OpenSoundButton_Click);
            // 
            // RunAtStartupCheckbox
            // 
            this.RunAtStartupCheckbox.AutoSize = true;
            this.RunAtStartupCheckbox.Location = new System.Drawing.Point(15, 194);
            this.RunAtStartupCheckbox.Name = "RunAtStartupCheckbox";
            this.RunAtStartupCheckbox.Size = new System.Drawing.Size(180, 17);
            this.RunAtStartupCheckbox.TabIndex = 2;
            this.RunAtStartupCheckbox.Text = "Start when the computer starts";
            this.RunAtStartupCheckbox.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.AlertColorListBox);
            this.groupBox3.Controls.Add(this.AlertColorButton);
            this.groupBox3.Controls.Add(this.AlertColorPanel);
            this.groupBox3.Location = new System.Drawing.Point(6, 216);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(354, 92);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Colors";
            // 
            // AlertColorListBox
            // 
            this.AlertColorListBox.FormattingEnabled = true;
            this.AlertColorListBox.Location = new System.Drawing.Point(9, 19);
            this.AlertColorListBox.Name = "AlertColorListBox";
            this.AlertColorListBox.Size = new System.Drawing.Size(250, 69);
            this.AlertColorListBox.TabIndex = 0;
            this.AlertColorListBox.SelectedIndexChanged += new System.EventHandler(this.ColorListBox_SelectedIndexChanged);
            this.AlertColorListBox.DoubleClick += new System.EventHandler(this.ColorButton_Click);
            // 
            // AlertColorButton
            // 
            this.AlertColorButton.Location = new System.Drawing.Point(265, 19);
            this.AlertColorButton.Name = "AlertColorButton";
            this.AlertColorButton.Size = new System.Drawing.Size(80, 23);
            this.AlertColorButton.TabIndex = 1;
            this.AlertColorButton.Text = "Color...";
            this.AlertColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // AlertColorPanel
            // 
            this.AlertColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AlertColorPanel.Location = new System.Drawing.Point(265, 48);
            this.AlertColorPanel.Name = "AlertColorPanel";
            this.AlertColorPanel.Size = new System.Drawing.Size(80, 23);
            this.AlertColorPanel.TabIndex = 2;
            // 
            // StylesTabPage
            // 
            this.StylesTabPage.Controls.Add(this.label3);
            this.StylesTabPage.Controls.Add(this.StyleComboBox);
            this.StylesTabPage.Controls.Add(this.StyleColorListBox);
            this.StylesTabPage.Controls.Add(this.StyleColorButton);
            this.StylesTabPage.Controls.Add(this.StyleColorPanel);
            this.StylesTabPage.Controls.Add(this.label4);
            this.StylesTabPage.Controls.Add(this.BackgroundOpacityTrackBar);
            this.StylesTabPage.Controls.Add(this.label5);
            this.StylesTabPage.Controls.Add(this.CalendarOpacityTrackBar);
            this.StylesTabPage.Location = new System.Drawing.Point(4, 22);
            this.StylesTabPage.Name = "StylesTabPage";
            this.StylesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.StylesTabPage.Size = new System.Drawing.Size(368, 314);
            this.StylesTabPage.TabIndex = 1;
            this.StylesTabPage.Text = "Draw Styles";
            this.StylesTabPage.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Style";
            // 
            // StyleComboBox
            // 
            this.StyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StyleComboBox.FormattingEnabled = true;
            this.StyleComboBox.Location = new System.Drawing.Point(60, 9);
            this.StyleComboBox.Name = "StyleComboBox";
            this.StyleComboBox.Size = new System.Drawing.Size(150, 21);
            this.StyleComboBox.TabIndex = 1;
            this.StyleComboBox.SelectedIndexChanged += new System.EventHandler(this.StyleComboBox_SelectedIndexChanged);
            // 
            // StyleColorListBox
            // 
            this.StyleColorListBox.FormattingEnabled = true;
            this.StyleColorListBox.Location = new System.Drawing.Point(9, 40);
            this.StyleColorListBox.Name = "StyleColorListBox";
            this.StyleColorListBox.Size = new System.Drawing.Size(250, 134);
            this.StyleColorListBox.TabIndex = 2;
            this.StyleColorListBox.SelectedIndexChanged += new System.EventHandler(this.ColorListBox_SelectedIndexChanged);
            this.StyleColorListBox.DoubleClick += new System.EventHandler(this.ColorButton_Click);
            // 
            // StyleColorButton
            // 
            this.StyleColorButton.Location = new System.Drawing.Point(265, 40);
            this.StyleColorButton.Name = "StyleColorButton";
            this.StyleColorButton.Size = new System.Drawing.Size(80, 23);
            this.StyleColorButton.TabIndex = 3;
            this.StyleColorButton.Text = "Color...";
            this.StyleColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // StyleColorPanel
            // 
            this.StyleColorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StyleColorPanel.Location = new System.Drawing.Point(265, 69);
            this.StyleColorPanel.Name = "StyleColorPanel";
            this.StyleColorPanel.Size = new System.Drawing.Size(80, 23);
            this.StyleColorPanel.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 182);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Background opacity";
            // 
            // BackgroundOpacityTrackBar
            // 
            this.BackgroundOpacityTrackBar.Location = new System.Drawing.Point(9, 198);
            this.BackgroundOpacityTrackBar.Maximum = 100;
            this.BackgroundOpacityTrackBar.Name = "BackgroundOpacityTrackBar";
            this.BackgroundOpacityTrackBar.Size = new System.Drawing.Size(336, 45);
            this.BackgroundOpacityTrackBar.TabIndex = 5;
            this.BackgroundOpacityTrackBar.TickFrequency = 10;
            this.BackgroundOpacityTrackBar.ValueChanged += new System.EventHandler(this.OpacityTrackBar_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 246);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Calendar opacity";
            // 
            // CalendarOpacityTrackBar
            // 
            this.CalendarOpacityTrackBar.Location = new System.Drawing.Point(9, 262);
            this.CalendarOpacityTrackBar.Maximum = 100;
            this.CalendarOpacityTrackBar.Name = "CalendarOpacityTrackBar";
            this.CalendarOpacityTrackBar.Size = new System.Drawing.Size(336, 45);
            this.CalendarOpacityTrackBar.TabIndex = 7;
            this.CalendarOpacityTrackBar.TickFrequency = 10;
            this.CalendarOpacityTrackBar.ValueChanged += new System.EventHandler(this.OpacityTrackBar_ValueChanged);
            // 
            // PasswordTabPage
            // 
            this.PasswordTabPage.Controls.Add(this.label6);
            this.PasswordTabPage.Controls.Add(this.PasswordTextbox);
            this.PasswordTabPage.Controls.Add(this.label7);
            this.PasswordTabPage.Controls.Add(this.ConfirmPasswordTextbox);
            this.PasswordTabPage.Controls.Add(this.label8);
            this.PasswordTabPage.Location = new System.Drawing.Point(4, 22);
            this.PasswordTabPage.Name = "PasswordTabPage";
            this.PasswordTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.PasswordTabPage.Size = new System.Drawing.Size(368, 314);
            this.PasswordTabPage.TabIndex = 2;
            this.PasswordTabPage.Text = "Password";
            this.PasswordTabPage.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Password";
            // 
            // PasswordTextbox
            // 
            this.PasswordTextbox.Location = new System.Drawing.Point(120, 12);
            this.PasswordTextbox.Name = "PasswordTextbox";
            this.PasswordTextbox.Size = new System.Drawing.Size(200, 20);
            this.PasswordTextbox.TabIndex = 1;
            this.PasswordTextbox.UseSystemPasswordChar = true;
            this.PasswordTextbox.TextChanged += new System.EventHandler(this.PasswordTextbox_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Confirm password";
            // 
            // ConfirmPasswordTextbox
            // 
            this.ConfirmPasswordTextbox.Location = new System.Drawing.Point(120, 38);
            this.ConfirmPasswordTextbox.Name = "ConfirmPasswordTextbox";
            this.ConfirmPasswordTextbox.Size = new System.Drawing.Size(200, 20);
            this.ConfirmPasswordTextbox.TabIndex = 3;
            this.ConfirmPasswordTextbox.UseSystemPasswordChar = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(340, 30);
            this.label8.TabIndex = 4;
            this.label8.Text = "The password unlocks protected reminders. Leave the boxes alone to keep the current password; empty them to remove it.";
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(149, 360);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelBut
            // 
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(230, 360);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 2;
            this.CancelBut.Text = "Cancel";
            this.CancelBut.UseVisualStyleBackColor = true;
            // 
            // ApplyButton
            // 
            this.ApplyButton.Location = new System.Drawing.Point(311, 360);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(75, 23);
            this.ApplyButton.TabIndex = 3;
            this.ApplyButton.Text = "Apply";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // mColorDialog
            // 
            this.mColorDialog.FullOpen = true;
            // 
            // OptionsDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(396, 395);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.ApplyButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.tabControl1.ResumeLayout(false);
            this.AlertsTabPage.ResumeLayout(false);
            this.AlertsTabPage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutNumeric)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.StylesTabPage.ResumeLayout(false);
            this.StylesTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackgroundOpacityTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalendarOpacityTrackBar)).EndInit();
            this.PasswordTabPage.ResumeLayout(false);
            this.PasswordTabPage.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage AlertsTabPage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox TimeoutCheckbox;
        private System.Windows.Forms.NumericUpDown TimeoutNumeric;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox SlideInCheckbox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox PopupComboBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox PlaySoundCheckbox;
        private System.Windows.Forms.CheckBox LoopSoundCheckbox;
        private System.Windows.Forms.TextBox SoundFilenameTextbox;
        private System.Windows.Forms.Button OpenSoundButton;
        private System.Windows.Forms.CheckBox RunAtStartupCheckbox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListBox AlertColorListBox;
        private System.Windows.Forms.Button AlertColorButton;
        private System.Windows.Forms.Panel AlertColorPanel;
        private System.Windows.Forms.TabPage StylesTabPage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox StyleComboBox;
        private System.Windows.Forms.ListBox StyleColorListBox;
        private System.Windows.Forms.Button StyleColorButton;
        private System.Windows.Forms.Panel StyleColorPanel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar BackgroundOpacityTrackBar;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar CalendarOpacityTrackBar;
        private System.Windows.Forms.TabPage PasswordTabPage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox PasswordTextbox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox ConfirmPasswordTextbox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelBut;
        private System.Windows.Forms.Button ApplyButton;
        private System.Windows.Forms.ColorDialog mColorDialog;
    }
}
