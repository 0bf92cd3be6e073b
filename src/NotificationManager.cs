using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Scheduler
{
    /// <summary>
    /// Class for managing notifications (triggering pop-up balloons, etc.)
    /// </summary>
    public class NotificationManager
    {
        #region Private Fields

        /// <summary>
        /// The list order is the index order used by GetNotification, SetNotification and
        /// DeleteNotification.
        /// </summary>
        private List<Notification> mNotifications = new List<Notification>();

        // Specific to showing text boxes
        private Arrow mBubbleArrow = new Arrow();
        private Point mBubblePosition = new Point();
        private Bubble mRectDialog = new Bubble();

        private int mBubbleDay = -1;

        // rendering of calendar days
        private Brush mBrush = new SolidBrush(Color.Black);
        private const int RECT_WIDTH = 10;
        private const int RECT_HEIGHT = 10;

        private const int ICON_OFFSET = 10;
        private const int ICON_SIZE = 10;

        private const int RECT_DIALOG_OFFSET = 5;

        private const string KEY_APPEND = "pd";

        private const int WINDOW_BORDER_X_OFFSET = 3;
        private const int WINDOW_BORDER_Y_OFFSET = 21;
        #endregion

        #region Public Fields
        private bool mIsOKToShowProtected = false;
        public Form1 mParentForm = null;
        #endregion

        #region Public Properties

        /// <summary>
        /// Point to the arrow that notification balloons originate from
        /// </summary>
        public Arrow bubbleArrow
        {
            get { return mBubbleArrow; }
        }

        /// <summary>
        /// Returns reference to the notification balloon that is shown
        /// </summary>
        public Bubble rectDialog
        {
            get { return mRectDialog; }
        }

        /// <summary>
        /// Attribute for setting the color of the days in the calender that are assigned a notification
        /// </summary>
        public Color color
        {
            set
            {
                // Each assignment creates a new brush.
                mBrush = new SolidBrush(value);
            }
        }

        /// <summary>
        /// Returns the number of notifications
        /// </summary>
        public int NumNotifications
        {
            get
            {
                return mNotifications.Count;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// True if the reminder's name is hidden: it is protected, a password is set and
        /// Show Protected Reminders has not shown it
        /// </summary>
        public bool IsNameHidden(Notification n, OptionsData optionsData)
        {
            // When no password hash is set, protected names are always shown.
            return n.isProtected && (optionsData.mPasswordHash.Length > 0) && !mIsOKToShowProtected;
        }

        /// <summary>
        /// Adds a new notification
        /// </summary>
        /// <param name="notification">notification to add</param>
        public void AddNotification(Notification notification)
        {
            mNotifications.Add(notification);
        }

        /// <summary>
        /// Deletes a given notification
        /// </summary>
        /// <param name="index">index of the notification to delete</param>
        public void DeleteNotification(int index)
        {
            mNotifications.RemoveAt(index);
        }

        /// <summary>
        /// Deletes all notifications.
        /// </summary>
        public void DeleteAllNotifications()
        {
            mNotifications.Clear();
        }

        /// <summary>
        /// Updates the notification overwriting the notification at the given index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="notification"></param>
        public void SetNotification(int index, Notification notification)
        {
            // An out-of-range index, including -1, appends the notification instead of throwing.
            if (index >= mNotifications.Count || index < 0)
            {
                mNotifications.Add(notification);
                return;
            }

            mNotifications[index] = notification;
        }

        /// <summary>
        /// Returns the notification at the given index
        /// </summary>
        /// <param name="index">index of the notification to return</param>
        public Notification GetNotification(int index)
        {
            return mNotifications[index];
        }

        /// <summary>
        /// True if there are protected reminders
        /// </summary>
        /// <returns></returns>
        public bool HasProtectedReminders()
        {
            for (int i = 0; i < mNotifications.Count; ++i)
            {
                if (mNotifications[i].isProtected)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Draws the dialog box that shows all notifications for the cursor's current focus
        /// </summary>
        /// <param name="calender">reference to the calendar so can get info about what day the cursor is currently hovering over</param>
        /// <param name="g">graphics object in order to acces the render for the rectDialog</param>
        /// <param name="highlightedDays">list of days that have notifications</param>
        /// <param name="highlightedRects">list of rects which are used to render to the calender</param>
        /// <param name="mousePosX">x position of the mouse</param>
        /// <param name="mousePosY">y position of the mouse</param>
        /// <returns></returns>
        public bool UpdateNotificationFocus(CalendarMonth calender, Graphics g, OptionsData optionsData, List<int> highlightedDays, List<Rectangle> highlightedRects, int mousePosX, int mousePosY)
        {
            for (int i = 0; i < highlightedDays.Count; ++i)
            {
                Rectangle r = highlightedRects[i];
                int day = highlightedDays[i];
                // The hit test includes both edges, so a 10-wide rectangle covers 11 pixel
                // columns. The first matching day wins.
                if (mousePosX >= r.X && mousePosX <= (r.X + r.Width) && mousePosY >= r.Y && mousePosY <= (r.Y + r.Height))
                {
                    List<Notification>  notifications = new List<Notification>();
                    GetNotificationsForGivenDay(calender, day, ref notifications);
                    // The bubble is rebuilt only when it is empty or the hovered day has changed.
                    // HideBubbleDialog clears the text, so the next hover rebuilds it.
                    if (!mRectDialog.HasText() || mBubbleDay != day)
                    {
                        if (notifications.Count != 0)
                        {
                            // This is expensive, so only rebuild the text when the focused day changes
                            mRectDialog.ClearText();
                            mBubbleDay = day;
                            string s = "";
                            foreach (Notification n in notifications)
                            {
                                s = "";
                                if (IsNameHidden(n, optionsData))
                                {
                                    s = "***Protected***";
                                }
                                else
                                {
                                    s = n.taskName;
                                }
                                s += (" " + n.GetTimeString());
                                mRectDialog.AddString(s);
                            }
                            mRectDialog.SetTitle(calender.GetMonthName() + " " + day + " "  + calender.GetYear());
                            // The arrow tip sits 80% of the way across and halfway down the day
                            // cell. For example, a 10x10 cell at (100, 50) gives (108, 55),
                            // relative to the parent form.
                            mBubblePosition.X = r.X + (int)(r.Width * 0.8f);
                            mBubblePosition.Y = r.Y + (r.Height / 2);

                            SetupAndShowBubble(mBubblePosition.X, mBubblePosition.Y);
                            // Showing the bubble windows can move focus away from the parent form,
                            // so focus is handed back to it here.
                            mParentForm.Focus();
                        }
                    }
                    // This returns true whenever the mouse is over a highlighted day, even if that
                    // day has no notifications and no bubble is shown.
                    return true;
                }
            }
            // Leaving every highlighted day hides the bubble. mParentForm must be set before this
            // method or HideBubbleDialog is called.
            if (mBubbleArrow.Visible)
            {
                HideBubbleDialog();
            }

            return false;
        }

        public bool IsShowingBubbleDialog()
        {
            return ((mRectDialog.Visible) && (mBubbleArrow.Visible));
        }

        public void SetTextBubbleColors(Color outlineColor, Color backgroundColor, Color textColor)
        {
            mBubbleArrow.outlineColor = outlineColor;
            mBubbleArrow.shapeColor = backgroundColor;

            mRectDialog.backgroundColor = backgroundColor;
            mRectDialog.textColor = textColor;
            mRectDialog.outlineColor = outlineColor;
        }

        public void HideBubbleDialog()
        {
            mRectDialog.ClearText();
            mBubbleArrow.Visible = false;
            mRectDialog.Visible = false;
            mParentForm.BringToFront(); 
        }

        private void SetupAndShowBubble(int positionX, int positionY)
        {
            // The offset is added to the parent's window location, so the arrow is placed relative
            // to the form's outer corner.
            mBubbleArrow.Location = new Point(mParentForm.Location.X + positionX, mParentForm.Location.Y + positionY);
            mBubbleArrow.UpdateArrowImage();
            // The arrow is placed and redrawn first because the bubble positions itself from the
            // arrow.
            mRectDialog.SetPosition(mBubbleArrow);
            mRectDialog.UpdateBubbleBitmap();
            mParentForm.Select();
            mRectDialog.Visible = true;
            mBubbleArrow.Visible = true;
        }

        public void ShowProtected()
        {
            mIsOKToShowProtected = true;
        }

        public void HideProtected()
        {
            mIsOKToShowProtected = false;
        }

        /// <summary>
        /// Returns the next notification that is ready to be shown to the user that hasn't been previously shown to the user.
        /// </summary>
        /// <returns>Returns notification that has not been shown, or null if there aren't any</returns>
        public Notification GetNextNotification()
        {
            // Each call returns at most one notification, so callers have to poll repeatedly to
            // drain every due notification.
            foreach (Notification n in mNotifications)
            {
                if (n.ShouldNotify())
                {
                    n.SetNotified();
                    if (n.occurrenceType == Notification.Occurrence.Once)
                    {
                        // Returning right after Remove is required, because continuing the foreach
                        // over a list that has just been changed would throw on the next step.
                        mNotifications.Remove(n);
                    }
                    return n;
                }
                else if (n.GetOccurrenceType() == Notification.Occurrence.Monthly && n.dayofTheMonth < 0)
                {
                    // This is for a monthly occurrence that is the last day of the month
                    DateTime now = System.DateTime.Now;
                    if (now.Day == CalendarMonth.GetDaysInMonth(System.DateTime.Now.Month, System.DateTime.Now.Year) && n.ShouldNotifyDaily() && !n.WasAreadyNotified())
                    // If Today is the last day of the month
                    // and it's time to notify the user for this notification
                    // and they still haven't been notified for this notification today
                    {
                        n.SetNotified();
                        return n;
                    }
                }
                
            }
            return null;
        }

        /// <summary>
        /// Fills a list of notifications that have notifications on the given day
        /// </summary>
        /// <param name="calendar">reference to calendar so that it can get needed info about the current month and such</param>
        /// <param name="day">day to get notifications for</param>
        /// <param name="rtnNotifications">list to fill with 0 or more notifications for the given date</param>
        public void GetNotificationsForGivenDay(CalendarMonth calender, int day, ref List<Notification> rtnNotifications)
        {
            foreach (Notification n in mNotifications)
            {
                // Daily notifications match every day.
                if (n.occurrenceType == Notification.Occurrence.Daily)
                {
                    rtnNotifications.Add(n);
                }
                else if (n.occurrenceType == Notification.Occurrence.Weekly)
                {
                    //check to see if it's the day of the week
                    foreach (DayOfWeek w in n.weeks)
                    {
                        if ((int)w == calender.GetDayOfWeek(day, (int)calender.GetMonth(), (int)calender.GetYear()))
                        {
                            rtnNotifications.Add(n);
                        }
                    }
                }
                else if (n.occurrenceType == Notification.Occurrence.Monthly && n.dayofTheMonth == day || 
                    (n.dayofTheMonth < 0) && (calender.GetDaysInMonth() == day)) // handles if day is set to last day of the month
                {
                    rtnNotifications.Add(n);
                }
                else if (n.occurrenceType == Notification.Occurrence.Yearly && n.month == calender.GetMonth() && n.dayofTheMonth == day)
                {
                    rtnNotifications.Add(n);
                }
                else if (n.occurrenceType == Notification.Occurrence.Once && n.month == calender.GetMonth() && n.dayofTheMonth == day && n.year == calender.GetYear())
                {
                    rtnNotifications.Add(n);
                }
            }
        }

        /// <summary>
        /// Saves the notifications to an encrypted file
        /// </summary>
        /// <param name="filename"></param>
        public void SaveNotifications(string filename)
        {
            // Every save uses a fresh random key and IV, which are written unencrypted at the head
            // of the file.
            Rijndael RijndaelAlg = Rijndael.Create();
            // SaveKey must run first because it creates or truncates the file. The notification
            // writer then appends after that header.
            SaveKey(filename, RijndaelAlg.Key, RijndaelAlg.IV);
            SaveNotifications(filename, RijndaelAlg);

        }

        private void SaveNotifications(string filename, Rijndael RijndaelAlg)
        {
            StreamWriter writer = CreateCryptoStreamWriter(filename, RijndaelAlg);

            foreach (Notification n in mNotifications)
            {
                n.Save(writer);
            }
            // Closing the writer flushes the final padded cipher block and closes the file.
            // Without this, the last block is missing and decryption fails.
            writer.Close();
        }

        private StreamWriter CreateCryptoStreamWriter(string filename, Rijndael RijndaelAlg)
        {
            // Append mode keeps the key header written by SaveKey ahead of the cipher text.
            FileStream fsWrite = File.Open(filename, FileMode.Append);
            CryptoStream eStream = new CryptoStream(fsWrite, RijndaelAlg.CreateEncryptor(RijndaelAlg.Key, RijndaelAlg.IV), CryptoStreamMode.Write);
            StreamWriter writer = new StreamWriter(eStream);
            return writer;
        }

        private void SaveKey(string filename, byte[] key, byte[] IV)
        {
            FileStream fStream = File.Open(filename, FileMode.Create);

            // Each length is stored in one byte, so the key and IV must each stay under 256 bytes.
            // With the default 32-byte key and 16-byte IV, the header is 1 + 32 + 1 + 16 = 50
            // bytes.
            fStream.WriteByte((byte)key.Length);
            fStream.Write(key, 0, key.Length);

            fStream.WriteByte((byte)IV.Length);
            fStream.Write(IV, 0, IV.Length);

            fStream.Close();
        }

        /// <summary>
        /// Loads notifications from an encrypted file
        /// </summary>
        /// <param name="filename"></param>
        public void LoadNotifications(string filename)
        {
            // A missing file leaves the list unchanged. Loaded notifications are appended to
            // whatever the list already holds.
            if (!File.Exists(filename))
            {
                return;
            }
            byte[] key = null;
            byte[] IV = null;

            StreamReader reader = CryptoStreamReader(filename, ref key, ref IV);

            try
            {
                // Each Notification.Load call reads one notification, and the loop runs until the
                // decrypted stream is exhausted.
                while (!reader.EndOfStream)
                {
                    Notification n = new Notification();
                    n.Load(reader);
                    mNotifications.Add(n);
                }
            }
            finally
            {
                reader.Close();
            }
        }

        private StreamReader CryptoStreamReader(string filename, ref byte[] key, ref byte[] IV)
        {
            // The file stream stays open under the returned reader and is closed only when the
            // reader is closed.
            FileStream fsRead = File.Open(filename, FileMode.Open);
            // The header has to be read before the decryptor wraps the stream, so that decryption
            // starts right after the IV.
            GetKey(fsRead, ref key, ref IV);

            Rijndael RijndaelAlg = Rijndael.Create();
            CryptoStream eStream = new CryptoStream(fsRead, RijndaelAlg.CreateDecryptor(key, IV), CryptoStreamMode.Read);
            StreamReader reader = new StreamReader(eStream);

            return reader;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the key from a file
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="key"></param>
        /// <param name="IV"></param>
        private void GetKey(FileStream stream, ref byte[] key, ref byte[] IV)
        {
            // First Byte should be the size fo the next array
            int size = stream.ReadByte();
            // On an empty file ReadByte returns -1, and this allocation throws.
            key = new byte[size];
            stream.Read(key, 0, size);

            // Next byte should be the size of the next array
            size = stream.ReadByte();
            IV = new byte[size];
            stream.Read(IV, 0, size);
        }        
        #endregion
    }
}
