// The maker's registration key scheme is not in these files, so IsKeyValid refuses every key:
// no key, setting or date unlocks the software through this dialog.
using System;
using System.Windows.Forms;

namespace Scheduler
{
    /// <summary>
    /// Modal dialog that asks for a registration key. AttemptToRegisterSoftware shows it and
    /// reports the result in message boxes.
    /// </summary>
    public class RegisterSoftware : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox KeyTextBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelBut;

        public RegisterSoftware()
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

        /// <summary>
        /// The key check runs only after ShowDialog returns OK. Cancel, Esc or closing the window
        /// returns with no message.
        /// </summary>
        public void AttemptToRegisterSoftware(DRMManager drmManager)
        {
            // The dialog is reused, so a key typed in an earlier attempt is not shown again.
            KeyTextBox.Text = "";

            // OK closes the dialog with DialogResult.OK because OkButton's DialogResult is set in
            // InitializeComponent, and Esc maps to CancelBut through CancelButton.
            if (ShowDialog() != DialogResult.OK)
                return;

            // Trimming first makes whitespace-only input count as empty. For example, "  ab " is
            // checked as "ab".
            if (KeyTextBox.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter a registration key.", "No Registration Key", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (!IsKeyValid(KeyTextBox.Text.Trim()))
            {
                MessageBox.Show("The registration key is not valid.", "Invalid Registration Key", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool IsKeyValid(string key)
        {
            // Without the maker's key scheme no key can be checked, so none is accepted.
            return false;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// With TopMost and CenterScreen, the dialog stays above other windows and opens centred on
        /// the screen rather than on an owner form.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.KeyTextBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelBut = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Enter your registration key";
            // 
            // KeyTextBox
            // 
            this.KeyTextBox.Location = new System.Drawing.Point(12, 33);
            this.KeyTextBox.Name = "KeyTextBox";
            this.KeyTextBox.Size = new System.Drawing.Size(262, 20);
            this.KeyTextBox.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(118, 66);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CancelBut
            // 
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(199, 66);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 3;
            this.CancelBut.Text = "Cancel";
            this.CancelBut.UseVisualStyleBackColor = true;
            // 
            // RegisterSoftware
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(286, 101);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.KeyTextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterSoftware";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Register";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
