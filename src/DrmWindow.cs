/*
 * Tells the user the trial is over and offers two ways on. Buy hands off to DRMManager. Register
 * runs the RegisterSoftware dialog and then checks DRMManager to decide how the window closes.
 * SetDRMManager must be called before either button is clicked.
 */
using System;
using System.Windows.Forms;

namespace Scheduler
{
    public class DrmWindow : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.Button BuyButton;
        private System.Windows.Forms.Button RegisterButton;
        private System.Windows.Forms.Button CloseButton;

        private DRMManager mDRMManager;
        /// <summary>
        /// One registration dialog is made with the window and reused on each Register click.
        /// </summary>
        private RegisterSoftware mRegisterSoftwareDialog = new RegisterSoftware();

        public DrmWindow()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void SetDRMManager(ref DRMManager drmManager)
        {
            mDRMManager = drmManager;
        }

        private void BuyButton_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here, so the window stays open after buying and the user can
            // still register.
            mDRMManager.InvokeBuy();
        }

        private void RegisterButton_Click(object sender, EventArgs e)
        {
            mRegisterSoftwareDialog.AttemptToRegisterSoftware(mDRMManager);

            // Only an unlocked DRMManager ends the window with OK. Any other close gives Cancel,
            // and Form1 then ends the program.
            if (mDRMManager.IsSoftwareUnlocked())
                DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.MessageLabel = new System.Windows.Forms.Label();
            this.BuyButton = new System.Windows.Forms.Button();
            this.RegisterButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.Location = new System.Drawing.Point(12, 12);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(258, 46);
            this.MessageLabel.TabIndex = 0;
            this.MessageLabel.Text = "Your trial period is over. Buy the software or register it with your key to keep using the calendar.";
            // 
            // BuyButton
            // 
            this.BuyButton.Location = new System.Drawing.Point(33, 66);
            this.BuyButton.Name = "BuyButton";
            this.BuyButton.Size = new System.Drawing.Size(75, 23);
            this.BuyButton.TabIndex = 1;
            this.BuyButton.Text = "Buy";
            this.BuyButton.UseVisualStyleBackColor = true;
            this.BuyButton.Click += new System.EventHandler(this.BuyButton_Click);
            // 
            // RegisterButton
            // 
            this.RegisterButton.Location = new System.Drawing.Point(114, 66);
            this.RegisterButton.Name = "RegisterButton";
            this.RegisterButton.Size = new System.Drawing.Size(75, 23);
            this.RegisterButton.TabIndex = 2;
            this.RegisterButton.Text = "Register";
            this.RegisterButton.UseVisualStyleBackColor = true;
            this.RegisterButton.Click += new System.EventHandler(this.RegisterButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(195, 66);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // DrmWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(282, 101);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.RegisterButton);
            this.Controls.Add(this.BuyButton);
            this.Controls.Add(this.MessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DrmWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Trial Over";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
