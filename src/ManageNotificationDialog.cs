/*
 * Shows every reminder in a NotificationManager as one line of a list box, and lets the user edit
 * or delete the selected line. A protected reminder asks for the password first, but only when a
 * password is set. The caller must set notificationManager and optionsData before showing the
 * dialog; Load then fills the list. An edit goes through a reused AddReminderDialog, and its
 * result replaces the reminder at the same index. After each change the list is rebuilt so its
 * indices match the manager again.
 */
using System;
using System.Windows.Forms;

namespace Scheduler
{
    /// <summary>
    /// Lists every reminder and lets the user edit or delete one. Form1 saves the list and
    /// redraws the calendar after the dialog closes.
    /// </summary>
    public class ManageNotificationDialog : Form
    {
        /// <summary>
        /// Shown instead of the reminder's name when IsNameHidden says to hide it.
        /// </summary>
        private const string PROTECTED_TEXT = "***Protected***";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox NotificationListBox;
        private System.Windows.Forms.Button EditButton;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.Button CloseButton;

        private NotificationManager mNotificationManager;
        private OptionsData mOptionsData;
        /// <summary>
        /// Both dialogs are made once and reused, so the reminder, options and title are set again
        /// before every edit.
        /// </summary>
        private AddReminderDialog mReminderDialog = new AddReminderDialog();
        private EnterPasswordDialog mEnterPasswordDialog = new EnterPasswordDialog();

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
            this.NotificationListBox = new System.Windows.Forms.ListBox();
            this.EditButton = new System.Windows.Forms.Button();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // NotificationListBox
            // 
            this.NotificationListBox.FormattingEnabled = true;
            this.NotificationListBox.Location = new System.Drawing.Point(12, 12);
            this.NotificationListBox.Name = "NotificationListBox";
            this.NotificationListBox.Size = new System.Drawing.Size(360, 238);
            this.NotificationListBox.TabIndex = 0;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(135, 262);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(75, 23);
            this.EditButton.TabIndex = 1;
            this.EditButton.Text = "Edit";
            this.EditButton.UseVisualStyleBackColor = true;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Location = new System.Drawing.Point(216, 262);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(75, 23);
            this.DeleteButton.TabIndex = 2;
            this.DeleteButton.Text = "Delete";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(297, 262);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // ManageNotificationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(384, 297);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.EditButton);
            this.Controls.Add(this.NotificationListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageNotificationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manage Reminders";
            this.Load += new System.EventHandler(this.ManageNotificationDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Must be set before the dialog is shown. The buttons use it without checking for null.
        /// </summary>
        public NotificationManager notificationManager
        {
            set
            {
                mNotificationManager = value;
            }
        }

        /// <summary>
        /// Read for name hiding and for the password check, so it must be set together with the
        /// manager.
        /// </summary>
        public OptionsData optionsData
        {
            set
            {
                mOptionsData = value;
            }
        }

        public ManageNotificationDialog()
        {
            InitializeComponent();
        }

        private void ManageNotificationDialog_Load(object sender, EventArgs e)
        {
            PutNotificationTextIntoListBox();
        }

        /// <summary>
        /// Rebuilds the list so that item i is reminder i; Edit and Delete rely on that.
        /// </summary>
        public void PutNotificationTextIntoListBox()
        {
            // Form1 calls this when a one-time reminder fires, which can be before the dialog was
            // ever opened and given the manager.
            if (mNotificationManager == null)
                return;

            // Cleared first, so after a delete no line is left over from the removed reminder.
            NotificationListBox.Items.Clear();
            for (int i = 0; i < mNotificationManager.NumNotifications; i++)
            {
                Notification n = mNotificationManager.GetNotification(i);

                // Hidden the same way the bubble hides it.
                string name = n.taskName;
                if (mNotificationManager.IsNameHidden(n, mOptionsData))
                    name = PROTECTED_TEXT;

                // Each line is the name, the occurrence type and the time, joined by " - ".
                NotificationListBox.Items.Add(name + " - " + n.occurrenceType + " - " + n.GetTimeString());
            }
        }

        /// <summary>
        /// True when the reminder may be changed: it is not protected, no password is set, or the
        /// user enters the right password.
        /// </summary>
        private bool IsChangeAllowed(Notification notification)
        {
            // A password length of zero or less counts as no password, so the protected flag alone
            // never blocks a change.
            if (!notification.isProtected || mOptionsData.mPasswordLength <= 0)
                return true;

            // Cancelling the password box denies the change with no message. A wrong password
            // shows the error and also denies it.
            if (mEnterPasswordDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Compared by hash, as Form1 does; the options hold only the hash.
                if (mEnterPasswordDialog.passwordHash == mOptionsData.mPasswordHash)
                    return true;

                mEnterPasswordDialog.ShowIncorrectPasswordMessage();
            }
            return false;
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the button then does nothing.
            int index = NotificationListBox.SelectedIndex;
            if (index < 0)
                return;

            // The list was built in the manager's order, so the selected index is also the
            // reminder's index in the manager.
            Notification notification = mNotificationManager.GetNotification(index);
            if (!IsChangeAllowed(notification))
                return;

            // The reminder dialog's Load fills its controls from this reminder.
            mReminderDialog.NotificationToSetTo = notification;
            mReminderDialog.optionsData = mOptionsData;
            mReminderDialog.Text = "Edit Reminder";

            // Cancelling leaves the stored reminder untouched.
            if (mReminderDialog.ShowDialog(this) == DialogResult.OK)
            {
                // A reminder that fired today must not fire again today because it was edited.
                Notification edited = mReminderDialog.CreateNotification();
                if (notification.WasAreadyNotified())
                    edited.SetNotified();

                // Put back at the same index, so the other reminders keep their places.
                mNotificationManager.SetNotification(index, edited);
                // Rebuilt so the edited line shows its new name and time.
                PutNotificationTextIntoListBox();
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            int index = NotificationListBox.SelectedIndex;
            if (index < 0)
                return;

            if (!IsChangeAllowed(mNotificationManager.GetNotification(index)))
                return;

            // The list is rebuilt right after the delete, so its indices match the manager again
            // before the next click.
            mNotificationManager.DeleteNotification(index);
            PutNotificationTextIntoListBox();
        }
    }
}
