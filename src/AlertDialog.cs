using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Scheduler
{
    /// <summary>
    /// Borderless top-most box that pops up when a reminder fires, or at start with the days
    /// left in the trial. It is drawn with a gradient from the top to the bottom background
    /// colour and an outline, and closes through its X button or, when the options ask for it,
    /// by itself after timeTillClose milliseconds.
    /// </summary>
    public class AlertDialog : Form
    {
        private const int OUTLINE_WIDTH = 2;
        // Pixels the box moves up on each slide tick, and the tick length in milliseconds.
        private const int SLIDE_STEP = 8;
        private const int SLIDE_INTERVAL = 15;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label mTitleLabel;
        private System.Windows.Forms.Label mMessageLabel;
        private System.Windows.Forms.Button mCloseButton;
        private System.Windows.Forms.Timer mSlideTimer;
        private System.Windows.Forms.Timer mCloseTimer;

        private Color mTopBackgroundColor = Color.White;
        private Color mBottomBackgroundColor = Color.LightBlue;
        private Color mOutlineColor = Color.LightBlue;

        private int mTimeTillClose;
        private bool mShouldTimeOut = false;
        private bool mShouldSlideIn = false;
        private OptionsData.AlertPopupStyle mPopUpStyle = OptionsData.AlertPopupStyle.BOTTOM_RIGHT;
        // The Y the box slides up to.
        private int mTargetY;

        public int timeTillClose
        {
            get { return mTimeTillClose; }
            set { mTimeTillClose = value; }
        }

        public Color topBackgroundColor
        {
            set
            {
                mTopBackgroundColor = value;
                // The button sits at the top of the gradient, so it takes the top colour to blend in.
                mCloseButton.BackColor = value;
            }
        }
        public Color bottomBackgroundColor
        {
            set { mBottomBackgroundColor = value; }
        }
        public Color textColor
        {
            set
            {
                mTitleLabel.ForeColor = value;
                mMessageLabel.ForeColor = value;
                mCloseButton.ForeColor = value;
            }
        }
        public Color outlineColor
        {
            set { mOutlineColor = value; }
        }

        public AlertDialog()
        {
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Makes the alert for a reminder that has come due: its name and its time.
        /// </summary>
        public void Init(ref Notification notification, ref NotificationManager manager, OptionsData optionsData)
        {
            mTitleLabel.Text = notification.taskName;
            mMessageLabel.Text = notification.GetTimeString();
            ApplyOptions(optionsData);
        }

        /// <summary>
        /// Makes the alert shown at start while the software is still in its trial.
        /// </summary>
        public void CreateTrialAlert(ref DRMManager drmManager, ref NotificationManager manager, ref OptionsData optionsData)
        {
            mTitleLabel.Text = "Trial version";
            mMessageLabel.Text = drmManager.GetDaysLeftInTrial() + " days left in the trial";
            ApplyOptions(optionsData);
        }

        // Form1 makes a new alert for each reminder, so every alert reads the current options
        // here rather than keeping what was set on an earlier one.
        private void ApplyOptions(OptionsData optionsData)
        {
            timeTillClose = optionsData.mAlertDialogTimeOut;
            mShouldTimeOut = optionsData.mShouldAlertDialogTimeOut;
            mShouldSlideIn = optionsData.mShouldAlertSlideIn;
            mPopUpStyle = optionsData.mPopUpStyle;

            topBackgroundColor = optionsData.mAlertBoxTopBackGroundColor;
            bottomBackgroundColor = optionsData.mAlertBoxBottomBackGroundColor;
            textColor = optionsData.mAlertBoxTextColor;
            outlineColor = optionsData.mAlertBoxOutLineColor;
        }

        private void AlertDialog_Load(object sender, EventArgs e)
        {
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            Point target;

            if (mPopUpStyle == OptionsData.AlertPopupStyle.CENTER)
                target = new Point(workingArea.Left + (workingArea.Width - Width) / 2, workingArea.Top + (workingArea.Height - Height) / 2);
            else
                target = new Point(workingArea.Right - Width, workingArea.Bottom - Height);

            mTargetY = target.Y;

            if (mShouldSlideIn)
            {
                // Starts just below the screen's bottom edge; the slide timer moves it up.
                Location = new Point(target.X, Screen.PrimaryScreen.Bounds.Bottom);
                mSlideTimer.Start();
            }
            else
            {
                Location = target;
            }

            if (mShouldTimeOut)
            {
                mCloseTimer.Interval = timeTillClose;
                mCloseTimer.Start();
            }
        }

        private void mSlideTimer_Tick(object sender, EventArgs e)
        {
            // Only Top moves: Form1 may shift a new alert left of an earlier one after Show, and
            // that X is kept.
            if (Top - SLIDE_STEP <= mTargetY)
            {
                Top = mTargetY;
                mSlideTimer.Stop();
            }
            else
            {
                Top = Top - SLIDE_STEP;
            }
        }

        private void mCloseTimer_Tick(object sender, EventArgs e)
        {
            mCloseTimer.Stop();
            Close();
        }

        private void mCloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;

            using (LinearGradientBrush brush = new LinearGradientBrush(rect, mTopBackgroundColor, mBottomBackgroundColor, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, rect);
            }

            // The pen is centred on the line, so the rectangle is inset to keep the whole outline
            // inside the form.
            using (Pen pen = new Pen(mOutlineColor, OUTLINE_WIDTH))
            {
                e.Graphics.DrawRectangle(pen, OUTLINE_WIDTH / 2, OUTLINE_WIDTH / 2, rect.Width - OUTLINE_WIDTH, rect.Height - OUTLINE_WIDTH);
            }
        }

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mTitleLabel = new System.Windows.Forms.Label();
            this.mMessageLabel = new System.Windows.Forms.Label();
            this.mCloseButton = new System.Windows.Forms.Button();
            this.mSlideTimer = new System.Windows.Forms.Timer(this.components);
            this.mCloseTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // mTitleLabel
            // 
            this.mTitleLabel.AutoEllipsis = true;
            this.mTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.mTitleLabel.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.mTitleLabel.Location = new System.Drawing.Point(12, 14);
            this.mTitleLabel.Name = "mTitleLabel";
            this.mTitleLabel.Size = new System.Drawing.Size(206, 22);
            this.mTitleLabel.TabIndex = 0;
            // 
            // mMessageLabel
            // 
            this.mMessageLabel.AutoEllipsis = true;
            this.mMessageLabel.BackColor = System.Drawing.Color.Transparent;
            this.mMessageLabel.Font = new System.Drawing.Font("Arial", 10F);
            this.mMessageLabel.Location = new System.Drawing.Point(12, 44);
            this.mMessageLabel.Name = "mMessageLabel";
            this.mMessageLabel.Size = new System.Drawing.Size(236, 40);
            this.mMessageLabel.TabIndex = 1;
            // 
            // mCloseButton
            // 
            this.mCloseButton.FlatAppearance.BorderSize = 0;
            this.mCloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCloseButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.mCloseButton.Location = new System.Drawing.Point(226, 6);
            this.mCloseButton.Name = "mCloseButton";
            this.mCloseButton.Size = new System.Drawing.Size(24, 22);
            this.mCloseButton.TabIndex = 2;
            this.mCloseButton.Text = "X";
            this.mCloseButton.Click += new System.EventHandler(this.mCloseButton_Click);
            // 
            // mSlideTimer
            // 
            this.mSlideTimer.Interval = SLIDE_INTERVAL;
            this.mSlideTimer.Tick += new System.EventHandler(this.mSlideTimer_Tick);
            // 
            // mCloseTimer
            // 
            this.mCloseTimer.Tick += new System.EventHandler(this.mCloseTimer_Tick);
            // 
            // AlertDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(260, 96);
            this.ControlBox = false;
            this.Controls.Add(this.mCloseButton);
            this.Controls.Add(this.mMessageLabel);
            this.Controls.Add(this.mTitleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.AlertDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
