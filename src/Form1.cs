/*
 * Runs a borderless desktop calendar that shows a month of reminders and fires alerts for
 * reminders that come due. The month is drawn into a bitmap that becomes the background of a
 * docked panel, and a second form, mTransparentDialog, sits at the same spot and size to supply
 * the background colour and opacity. A 33 ms timer drives the main work on each tick: the trial
 * check, the day rollover, hover bubbles, and due notifications with their sounds. Options are
 * read from a file beside the executable, pushed into every control by ConfigAppToOptionsData, and
 * saved together with the reminder list after edits and on closing. The order of construction
 * matters: a renderer must be chosen before the panel's first bitmap is drawn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Threading;
using System.Media;

namespace Scheduler
{
    /// <summary>
    /// The main calendar window. It owns every dialog, both renderers and the notification manager,
    /// and routes the mouse events of itself, its panel and the background form into one shared set
    /// of handlers.
    /// </summary>
    public class Form1 : Form
    {
        #region Constants

            /// <summary>
            /// The calendar's layout size. Renderers get a rectangle WINDOW_HEIGHT tall, while the
            /// form itself is made WINDOW_HEIGHT + 20 tall in ConfigAppToOptionsData.
            /// </summary>
            private const int WINDOW_WIDTH = 300;
            private const int WINDOW_HEIGHT = 200;

            /// <summary>
            /// Inset on the left and top of the render rectangle. The renderer width works out to
            /// 300 - 2 * 15 = 270.
            /// </summary>
            private const int WINDOW_PADDING = 15;
            
            /// <summary>
            /// File names, relative to the executable's folder. Form1_Load loads the reminder list
            /// only when the options file also exists.
            /// </summary>
            private const string AUTO_LOAD_FILENAME = "lst";
            private const string OPTIONS_FILENAME = "opt";

            /// <summary>
            /// These menu captions also serve as the show/hide state of the protected-reminder
            /// toggle, so they must match the text the designer sets on that item.
            /// </summary>
            private const string SHOW_PROTECTED_REMINDERS_ITEM_TEXT = "Show Protected Reminders";
            private const string HIDE_PROTECTED_REMINDERS_ITEM_TEXT = "Hide Protected Reminders";

        #endregion

        #region Included Classes

            /// <summary>
            /// Holds the displayed month and year. Both renderers read it, and the notification
            /// manager queries it for each day.
            /// </summary>
            private CalendarMonth mCalendar = new CalendarMonth();
            private AddReminderDialog mReminderDialog = new AddReminderDialog();
            private ManageNotificationDialog mManageDialog = new ManageNotificationDialog();
            private NotificationManager mNotificationManager = new NotificationManager();
            /// <summary>
            /// A new AlertDialog is assigned here each time an alert is shown, so Visible and
            /// Location checks always refer to the most recent alert.
            /// </summary>
            private AlertDialog mAlertDialog = new AlertDialog();
            private AboutScreen mAboutScreen = new AboutScreen();
            private OptionsDialog mOptionsDialog = new OptionsDialog();
            private OptionsData mOptionsData = new OptionsData();
            private EnterPasswordDialog mEnterPasswordDialog = new EnterPasswordDialog();
            private RegisterSoftware mRegisterSoftwareDialog = new RegisterSoftware();
            /// <summary>
            /// The background layer. It follows this form's location and size, carries the
            /// background colour and background opacity, and owns this form so the calendar is
            /// drawn in front of it.
            /// </summary>
            private Transparent mTransparentDialog = new Transparent();

            /// <summary>
            /// Points to either the cell or the no-cell renderer, as picked in
            /// ConfigAppToOptionsData. It is used for drawing, day highlights, selector hit tests
            /// and bubble collision data.
            /// </summary>
            private CalendarRenderer mCurrentCalanderRenderer;
            private CalendarRendererCell mCalanderRendererCell = new CalendarRendererCell();
            private CalendarRendererNoCell mCalanderRendererNoCell = new CalendarRendererNoCell();

            private DRMManager mDRMManager = new DRMManager();
            private DrmWindow mDRMWindow = new DrmWindow();

        #endregion

        #region Member Variables
            
            private const bool mShowConsole = false;
            
            /// <summary>
            /// True between a mouse down and the next mouse up. While set, MouseMove drags the
            /// window instead of showing hover bubbles.
            /// </summary>
            private bool mWindowSelected;
            /// <summary>
            /// These start at 0, so the first timer tick always sees a change. The tick resets the
            /// calendar to the current month and year and redraws. mLastDate holds the day of the
            /// year.
            /// </summary>
            private int mLastDate;
            private int mLastYear;
            private int mLastMonth;
            /// <summary>
            /// Set by MouseEnter and cleared by MouseLeave on this form and on the background form.
            /// The timer reads it to decide whether to move the bubble itself.
            /// </summary>
            private bool mHasMouseFocus;
            private Panel mImagePanel;

            /// <summary>
            /// One player is shared by the trial alert, the default option sound and each
            /// reminder's own sound. The timer stops it once no alert dialog is visible.
            /// </summary>
            private SoundPlayer mSoundPlayer = new SoundPlayer();

            /// <summary>
            /// Lets the purchase menu entries be removed only once, after the software is unlocked.
            /// </summary>
            private bool mHasDRMMenuItems = true;
            /// <summary>
            /// Makes sure the trial alert is shown at most once per run.
            /// </summary>
            private bool mWasTrialNotified;

            /// <summary>
            /// Screen coordinates of the last drag position. A value of -1 means no anchor yet, and
            /// MouseUp resets it to that.
            /// </summary>
            private int lastMouseX = -1;
            private int lastMouseY = -1;

        #endregion


        #region Initialization and Construction

        /// <summary>
        /// Builds the window in a fixed order. The designer runs first, then the calendar and
        /// renderers are set up, then options are loaded and applied, then the panel is built.
        /// </summary>
        public Form1()
        {
            mHasDRMMenuItems = true;
            mDRMManager.InitNecessaryDRMData();
            mWasTrialNotified = false;

            // InitializeComponent creates the menus, the tray icon and the timer, which is already
            // enabled. Ticks arrive only once the message loop is running.
            InitializeComponent();
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);

            // The calendar starts on today's month and year. The first timer tick sets them again
            // through RefreshCalendarIfNeeded.
            mCalendar.SetMonth((uint)DateTime.Now.Month);
            mCalendar.SetYear((uint)DateTime.Now.Year);

            mCalanderRendererCell.calander = mCalendar;
            // Both renderers get the same rectangle: with the constants it is (15, 15, 270, 200).
            mCalanderRendererCell.SetRectSize(WINDOW_PADDING, WINDOW_PADDING, WINDOW_WIDTH - (WINDOW_PADDING * 2), WINDOW_HEIGHT);

            mCalanderRendererNoCell.calander = mCalendar;
            mCalanderRendererNoCell.SetRectSize(WINDOW_PADDING, WINDOW_PADDING, WINDOW_WIDTH - (WINDOW_PADDING * 2), WINDOW_HEIGHT);

            mNotificationManager.mParentForm = this;
            mHasMouseFocus = false;

            // Options must be loaded before ConfigAppToOptionsData runs. That method picks
            // mCurrentCalanderRenderer, which InitImagePanel needs to draw the first bitmap. Its
            // UpdateBackground call does nothing here because mImagePanel is still null.
            LoadOptions();
            ConfigAppToOptionsData();

            MouseDoubleClick += new MouseEventHandler(Form1_MouseDoubleClick);
            MouseClick += new MouseEventHandler(Form1_MouseClick);
            MouseDown += new MouseEventHandler(Form1_MouseDown);
            MouseUp += new MouseEventHandler(Form1_MouseUp);
            MouseMove += new MouseEventHandler(Form1_MouseMove);
            LocationChanged += new EventHandler(Form1_LocationChanged);
            MouseLeave += new EventHandler(Form1_MouseLeave);
            MouseEnter += new EventHandler(Form1_MouseEnter);

            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged);
            // Double-clicking the tray icon toggles the calendar, just like the hide menu item.
            notifyIcon.DoubleClick += new EventHandler(notifyIcon_DoubleClick);
            // When the options dialog raises UserRequest, its current values are applied while the
            // dialog stays open.
            mOptionsDialog.OnUserRequest += new OptionsDialog.UserRequest(ApplyOptions);

            //
            // Options Setup
            //
            
            // Simple Style 
            mOptionsDialog.AddStyle("Simple", (int)OptionsData.WindowStyles.NO_CELL);

            // The style name and colour label act as keys: ExtractColorsFromOptionDialog reads the
            // colours back using the exact same strings. The ID passed to AddStyle is an enum
            // value, and ApplyOptionsDialogData casts it back.
            mOptionsDialog.AddColorOption("Simple", "Background", mOptionsData.mNoCellWindowOptions.mBackgroundColor);
            mOptionsDialog.AddColorOption("Simple", "Month Text", mOptionsData.mNoCellWindowOptions.mMonthColor);
            mOptionsDialog.AddColorOption("Simple", "Year Text", mOptionsData.mNoCellWindowOptions.mYearColor);
            mOptionsDialog.AddColorOption("Simple", "Day Text", mOptionsData.mNoCellWindowOptions.mDayColor);
            mOptionsDialog.AddColorOption("Simple", "Day with Reminder Text", mOptionsData.mNoCellWindowOptions.mHiLightColor);
            mOptionsDialog.AddColorOption("Simple", "Month Selector", mOptionsData.mNoCellWindowOptions.mTriangleColor);
            mOptionsDialog.AddColorOption("Simple", "Circle Highlight", mOptionsData.mNoCellWindowOptions.mCircleColor);
                        
            // Traditional Style
            mOptionsDialog.AddStyle("Traditional", (int)OptionsData.WindowStyles.CELL);

            mOptionsDialog.AddColorOption("Traditional", "Background", mOptionsData.mCellWindowOptions.mBackgroundColor);
            mOptionsDialog.AddColorOption("Traditional", "Title Text", mOptionsData.mCellWindowOptions.mTitleColor);
            mOptionsDialog.AddColorOption("Traditional", "Day Text", mOptionsData.mCellWindowOptions.mDaysColor);
            mOptionsDialog.AddColorOption("Traditional", "Days of the week", mOptionsData.mCellWindowOptions.mDaysOfTheWeekColor);
            mOptionsDialog.AddColorOption("Traditional", "Current Day Text", mOptionsData.mCellWindowOptions.mCurrentDayColor);
            mOptionsDialog.AddColorOption("Traditional", "Cell Outline", mOptionsData.mCellWindowOptions.mCellOutlineColor);
            mOptionsDialog.AddColorOption("Traditional", "Cell Background", mOptionsData.mCellWindowOptions.mCellColor);
            mOptionsDialog.AddColorOption("Traditional", "Past/Next Month Cell Background", mOptionsData.mCellWindowOptions.mPastNextMonthCellColor);
            mOptionsDialog.AddColorOption("Traditional", "Past/Next Month Text", mOptionsData.mCellWindowOptions.mPastLastDayTextColor);
            mOptionsDialog.AddColorOption("Traditional", "Day with Reminder Cell Background", mOptionsData.mCellWindowOptions.mHiLightColor);
            mOptionsDialog.AddColorOption("Traditional", "Month Selector OutLine", mOptionsData.mCellWindowOptions.mSelectorOutLineColor);
            mOptionsDialog.AddColorOption("Traditional", "Month Selector Background", mOptionsData.mCellWindowOptions.mSelectorRectColor);
            mOptionsDialog.AddColorOption("Traditional", "Month Selector Arrow", mOptionsData.mCellWindowOptions.mTriangleColor);

            // Must come after ConfigAppToOptionsData, because CreateCalendarBitmap draws with
            // mCurrentCalanderRenderer and uses the width and height set there.
            InitImagePanel();

            // wire up all the mouse events for mImagePanel so that it appears nothing is lost
            // when mouse events occur on it
            mImagePanel.MouseDoubleClick += new MouseEventHandler(Form1_MouseDoubleClick);
            mImagePanel.MouseClick += new MouseEventHandler(Form1_MouseClick);
            mImagePanel.MouseDown += new MouseEventHandler(Form1_MouseDown);
            mImagePanel.MouseUp += new MouseEventHandler(Form1_MouseUp);
            mImagePanel.MouseMove += new MouseEventHandler(Form1_MouseMove);
            mImagePanel.LocationChanged += new EventHandler(Form1_LocationChanged);

            // wire up all the mouse events for mTransparentDialog so that it appears nothing is lost
            // when mouse events occur on it
            mTransparentDialog.MouseDoubleClick += new MouseEventHandler(Form1_MouseDoubleClick);
            mTransparentDialog.MouseClick += new MouseEventHandler(Form1_MouseClick);
            mTransparentDialog.MouseDown += new MouseEventHandler(Form1_MouseDown);
            mTransparentDialog.MouseUp += new MouseEventHandler(Form1_MouseUp);
            mTransparentDialog.MouseMove += new MouseEventHandler(Form1_MouseMove);
            mTransparentDialog.LocationChanged += new EventHandler(Form1_LocationChanged);
            mTransparentDialog.MouseLeave += new EventHandler(Form1_MouseLeave);
            mTransparentDialog.MouseEnter += new EventHandler(Form1_MouseEnter);
            mTransparentDialog.GotFocus += new EventHandler(mTransparentDialog_GotFocus);

            // Right-clicking the background layer opens the same context menu as the calendar and
            // the tray icon.
            mTransparentDialog.ContextMenuStrip = SecondMenu;

            // Owned forms stay in front of their owner, so the calendar stays above its background
            // layer.
            mTransparentDialog.AddOwnedForm(this);

            //
            // mNotificationManager
            //

            this.AddOwnedForm(mNotificationManager.bubbleArrow);

            // Like the bubble arrow above, the bubble's rectangle form is owned by the calendar,
            // so both float above it.
            this.AddOwnedForm(mNotificationManager.rectDialog);

        }

        /// <summary>
        /// Sets up the see-through drawing surface. The form is painted fuchsia, and fuchsia is
        /// made its transparency key, so only what the panel's bitmap draws stays visible over the
        /// background form.
        /// </summary>
        private void InitImagePanel()
        {
            mImagePanel = new System.Windows.Forms.Panel();

            mImagePanel.SuspendLayout();
            this.SuspendLayout();
         
            // mImagePanel
            
            this.BackColor = System.Drawing.Color.Fuchsia;
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            mImagePanel.BackColor = Color.Transparent;

            // The bitmap is sized from this.Width and this.Height, which were already set to 300 x
            // 220.
            mImagePanel.BackgroundImage = CreateCalendarBitmap();

            // Because the panel is docked to fill the form, the size and location set below are
            // replaced, and panel mouse coordinates match the form's client coordinates.
            mImagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mImagePanel.Name = "panel1";
            mImagePanel.Size = new System.Drawing.Size(WINDOW_WIDTH , WINDOW_HEIGHT );
            mImagePanel.TabIndex = 0;
            mImagePanel.Location = this.Location;

            Controls.AddRange(new System.Windows.Forms.Control[] { mImagePanel });

            mImagePanel.ResumeLayout(false);

            this.ResumeLayout(false);

        }

        /// <summary>
        /// Centers a dialog on the calendar when it is visible, or on the screen when the calendar
        /// is hidden to the tray.
        /// </summary>
        private void SetCorrectStartPosition(Form form)
        {
            form.StartPosition = FormStartPosition.CenterParent;

            if (!Visible)
                form.StartPosition = FormStartPosition.CenterScreen;
        }

        private void Renderer_RenderImageMargin(object sender, ToolStripRenderEventArgs e)
        {
            e.Graphics.FillRectangle(new SolidBrush(Color.White), e.AffectedBounds);
        }

        /// <summary>
        /// Handler for the options dialog's UserRequest event. It applies the dialog's values
        /// exactly as the OK button path does.
        /// </summary>
        private void ApplyOptions(object sender, EventArgs e)
        {
            ApplyOptionsDialogData();
        }
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            hideToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// After a display change, transparency is switched on again for the background form.
        /// </summary>
        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            mTransparentDialog.AllowTransparency = true;
        }

        private void Form1_MouseEnter(object sender, EventArgs e)
        {
            mHasMouseFocus = true;
        }

        private void Form1_MouseLeave(object sender, EventArgs e)
        {
            mHasMouseFocus = false;
        }

        /// <summary>
        /// When the background layer is clicked and takes focus, the calendar form is brought
        /// forward again.
        /// </summary>
        private void mTransparentDialog_GotFocus(object sender, System.EventArgs e)
        {
            BringToFront();
        }

        /// <summary>
        /// Keeps the background layer at the calendar's position. It is also wired to the
        /// LocationChanged of the panel and the background form.
        /// </summary>
        private void Form1_LocationChanged(object sender, EventArgs e)
        {
            mTransparentDialog.Location = Location;
        }

        #endregion

        #region Mouse Events
        /// <summary>
        /// In WinForms, the second click of a double-click raises MouseDoubleClick instead of
        /// MouseClick. Forwarding it here means a fast double click on a month selector moves two
        /// months.
        /// </summary>
        private void Form1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Form1_MouseClick(sender, e);
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            mWindowSelected = false;
            lastMouseX = -1;
            lastMouseY = -1;
        }

        /// <summary>
        /// Starts drag mode. A right press also hides the hover bubble before the context menu
        /// opens.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            mWindowSelected = true;
            if (e.Button == MouseButtons.Right)
                mNotificationManager.HideBubbleDialog();
        }

        /// <summary>
        /// Hit-tests the click against the left and right month selectors, including their edges.
        /// The two checks are independent. Highlights are recomputed and the bitmap redrawn even
        /// when neither selector was hit.
        /// </summary>
        private void Form1_MouseClick(object sender, MouseEventArgs e)
        {
            Rectangle leftRect = new Rectangle();
            Rectangle rightRect = new Rectangle();

            mCurrentCalanderRenderer.GetLeftSelectorRect(ref leftRect);
            mCurrentCalanderRenderer.GetRightSelectorRect(ref rightRect);

            if (e.X >= leftRect.Left && e.X <= leftRect.Right && e.Y >= leftRect.Top && e.Y <= leftRect.Bottom)
            {
                mCalendar.MoveCalendarToPreviousMonth();
            }

            if (e.X >= rightRect.Left && e.X <= rightRect.Right && e.Y >= rightRect.Top && e.Y <= rightRect.Bottom)
            {
                mCalendar.MoveCalendarToNextMonth();
            }

            UpdateCalendarHilights();

            // The old bitmap is disposed before it is replaced, so each redraw does not leave a
            // GDI image behind.
            mImagePanel.BackgroundImage.Dispose();
            mImagePanel.BackgroundImage = CreateCalendarBitmap();
        }
        #endregion
        #region Painting

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Renders the calendar into a 32-bit ARGB bitmap the size of the form. The colour at pixel
        /// (0, 0), which is the fill from RenderCalendar unless the renderer draws there, is then
        /// made transparent, so the background form shows through.
        /// </summary>
        private Bitmap CreateCalendarBitmap()
        {
            Bitmap bitmapBuffer = new Bitmap(this.Width, this.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics bufferGraphics = Graphics.FromImage(bitmapBuffer);

            RenderCalendar(bufferGraphics);
            bufferGraphics.Dispose();

            bitmapBuffer.MakeTransparent(bitmapBuffer.GetPixel(0, 0));

            return bitmapBuffer;
        }

        /// <summary>
        /// Fills the whole surface with the background colour shifted by one step per channel, then
        /// lets the active renderer draw on top. The shift moves 0 up and every other value down:
        /// (0, 128, 255) becomes (1, 127, 254). This filled colour, not the configured one, is the
        /// one CreateCalendarBitmap makes transparent.
        /// </summary>
        private void RenderCalendar(Graphics g)
        {
            
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

            Color color = GetBackcolor();
            Color newColor = Color.FromArgb((color.R > 0) ? color.R - 1 : color.R + 1,
                                            (color.G > 0) ? color.G - 1 : color.G + 1,
                                            (color.B > 0) ? color.B - 1 : color.B + 1);


            using (SolidBrush brush = new SolidBrush(newColor))
                g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            mCurrentCalanderRenderer.Render(g);
        }
        #endregion
               
        

        /// <summary>
        /// Asks the notification manager to show, move or hide the hover bubble for a point in
        /// client coordinates. It passes the highlighted day numbers and their rectangles from the
        /// renderer. Nothing happens while the context menu is open. The Graphics object is created
        /// per call and disposed afterwards.
        /// </summary>
        private void PopNecessaryTextBubble(int x, int y)
        {
            if (SecondMenu.Visible)
                return;

            Graphics g = this.CreateGraphics();

            List<int> numbersHighlighted = new List<int>();
            List<Rectangle> rectsHighlighted = new List<Rectangle>();

            mCurrentCalanderRenderer.GetHighlightedCollisionInfo(ref numbersHighlighted, ref rectsHighlighted);

            mNotificationManager.UpdateNotificationFocus(mCalendar, g, mOptionsData, numbersHighlighted, rectsHighlighted, x, y);
            g.Dispose();
        }

        /// <summary>
        /// When not dragging, the pointer drives the hover bubble. When dragging, the window moves
        /// by how far the cursor has moved in screen coordinates since the last event. Screen
        /// coordinates stay fixed as the form moves, unlike e.X and e.Y.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!mWindowSelected)
            {
                if (!SecondMenu.Visible)
                {
                    PopNecessaryTextBubble(e.X, e.Y);
                }
            }
            else
            {
                mNotificationManager.HideBubbleDialog();

                // The first move after a press only records the anchor. For example, an anchor at
                // (500, 300) followed by a move to (510, 296) shifts the window by +10, -4.
                if (lastMouseX == -1 || lastMouseY == -1)
                {
                    lastMouseX = Control.MousePosition.X;
                    lastMouseY = Control.MousePosition.Y;
                    return;
                }

                int thisMouseX = Control.MousePosition.X;
                int thisMouseY = Control.MousePosition.Y;

                Location = new Point(Location.X + (thisMouseX - lastMouseX), Location.Y + (thisMouseY - lastMouseY));

                lastMouseX = thisMouseX;
                lastMouseY = thisMouseY;
            }
        }

        /// <summary>
        /// The location is saved only while visible. A hidden window was minimised, so
        /// hideToolStripMenuItem_Click stores the location before hiding. The reminder list and
        /// options are then written next to the executable.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Visible)
            {
                mOptionsData.mStartUpLocation.X = Location.X;
                mOptionsData.mStartUpLocation.Y = Location.Y;
            }

            SaveDataToFile();
        }
        #region Menu Events
        /// <summary>
        /// Opens the reminder dialog modally. On OK, the new notification is added, both files are
        /// saved, and the highlights and bitmap are rebuilt. Cancel changes nothing.
        /// </summary>
        private void addReminderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetCorrectStartPosition(mReminderDialog);

            mReminderDialog.optionsData = mOptionsData;
            mReminderDialog.Text = "Add Reminder";

            if (mReminderDialog.ShowDialog(this) == DialogResult.OK)
            {
                Notification temp = mReminderDialog.CreateNotification();

                mNotificationManager.AddNotification(temp);
                SaveDataToFile();

                UpdateCalendarHilights();
                UpdateBackground();
            }
        }

        /// <summary>
        /// Runs every 33 ms, about 30 times a second. When the trial has run out and the software
        /// is still locked, it shows the DRM dialog and returns early, so nothing else runs on that
        /// tick. Ticks during the modal dialog see it visible and do not open it again. Cancelling
        /// while still locked closes the application.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (mDRMManager.GetDaysLeftInTrial() <= 0 && !mDRMManager.IsSoftwareUnlocked())
            {
                mDRMWindow.SetDRMManager(ref mDRMManager);

                if (!mDRMWindow.Visible)
                    if (mDRMWindow.ShowDialog() == DialogResult.Cancel)
                    {
                        if (!mDRMManager.IsSoftwareUnlocked())
                            Close();
                    }

                return;
            }
            else
            {
                // Once the software is unlocked, the purchase entries are removed from the menu.
                // This is checked on each normal tick.
                RemoveDRMMenuItemsIfNecessary();
            }


            RefreshCalendarIfNeeded();

            // If the pointer is outside the window but the form has focus and a bubble is showing,
            // the bubble is updated from the cursor position. Screen coordinates are turned into
            // form coordinates: a cursor at (620, 410) with the form at (600, 400) gives (20, 10).
            // This is skipped while any of the app's dialogs or the menu is open.
            if (!mHasMouseFocus)
            {
                if (this.Focused)
                {
                    if (mNotificationManager.IsShowingBubbleDialog())
                    {
                        if (!mOptionsDialog.Visible && !mManageDialog.Visible && !mReminderDialog.Visible && !SecondMenu.Visible)
                            PopNecessaryTextBubble(Control.MousePosition.X - Location.X, Control.MousePosition.Y - Location.Y);
                    }
                }
            }

            if (mNotificationManager.IsShowingBubbleDialog() && SecondMenu.Visible)
                mNotificationManager.HideBubbleDialog();

            // Once the alert has closed or been hidden, any sound still playing, including a
            // looping one, is stopped.
            if (!mAlertDialog.Visible)
                mSoundPlayer.Stop();

            // Any due notification is fetched now and handled after the trial alert below, so both
            // can appear on the same tick.
            Notification temp = mNotificationManager.GetNextNotification();

            // The trial alert appears once per run while the software is locked. Its sound comes
            // from whatever SoundLocation the player already holds, which ConfigAppToOptionsData
            // set if the file existed. If playback fails, a message box is shown and the flag is
            // still set.
            if (!mWasTrialNotified && !mDRMManager.IsSoftwareUnlocked())
            {
                mAlertDialog = new AlertDialog();
                mAlertDialog.CreateTrialAlert(ref mDRMManager, ref mNotificationManager, ref mOptionsData);
                mAlertDialog.Show();

                if (mOptionsData.mShouldPlaySoundOnAlert)
                {
                    try
                    {
                        if (mOptionsData.mShouldSoundLoop)
                            mSoundPlayer.PlayLooping();
                        else
                            mSoundPlayer.Play();
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        MessageBox.Show("Unable to play sound file", "Sound Player Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                mWasTrialNotified = true;
            }

            if (temp != null)
            {
                // If the previous alert is visible and has room to its left, the new alert is
                // placed to its left. Example: previous alert at X = 1500, width 300 gives 1200 >
                // 0, so the new one goes to X = 1200. At X = 200, the result is -100, so the new
                // alert keeps its own position.
                bool wasVisible = (mAlertDialog.Visible && mAlertDialog.Location.X - mAlertDialog.Width > 0);
                int dialogX = mAlertDialog.Location.X;

                // Each due notification gets a new dialog. Earlier alerts are not closed here, so
                // several can be on screen at once.
                mAlertDialog = new AlertDialog();
                mAlertDialog.Init(ref temp, ref mNotificationManager, mOptionsData);
                mAlertDialog.Show();

                // For one-time reminders, the list in the manage dialog is filled again.
                if (temp.occurrenceType == Notification.Occurrence.Once)
                    mManageDialog.PutNotificationTextIntoListBox();


                if (wasVisible)
                    mAlertDialog.Location = new Point(dialogX - mAlertDialog.Width, mAlertDialog.Location.Y);

                // The global alert sound wins when the option is on and the reminder asks for the
                // default sound. It then loops according to the global setting. Otherwise the
                // reminder's own file is played, only if that file exists, and loops according to
                // the reminder's own flag.
                if (mOptionsData.mShouldPlaySoundOnAlert && temp.shouldPlayDefaultSound)
                {
                    mSoundPlayer.SoundLocation = mOptionsData.mSoundfileName;
                    try
                    {
                        if (mOptionsData.mShouldSoundLoop)
                            mSoundPlayer.PlayLooping();
                        else
                            mSoundPlayer.Play();
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        MessageBox.Show("Unable to play sound file", "Sound Player Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else if (temp.shouldPlaySound && File.Exists(temp.soundFilePath))
                {
                    mSoundPlayer.SoundLocation = temp.soundFilePath;


                    try
                    {
                        if (temp.shouldLoopSound)
                            mSoundPlayer.PlayLooping();
                        else
                            mSoundPlayer.Play();
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        MessageBox.Show("Unable to play sound file", "Sound Player Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

                // Extra reminder tasks run unless the reminder is protected and a password hash is
                // set. A protected reminder with an empty hash still runs them.
                if (!temp.isProtected || mOptionsData.mPasswordHash.Length == 0)
                    temp.DoOnReminderTasks(mOptionsData);

            }
        }

        /// <summary>
        /// Resets the displayed month and year only when the real month or year changes, so
        /// navigation the user does within a month is kept. The redraw fires on a new day of the
        /// year or a new year. The year check also catches the same day number in a different year.
        /// </summary>
        private void RefreshCalendarIfNeeded()
        {
            if (mLastMonth != DateTime.Now.Month)
            {
                mCalendar.SetMonth((uint)DateTime.Now.Month);
            }

            if (mLastYear != DateTime.Now.Year)
            {
                mCalendar.SetYear((uint)DateTime.Now.Year);
            }

            // if the time is 12:00 am - switch to the new day
            if (mLastDate != DateTime.Now.DayOfYear || mLastYear != DateTime.Now.Year)
            {
                UpdateBackground();
            }

            mLastDate = DateTime.Now.DayOfYear;
            mLastYear = DateTime.Now.Year;
            mLastMonth = DateTime.Now.Month;

        }

        /// <summary>
        /// Close raises FormClosing, which saves the reminders and options.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RestoreCalendarWindow();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the manage dialog with the shared manager and options. Whatever result it returns,
        /// the files are saved and the highlights and bitmap rebuilt afterwards.
        /// </summary>
        private void manageNotificationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetCorrectStartPosition(mManageDialog);
            mManageDialog.notificationManager = mNotificationManager;
            mManageDialog.optionsData = mOptionsData;
            mManageDialog.ShowDialog(this);
            SaveDataToFile();

            UpdateCalendarHilights();
            UpdateBackground();
        }

        /// <summary>
        /// The options file was already read in the constructor. Here the reminder list is loaded
        /// only if the options file exists. If neither file exists, the app starts with no
        /// reminders. The window then moves to the saved location, and the background form is shown
        /// at that same point.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string directory = Path.GetDirectoryName(Application.ExecutablePath) + @"\";

            if (File.Exists(directory + OPTIONS_FILENAME))
            {
                mNotificationManager.LoadNotifications(directory + AUTO_LOAD_FILENAME);
            }
            else if (!File.Exists(directory + OPTIONS_FILENAME) && File.Exists(directory + AUTO_LOAD_FILENAME))
            {
                // need to update the options to the newer file type
                File.Delete(directory + AUTO_LOAD_FILENAME);
            }

            UpdateCalendarHilights();

            Location = mOptionsData.mStartUpLocation;

            mTransparentDialog.Show();
            mTransparentDialog.Location = new Point(Location.X, Location.Y);

            UpdateBackground();
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Replaces every reminder with the file's contents, then saves at once so the replacement
        /// becomes the auto-loaded list.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Title = "Open";
            openFileDialog.Filter = "Note(*.note*)|*.note*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;


            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.mNotificationManager.DeleteAllNotifications();
                this.mNotificationManager.LoadNotifications(openFileDialog.FileName);

                UpdateCalendarHilights();
                UpdateBackground();
                SaveDataToFile();
            }
        }

        /// <summary>
        /// When protected reminders exist and a password is set, the entered hash must equal the
        /// stored one before the save dialog opens. A wrong password shows a message and stops, and
        /// cancelling the prompt also stops.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Title = "Save";
            saveFileDialog.Filter = "Note (*.note*)|*.note";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;

            if (mNotificationManager.HasProtectedReminders() && mOptionsData.mPasswordLength > 0)
            {

                if (mEnterPasswordDialog.ShowDialog() == DialogResult.OK)
                {
                    if (mEnterPasswordDialog.passwordHash != mOptionsData.mPasswordHash)
                    {
                        // bad password
                        mEnterPasswordDialog.ShowIncorrectPasswordMessage();
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {

                this.mNotificationManager.SaveNotifications(saveFileDialog.FileName);
            }

        }

        /// <summary>
        /// Merges the file's reminders into the current ones without deleting any. They are written
        /// to the auto-load file on the next SaveDataToFile, for example at closing.
        /// </summary>
        private void addFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Title = "Add";
            openFileDialog.Filter = "Note(*.note*)|*.note*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;


            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.mNotificationManager.LoadNotifications(openFileDialog.FileName);

                UpdateCalendarHilights();
                UpdateBackground();
            }
        }
        #endregion
        #region Colors

        /// <summary>
        /// NO_CELL uses the simple style's background. Every other style value uses the traditional
        /// style's background.
        /// </summary>
        private Color GetBackcolor()
        {
            if (mOptionsData.mWindowStyle == OptionsData.WindowStyles.NO_CELL)
            {
                return mOptionsData.mNoCellWindowOptions.mBackgroundColor;
            }
            else
            {
                return mOptionsData.mCellWindowOptions.mBackgroundColor;
            }
        }

        #endregion

        /// <summary>
        /// Pushes mOptionsData into the alert dialog, the sound player, the window size and
        /// opacity, the startup registry entry, both renderers, the bubble colours and the
        /// background form. It ends by rebuilding the highlights and the bitmap.
        /// </summary>
        private void ConfigAppToOptionsData()
        {

            // This and the alert colours below go to the AlertDialog instance held at this moment.
            mAlertDialog.timeTillClose = mOptionsData.mAlertDialogTimeOut;

            if (mOptionsData.mShouldPlaySoundOnAlert)
            {
                if (File.Exists(mOptionsData.mSoundfileName))
                {

                    mSoundPlayer.SoundLocation = mOptionsData.mSoundfileName;
                    // The sound file is preloaded only when alert sounds are on and the file
                    // exists. Otherwise the player keeps its previous location.
                    mSoundPlayer.Load();
                }
            }

            this.Width = WINDOW_WIDTH;
            // Twenty pixels taller than the layout height, so the form is 300 x 220. The
            // background form copies this size further down.
            this.Height = WINDOW_HEIGHT + 20;

            // Only NO_CELL (Simple) and CELL select a renderer. Any other style value leaves the previous
            // renderer and opacities in place.
            if (mOptionsData.mWindowStyle == OptionsData.WindowStyles.NO_CELL)
            {
                mCurrentCalanderRenderer = mCalanderRendererNoCell;
                mTransparentDialog.Opacity = mOptionsData.mNoCellWindowOptions.backgroundOpacity;
                this.Opacity = mOptionsData.mNoCellWindowOptions.foregroudOpacity;
            }
            else if (mOptionsData.mWindowStyle == OptionsData.WindowStyles.CELL)
            {
                mCurrentCalanderRenderer = mCalanderRendererCell;
                mTransparentDialog.Opacity = mOptionsData.mCellWindowOptions.backgroundOpacity;
                this.Opacity = mOptionsData.mCellWindowOptions.foregroudOpacity;
            }



            // The per-user Run key, opened for writing. The entry is added with the executable's
            // path only when missing and removed only when present, so running this repeatedly
            // leaves a single entry.
            RegistryKey rk = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);


            if (mOptionsData.mRunAtStartUp)
            {
                if (rk.GetValue("RemindMiCalendar") == null)
                {
                    rk.SetValue("RemindMiCalendar", Application.ExecutablePath);
                }
            }
            else
            {
                if (rk.GetValue("RemindMiCalendar") != null)
                    rk.DeleteValue("RemindMiCalendar", false);
            }
            rk.Close();


            // Colours are copied into both renderers whatever the current style, so switching
            // style later draws with the current colours.
            mCalanderRendererNoCell.monthColor = mOptionsData.mNoCellWindowOptions.mMonthColor;
            mCalanderRendererNoCell.yearColor = mOptionsData.mNoCellWindowOptions.mYearColor;
            mCalanderRendererNoCell.dayColor = mOptionsData.mNoCellWindowOptions.mDayColor;
            mCalanderRendererNoCell.selectorColor = mOptionsData.mNoCellWindowOptions.mTriangleColor;
            mCalanderRendererNoCell.hiLightColor = mOptionsData.mNoCellWindowOptions.mHiLightColor;
            mCalanderRendererNoCell.circleHiLightColor = mOptionsData.mNoCellWindowOptions.mCircleColor;

            mCalanderRendererCell.cellOutlineColor = mOptionsData.mCellWindowOptions.mCellOutlineColor;
            mCalanderRendererCell.selectorOutlineColor = mOptionsData.mCellWindowOptions.mSelectorOutLineColor;
            mCalanderRendererCell.titleColor = mOptionsData.mCellWindowOptions.mTitleColor;
            mCalanderRendererCell.dayColor = mOptionsData.mCellWindowOptions.mDaysColor;
            mCalanderRendererCell.currentDayColor = mOptionsData.mCellWindowOptions.mCurrentDayColor;
            mCalanderRendererCell.daysOfTheWeekColor = mOptionsData.mCellWindowOptions.mDaysOfTheWeekColor;
            mCalanderRendererCell.cellColor = mOptionsData.mCellWindowOptions.mCellColor;
            mCalanderRendererCell.pastNextMonthCellColor = mOptionsData.mCellWindowOptions.mPastNextMonthCellColor;
            mCalanderRendererCell.pastNextMonthTextColor = mOptionsData.mCellWindowOptions.mPastLastDayTextColor;
            mCalanderRendererCell.hiLightColor = mOptionsData.mCellWindowOptions.mHiLightColor;
            mCalanderRendererCell.selectRectColor = mOptionsData.mCellWindowOptions.mSelectorRectColor;
            mCalanderRendererCell.selectTriangleColor = mOptionsData.mCellWindowOptions.mTriangleColor;

            mAlertDialog.topBackgroundColor = mOptionsData.mAlertBoxTopBackGroundColor;
            mAlertDialog.bottomBackgroundColor = mOptionsData.mAlertBoxBottomBackGroundColor;
            mAlertDialog.textColor = mOptionsData.mAlertBoxTextColor;
            mAlertDialog.outlineColor = mOptionsData.mAlertBoxOutLineColor;


            mNotificationManager.SetTextBubbleColors(mOptionsData.mBaloonTextOutlineColor, mOptionsData.mBaloonTextBackgroundColor, mOptionsData.mBaloonTextTextColor);

            mTransparentDialog.BackColor = GetBackcolor();
            mTransparentDialog.Width = Width;
            mTransparentDialog.Height = Height;


            // Highlights must be rebuilt here because each renderer keeps its own highlight flags,
            // and the current renderer may just have changed.
            UpdateCalendarHilights();
            

            UpdateBackground();
        }

        private void SaveOptions()
        {
            mOptionsData.Save(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + OPTIONS_FILENAME);
        }

        private void LoadOptions()
        {
            mOptionsData.Load(Path.GetDirectoryName(Application.ExecutablePath) + @"\" + OPTIONS_FILENAME);
        }

        /// <summary>
        /// For each day of the displayed month, asks the manager for that day's reminders (day
        /// numbers start at 1) and sets the renderer's flag (indexes start at 0). A 30-day month
        /// sets indexes 0 to 29 for days 1 to 30. Only the current renderer is updated.
        /// </summary>
        private void UpdateCalendarHilights()
        {
            for (int i = 0; i < mCalendar.GetDaysInMonth(); i++)
            {
                List<Notification> temp = new List<Notification>();

                mNotificationManager.GetNotificationsForGivenDay(mCalendar, i + 1, ref temp);

                if (temp.Count > 0)
                {
                    mCurrentCalanderRenderer.HiLightDay(i, true);
                }
                else
                {
                    mCurrentCalanderRenderer.HiLightDay(i, false);
                }
            }
        }

        #region Misc

        /// <summary>
        /// Writes the reminder list and the options file into the executable's folder. Both are
        /// rewritten every time.
        /// </summary>
        private void SaveDataToFile()
        {
            string temp = Path.GetDirectoryName(Application.ExecutablePath) + @"\";

            mNotificationManager.SaveNotifications(temp + AUTO_LOAD_FILENAME);
            SaveOptions();
        }

        #endregion

        /// <summary>
        /// Loads the dialog from mOptionsData and both styles' opacities before showing it. Only OK
        /// applies the values. Cancel keeps any values already applied through UserRequest.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetCorrectStartPosition(mOptionsDialog);

            mOptionsDialog.Init(mOptionsData);

            mOptionsDialog.SetBackgroundOpacity("Simple", mOptionsData.mNoCellWindowOptions.backgroundOpacity);
            mOptionsDialog.SetCalendarOpacity("Simple", mOptionsData.mNoCellWindowOptions.foregroudOpacity);

            mOptionsDialog.SetBackgroundOpacity("Traditional", mOptionsData.mCellWindowOptions.backgroundOpacity);
            mOptionsDialog.SetCalendarOpacity("Traditional", mOptionsData.mCellWindowOptions.foregroudOpacity);


            if (mOptionsDialog.ShowDialog(this) == DialogResult.OK)
            {
                ApplyOptionsDialogData();
            }
        }

        /// <summary>
        /// Copies every setting from the dialog into mOptionsData, then reapplies everything
        /// through ConfigAppToOptionsData. A sound file is taken only if it exists, so a bad path
        /// keeps the previous one.
        /// </summary>
        private void ApplyOptionsDialogData()
        {
            mOptionsData.mAlertDialogTimeOut = mOptionsDialog.timeTillClose;
            mOptionsData.mShouldPlaySoundOnAlert = mOptionsDialog.shouldSoundBePlayed;

            mOptionsData.mNoCellWindowOptions.backgroundOpacity = mOptionsDialog.GetBackgroundOpacity("Simple");
            mOptionsData.mNoCellWindowOptions.foregroudOpacity = mOptionsDialog.GetCalendarOpacity("Simple");
            mOptionsData.mCellWindowOptions.backgroundOpacity = mOptionsDialog.GetBackgroundOpacity("Traditional");
            mOptionsData.mCellWindowOptions.foregroudOpacity = mOptionsDialog.GetCalendarOpacity("Traditional");

            // The style ID is cast straight to WindowStyles: the constructor gives AddStyle the
            // enum values as IDs.
            mOptionsData.mWindowStyle = (OptionsData.WindowStyles)mOptionsDialog.GetCurrentStyleID();

            mOptionsData.mShouldSoundLoop = mOptionsDialog.shouldLooopSound;
            mOptionsData.mShouldAlertSlideIn = mOptionsDialog.shouldAlertBoxSlideIn;

            mOptionsData.mPopUpStyle = mOptionsDialog.popUpStyle;

            mOptionsData.mRunAtStartUp = mOptionsDialog.runAtStartUp;

            mOptionsData.mBaloonTextBackgroundColor = mOptionsDialog.baloonTextBackgroundColor;
            mOptionsData.mBaloonTextOutlineColor = mOptionsDialog.baloonTextOutlineColor;
            mOptionsData.mBaloonTextTextColor = mOptionsDialog.baloonTextTextColor;
            mOptionsData.mShouldAlertDialogTimeOut = mOptionsDialog.shouldAlertDialogTimeout;
            mOptionsData.mAlertBoxTopBackGroundColor = mOptionsDialog.alertBoxTopBackgroundColor;
            mOptionsData.mAlertBoxBottomBackGroundColor = mOptionsDialog.alertBoxBottomBackgroundColor;
            mOptionsData.mAlertBoxTextColor = mOptionsDialog.alertBoxTextColor;
            mOptionsData.mAlertBoxOutLineColor = mOptionsDialog.alertBoxOutlineColor;

            mOptionsData.mPasswordHash = mOptionsDialog.password;
            mOptionsData.mPasswordLength = mOptionsDialog.passwordLength;

            ExtractColorsFromOptionDialog();

            if (File.Exists(mOptionsDialog.soundFileName))
            {
                mOptionsData.mSoundfileName = mOptionsDialog.soundFileName;
                mSoundPlayer.SoundLocation = mOptionsData.mSoundfileName;
                mSoundPlayer.Load();
            }

            ConfigAppToOptionsData();
        }

        /// <summary>
        /// Reads colours back using the same style names and labels the constructor registered. A
        /// label that does not match would not find its colour option.
        /// </summary>
        private void ExtractColorsFromOptionDialog()
        {
            mOptionsData.mNoCellWindowOptions.mBackgroundColor = mOptionsDialog.GetColor("Simple", "Background");
            mOptionsData.mNoCellWindowOptions.mMonthColor = mOptionsDialog.GetColor("Simple", "Month Text");
            mOptionsData.mNoCellWindowOptions.mYearColor = mOptionsDialog.GetColor("Simple", "Year Text");
            mOptionsData.mNoCellWindowOptions.mDayColor = mOptionsDialog.GetColor("Simple", "Day Text");
            mOptionsData.mNoCellWindowOptions.mHiLightColor = mOptionsDialog.GetColor("Simple", "Day with Reminder Text");
            mOptionsData.mNoCellWindowOptions.mTriangleColor = mOptionsDialog.GetColor("Simple", "Month Selector");
            mOptionsData.mNoCellWindowOptions.mCircleColor = mOptionsDialog.GetColor("Simple", "Circle Highlight");


            mOptionsData.mCellWindowOptions.mBackgroundColor = mOptionsDialog.GetColor("Traditional", "Background");
            mOptionsData.mCellWindowOptions.mTitleColor = mOptionsDialog.GetColor("Traditional", "Title Text");
            mOptionsData.mCellWindowOptions.mDaysColor = mOptionsDialog.GetColor("Traditional", "Day Text");
            mOptionsData.mCellWindowOptions.mDaysOfTheWeekColor = mOptionsDialog.GetColor("Traditional", "Days of the week");
            mOptionsData.mCellWindowOptions.mCurrentDayColor = mOptionsDialog.GetColor("Traditional", "Current Day Text");
            mOptionsData.mCellWindowOptions.mCellOutlineColor = mOptionsDialog.GetColor("Traditional", "Cell Outline");
            mOptionsData.mCellWindowOptions.mCellColor = mOptionsDialog.GetColor("Traditional", "Cell Background");
            mOptionsData.mCellWindowOptions.mPastNextMonthCellColor = mOptionsDialog.GetColor("Traditional", "Past/Next Month Cell Background");
            mOptionsData.mCellWindowOptions.mPastLastDayTextColor = mOptionsDialog.GetColor("Traditional", "Past/Next Month Text");
            mOptionsData.mCellWindowOptions.mHiLightColor = mOptionsDialog.GetColor("Traditional", "Day with Reminder Cell Background");
            mOptionsData.mCellWindowOptions.mSelectorOutLineColor = mOptionsDialog.GetColor("Traditional", "Month Selector OutLine");
            mOptionsData.mCellWindowOptions.mSelectorRectColor = mOptionsDialog.GetColor("Traditional", "Month Selector Background");
            mOptionsData.mCellWindowOptions.mTriangleColor = mOptionsDialog.GetColor("Traditional", "Month Selector Arrow");
        }

        /// <summary>
        /// The tray menu's Add Reminder runs the same flow as the main menu entry.
        /// </summary>
        private void addNotificatinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addReminderToolStripMenuItem_Click(sender, e);
        }

        private void RightArrowLbl_Click(object sender, EventArgs e)
        {

        }

        private void RightArrowLbl_DoubleClick(object sender, EventArgs e)
        {
            RightArrowLbl_Click(sender, e);
        }

        private void LeftArrowLbl_Click(object sender, EventArgs e)
        {

        }

        private void LeftArrowLbl_DoubleClick(object sender, EventArgs e)
        {
            LeftArrowLbl_Click(sender, e);
        }

        #region Dual Menu Options
        /// <summary>
        /// These handlers just forward to the matching main menu handlers, so both menus behave the
        /// same.
        /// </summary>
        private void openToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            openToolStripMenuItem_Click(sender, e);
        }

        private void addFromFileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            addFromFileToolStripMenuItem_Click(sender, e);
        }

        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            saveToolStripMenuItem_Click(sender, e);
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            exitToolStripMenuItem_Click(sender, e);
        }

        private void addReminderToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            addReminderToolStripMenuItem_Click(sender, e);
        }

        private void manageRemindersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            manageNotificationsToolStripMenuItem_Click(sender, e);
        }

        private void optionsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            optionsToolStripMenuItem_Click(sender, e);
        }
        #endregion
        /// <summary>
        /// The item caption doubles as the visibility state: "Hide Calendar" hides and becomes
        /// "Show Calendar", and the reverse restores. The location is saved before hiding, because
        /// FormClosing only records it while visible. If no item has either caption, nothing
        /// happens.
        /// </summary>
        private void hideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int x = 0; x < SecondMenu.Items.Count; x++)
            {
                if (SecondMenu.Items[x].Text == "Hide Calendar")
                {
                    mOptionsData.mStartUpLocation = this.Location;
                    HideCalendarWindow();
                    SecondMenu.Items[x].Text = "Show Calendar";
                    break;
                }
                else if (SecondMenu.Items[x].Text == "Show Calendar")
                {
                    RestoreCalendarWindow();
                    SecondMenu.Items[x].Text = "Hide Calendar";
                    break;
                }
            }
        }

        #region Menu Events, Duplicate
        /// <summary>
        /// Minimises and hides both the calendar and its background layer, leaving only the tray
        /// icon.
        /// </summary>
        private void HideCalendarWindow()
        {
            WindowState = FormWindowState.Minimized;
            Hide();
            mTransparentDialog.Hide();
        }

        /// <summary>
        /// Shows both forms. Bringing the background form forward still leaves the calendar on top,
        /// because an owned form stays in front of its owner.
        /// </summary>
        private void RestoreCalendarWindow()
        {
            Show();
            mTransparentDialog.Show();
            mTransparentDialog.BringToFront();
            WindowState = FormWindowState.Normal;
            mTransparentDialog.WindowState = FormWindowState.Normal;
        }

        private void hideToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            hideToolStripMenuItem_Click(sender, e);
        }

        private void toTodayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Month and year jump to today, and the highlight flags are rebuilt for that month.
            mCalendar.SetMonth((uint)DateTime.Now.Month);
            mCalendar.SetYear((uint)DateTime.Now.Year);

            UpdateCalendarHilights();
            UpdateBackground();
        }

        /// <summary>
        /// Each navigation item follows the same steps: move the calendar, rebuild the highlights
        /// for the new month, then redraw the bitmap.
        /// </summary>
        private void previousMonthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mCalendar.MoveCalendarToPreviousMonth();
            UpdateCalendarHilights();
            UpdateBackground();
        }

        private void nextMonthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mCalendar.MoveCalendarToNextMonth();
            UpdateCalendarHilights();
            UpdateBackground();
        }

        private void yearAHeadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mCalendar.MoveCalendarToNextYear();
            UpdateCalendarHilights();
            UpdateBackground();
        }

        private void yearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mCalendar.MoveCalendarToPreviousYear();
            UpdateCalendarHilights();
            UpdateBackground();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetCorrectStartPosition(mAboutScreen);
            mAboutScreen.ShowDialog(this);
        }

        /// <summary>
        /// Launches Help.chm from the executable's folder through the shell, with that folder as
        /// the working directory. Any failure shows an error box.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = Path.GetDirectoryName(Application.ExecutablePath) + @"\Help.chm";
            psi.WorkingDirectory = Path.GetDirectoryName(psi.FileName);

            try
            {
                Process.Start(psi);
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to open help file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void exitToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            exitToolStripMenuItem1_Click(sender, e);
        }

        private void optionsToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            optionsToolStripMenuItem_Click(sender, e);
        }

        private void addReminderToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            addReminderToolStripMenuItem_Click(sender, e);
        }

        private void manageRemindersToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            manageRemindersToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The null check covers the call made from the constructor before the panel exists. The
        /// old bitmap is disposed before the new one is assigned.
        /// </summary>
        private void UpdateBackground()
        {
            if (mImagePanel != null)
            {
                mImagePanel.BackgroundImage.Dispose();
                mImagePanel.BackgroundImage = CreateCalendarBitmap();
            }
        }
        #endregion

        /// <summary>
        /// The menu caption tracks whether protected reminders are shown. Showing needs a set
        /// password and a matching hash. A wrong hash shows a message and leaves the caption
        /// unchanged. With no password set, a warning explains that there is no protection. Hiding
        /// needs no password.
        /// </summary>
        private void showProtectedRemindersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (showProtectedRemindersToolStripMenuItem.Text == SHOW_PROTECTED_REMINDERS_ITEM_TEXT)
            {
                if (mOptionsData.mPasswordLength > 0)
                {
                    if (mEnterPasswordDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (mEnterPasswordDialog.passwordHash == mOptionsData.mPasswordHash)
                        {
                            mNotificationManager.ShowProtected();
                            showProtectedRemindersToolStripMenuItem.Text = HIDE_PROTECTED_REMINDERS_ITEM_TEXT;
                        }
                        else
                        {
                            // bad password
                            mEnterPasswordDialog.ShowIncorrectPasswordMessage();
                        }
                    }
                }
                else if (mOptionsData.mPasswordLength == 0)
                {
                    MessageBox.Show("There is no protection because no password has been set.", "Password Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (showProtectedRemindersToolStripMenuItem.Text == HIDE_PROTECTED_REMINDERS_ITEM_TEXT)
            {
                mNotificationManager.HideProtected();
                showProtectedRemindersToolStripMenuItem.Text = SHOW_PROTECTED_REMINDERS_ITEM_TEXT;
            }
        }

        private void buyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mDRMManager.InvokeBuy();
        }

        /// <summary>
        /// Registration is handed to the register dialog along with the shared DRM manager. Once
        /// that manager reports the software unlocked, the timer removes the purchase entries.
        /// </summary>
        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mRegisterSoftwareDialog.AttemptToRegisterSoftware(mDRMManager);
        }

        /// <summary>
        /// The condition reduces to "unlocked and the entries are still present". The buy and
        /// register items and their separator are removed once, and the flag stops later attempts.
        /// </summary>
        private void RemoveDRMMenuItemsIfNecessary()
        {
            if (!(!mDRMManager.IsSoftwareUnlocked() || !mHasDRMMenuItems))
            {
                mHasDRMMenuItems = false;

                SecondMenu.Items.Remove(buyToolStripMenuItem);
                SecondMenu.Items.Remove(registerToolStripMenuItem);
                SecondMenu.Items.Remove(drmSeperatorToolStripMenuItem2);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The container collects the timer, tray icon and menus created with it, so Dispose
        /// releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip SchedulerMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addReminderToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip SystemTrayMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manageNotificationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNotificatinToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip SecondMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addFromFileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem goToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yearAHeadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextMonthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previousMonthToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toTodayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator seperatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator seperatorToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem addReminderToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem manageRemindersToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem showProtectedRemindersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator drmSeperatorToolStripMenuItem2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The main menu strip is hidden, and SecondMenu is the context menu
        /// for the calendar, the background form and the tray icon. The timer starts enabled at 33
        /// ms. The 754 x 690 client size is replaced by ConfigAppToOptionsData. The form has no
        /// border, no icon and no taskbar button, and the captions used as state are set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.SchedulerMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addReminderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageNotificationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.SecondMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addFromFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.addReminderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.manageRemindersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.goToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yearAHeadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextMonthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousMonthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toTodayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.hideToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.showProtectedRemindersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seperatorToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.seperatorToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drmSeperatorToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.SystemTrayMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNotificatinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SchedulerMenu.SuspendLayout();
            this.SecondMenu.SuspendLayout();
            this.SystemTrayMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // SchedulerMenu
            // 
            this.SchedulerMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.actionToolStripMenuItem});
            this.SchedulerMenu.Location = new System.Drawing.Point(0, 0);
            this.SchedulerMenu.Name = "SchedulerMenu";
            this.SchedulerMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.SchedulerMenu.Size = new System.Drawing.Size(754, 24);
            this.SchedulerMenu.TabIndex = 0;
            this.SchedulerMenu.Text = "menuStrip1";
            this.SchedulerMenu.Visible = false;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.addFromFileToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // addFromFileToolStripMenuItem
            // 
            this.addFromFileToolStripMenuItem.Name = "addFromFileToolStripMenuItem";
            this.addFromFileToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.addFromFileToolStripMenuItem.Text = "Add From File";
            this.addFromFileToolStripMenuItem.Click += new System.EventHandler(this.addFromFileToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // actionToolStripMenuItem
            // 
            this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addReminderToolStripMenuItem,
            this.manageNotificationsToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.actionToolStripMenuItem.Name = "actionToolStripMenuItem";
            this.actionToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.actionToolStripMenuItem.Text = "Tools";
            // 
            // addReminderToolStripMenuItem
            // 
            this.addReminderToolStripMenuItem.Name = "addReminderToolStripMenuItem";
            this.addReminderToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.addReminderToolStripMenuItem.Text = "Add Reminder";
            this.addReminderToolStripMenuItem.Click += new System.EventHandler(this.addReminderToolStripMenuItem_Click);
            // 
            // manageNotificationsToolStripMenuItem
            // 
            this.manageNotificationsToolStripMenuItem.Name = "manageNotificationsToolStripMenuItem";
            this.manageNotificationsToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.manageNotificationsToolStripMenuItem.Text = "Manage Reminders";
            this.manageNotificationsToolStripMenuItem.Click += new System.EventHandler(this.manageNotificationsToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 33;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.SecondMenu;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Remind Mi Calendar";
            this.notifyIcon.Visible = true;
            // 
            // SecondMenu
            // 
            this.SecondMenu.AllowMerge = false;
            this.SecondMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.SecondMenu.DropShadowEnabled = false;
            this.SecondMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.toolStripSeparator3,
            this.addReminderToolStripMenuItem1,
            this.manageRemindersToolStripMenuItem,
            this.toolStripSeparator4,
            this.goToolStripMenuItem,
            this.toolStripSeparator1,
            this.hideToolStripMenuItem1,
            this.showProtectedRemindersToolStripMenuItem,
            this.seperatorToolStripMenuItem,
            this.optionsToolStripMenuItem1,
            this.seperatorToolStripMenuItem1,
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.toolStripSeparator2,
            this.buyToolStripMenuItem,
            this.registerToolStripMenuItem,
            this.drmSeperatorToolStripMenuItem2,
            this.exitToolStripMenuItem2});
            this.SecondMenu.Name = "SecondMenu";
            this.SecondMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.SecondMenu.ShowImageMargin = false;
            this.SecondMenu.ShowItemToolTips = false;
            this.SecondMenu.Size = new System.Drawing.Size(179, 332);
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem1,
            this.addFromFileToolStripMenuItem1,
            this.saveToolStripMenuItem1});
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            this.fileToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.fileToolStripMenuItem1.Text = "File";
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.openToolStripMenuItem1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.openToolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.Padding = new System.Windows.Forms.Padding(0);
            this.openToolStripMenuItem1.Size = new System.Drawing.Size(139, 20);
            this.openToolStripMenuItem1.Text = "Open";
            this.openToolStripMenuItem1.Click += new System.EventHandler(this.openToolStripMenuItem1_Click);
            // 
            // addFromFileToolStripMenuItem1
            // 
            this.addFromFileToolStripMenuItem1.Name = "addFromFileToolStripMenuItem1";
            this.addFromFileToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.addFromFileToolStripMenuItem1.Text = "Add From File";
            this.addFromFileToolStripMenuItem1.Click += new System.EventHandler(this.addFromFileToolStripMenuItem1_Click);
            // 
            // saveToolStripMenuItem1
            // 
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.saveToolStripMenuItem1.Text = "Save";
            this.saveToolStripMenuItem1.Click += new System.EventHandler(this.saveToolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(175, 6);
            // 
            // addReminderToolStripMenuItem1
            // 
            this.addReminderToolStripMenuItem1.Name = "addReminderToolStripMenuItem1";
            this.addReminderToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.addReminderToolStripMenuItem1.Text = "Add Reminder";
            this.addReminderToolStripMenuItem1.Click += new System.EventHandler(this.addReminderToolStripMenuItem1_Click_1);
            // 
            // manageRemindersToolStripMenuItem
            // 
            this.manageRemindersToolStripMenuItem.Name = "manageRemindersToolStripMenuItem";
            this.manageRemindersToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.manageRemindersToolStripMenuItem.Text = "Manage Reminders";
            this.manageRemindersToolStripMenuItem.Click += new System.EventHandler(this.manageRemindersToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(175, 6);
            // 
            // goToolStripMenuItem
            // 
            this.goToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yearAHeadToolStripMenuItem,
            this.yearToolStripMenuItem,
            this.nextMonthToolStripMenuItem,
            this.previousMonthToolStripMenuItem,
            this.toTodayToolStripMenuItem});
            this.goToolStripMenuItem.Name = "goToolStripMenuItem";
            this.goToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.goToolStripMenuItem.Text = "GoTo";
            // 
            // yearAHeadToolStripMenuItem
            // 
            this.yearAHeadToolStripMenuItem.Name = "yearAHeadToolStripMenuItem";
            this.yearAHeadToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.yearAHeadToolStripMenuItem.Text = "Next Year";
            this.yearAHeadToolStripMenuItem.Click += new System.EventHandler(this.yearAHeadToolStripMenuItem_Click);
            // 
            // yearToolStripMenuItem
            // 
            this.yearToolStripMenuItem.Name = "yearToolStripMenuItem";
            this.yearToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.yearToolStripMenuItem.Text = "Previous Year";
            this.yearToolStripMenuItem.Click += new System.EventHandler(this.yearToolStripMenuItem_Click);
            // 
            // nextMonthToolStripMenuItem
            // 
            this.nextMonthToolStripMenuItem.Name = "nextMonthToolStripMenuItem";
            this.nextMonthToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.nextMonthToolStripMenuItem.Text = "Next Month";
            this.nextMonthToolStripMenuItem.Click += new System.EventHandler(this.nextMonthToolStripMenuItem_Click);
            // 
            // previousMonthToolStripMenuItem
            // 
            this.previousMonthToolStripMenuItem.Name = "previousMonthToolStripMenuItem";
            this.previousMonthToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.previousMonthToolStripMenuItem.Text = "Previous Month";
            this.previousMonthToolStripMenuItem.Click += new System.EventHandler(this.previousMonthToolStripMenuItem_Click);
            // 
            // toTodayToolStripMenuItem
            // 
            this.toTodayToolStripMenuItem.Name = "toTodayToolStripMenuItem";
            this.toTodayToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.toTodayToolStripMenuItem.Text = "Today";
            this.toTodayToolStripMenuItem.Click += new System.EventHandler(this.toTodayToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // hideToolStripMenuItem1
            // 
            this.hideToolStripMenuItem1.Name = "hideToolStripMenuItem1";
            this.hideToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.hideToolStripMenuItem1.Text = "Hide Calendar";
            this.hideToolStripMenuItem1.Click += new System.EventHandler(this.hideToolStripMenuItem1_Click);
            // 
            // showProtectedRemindersToolStripMenuItem
            // 
            this.showProtectedRemindersToolStripMenuItem.Name = "showProtectedRemindersToolStripMenuItem";
            this.showProtectedRemindersToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.showProtectedRemindersToolStripMenuItem.Text = "Show Protected Reminders";
            this.showProtectedRemindersToolStripMenuItem.Click += new System.EventHandler(this.showProtectedRemindersToolStripMenuItem_Click);
            // 
            // seperatorToolStripMenuItem
            // 
            this.seperatorToolStripMenuItem.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.seperatorToolStripMenuItem.Name = "seperatorToolStripMenuItem";
            this.seperatorToolStripMenuItem.Size = new System.Drawing.Size(175, 6);
            // 
            // optionsToolStripMenuItem1
            // 
            this.optionsToolStripMenuItem1.Name = "optionsToolStripMenuItem1";
            this.optionsToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
            this.optionsToolStripMenuItem1.Text = "Options";
            this.optionsToolStripMenuItem1.Click += new System.EventHandler(this.optionsToolStripMenuItem1_Click_1);
            // 
            // seperatorToolStripMenuItem1
            // 
            this.seperatorToolStripMenuItem1.Name = "seperatorToolStripMenuItem1";
            this.seperatorToolStripMenuItem1.Size = new System.Drawing.Size(175, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
            // 
            // buyToolStripMenuItem
            // 
            this.buyToolStripMenuItem.Name = "buyToolStripMenuItem";
            this.buyToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.buyToolStripMenuItem.Text = "Buy";
            this.buyToolStripMenuItem.Click += new System.EventHandler(this.buyToolStripMenuItem_Click);
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
            this.registerToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.registerToolStripMenuItem.Text = "Register";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // drmSeperatorToolStripMenuItem2
            // 
            this.drmSeperatorToolStripMenuItem2.Name = "drmSeperatorToolStripMenuItem2";
            this.drmSeperatorToolStripMenuItem2.Size = new System.Drawing.Size(175, 6);
            // 
            // exitToolStripMenuItem2
            // 
            this.exitToolStripMenuItem2.Name = "exitToolStripMenuItem2";
            this.exitToolStripMenuItem2.Size = new System.Drawing.Size(178, 22);
            this.exitToolStripMenuItem2.Text = "Exit";
            this.exitToolStripMenuItem2.Click += new System.EventHandler(this.exitToolStripMenuItem2_Click);
            // 
            // SystemTrayMenuStrip
            // 
            this.SystemTrayMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreToolStripMenuItem,
            this.hideToolStripMenuItem,
            this.addNotificatinToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.SystemTrayMenuStrip.Name = "SystemTrayMenuStrip";
            this.SystemTrayMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.SystemTrayMenuStrip.Size = new System.Drawing.Size(142, 92);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.restoreToolStripMenuItem.Text = "Restore";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // addNotificatinToolStripMenuItem
            // 
            this.addNotificatinToolStripMenuItem.Name = "addNotificatinToolStripMenuItem";
            this.addNotificatinToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.addNotificatinToolStripMenuItem.Text = "Add Reminder";
            this.addNotificatinToolStripMenuItem.Click += new System.EventHandler(this.addNotificatinToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.closeToolStripMenuItem.Text = "Exit";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(754, 690);
            this.ContextMenuStrip = this.SecondMenu;
            this.Controls.Add(this.SchedulerMenu);
            this.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.SchedulerMenu;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Remind Mi";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.SchedulerMenu.ResumeLayout(false);
            this.SchedulerMenu.PerformLayout();
            this.SecondMenu.ResumeLayout(false);
            this.SystemTrayMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
