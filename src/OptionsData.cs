/*
 * Holds the program's settings, including alert timing, sound, colours, both calendar window
 * option sets, start-up position and a stored password hash, and keeps them in a plain text file
 * with one value per line. The constructor fills in defaults, and Load overwrites them from the
 * file when it exists, so a missing file leaves the defaults in place. Save and Load must handle
 * the same fields in the same order, because the file has no keys and each line is tied to its
 * field only by its position.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace Scheduler
{
	public class OptionsData
	{
		public enum AlertPopupStyle
		{
			CENTER,
			BOTTOM_RIGHT
		}
		public enum WindowStyles
		{
			NO_CELL,
			CELL
		}
		private const int DEFAULT_TIME_TILL_ALERT_CLOSE = 10000;
		private const int DEFAULT_ALERT_SLEEP_DURATION = 15;
		/// <summary>
		/// Used both for the default start-up X and when a loaded X lies at or beyond the right
		/// edge of the primary screen.
		/// </summary>
		private const int DEFAULT_X_OFFSET_FROM_RIGHT_OF_SCREEN = 350;
		private const int DEFAULT_Y_OFFSET_FROM_TOP_OF_SCREEN = 20;

		public int mAlertDialogTimeOut;
		public bool mShouldAlertDialogTimeOut;
		public bool mShouldPlaySoundOnAlert;  
		public bool mShouldSoundLoop;
		public string mSoundfileName;
		public bool mShouldAlertSlideIn;
		public AlertPopupStyle mPopUpStyle;
		public WindowStyles mWindowStyle;
		
		public System.Drawing.Color mBaloonTextBackgroundColor;
		public System.Drawing.Color mBaloonTextTextColor;
		public System.Drawing.Color mBaloonTextOutlineColor;

		public System.Drawing.Color mAlertBoxTopBackGroundColor;
		public System.Drawing.Color mAlertBoxBottomBackGroundColor;
		public System.Drawing.Color mAlertBoxTextColor;
		public System.Drawing.Color mAlertBoxOutLineColor;

		public bool mRunAtStartUp;
		public System.Drawing.Point mStartUpLocation;
		/// <summary>
		/// SetDefaultOptions does not set this, so it stays 0 until it is assigned or loaded.
		/// </summary>
		public int mPasswordLength;

		public NoCellWindowOptions mNoCellWindowOptions = new NoCellWindowOptions();
		public CellWindowOptions mCellWindowOptions = new CellWindowOptions();


		public string mPasswordHash = "";

		public OptionsData()
		{
			// Defaults are set here so the object is usable even when Load later finds no file.
			SetDefaultOptions();
		}

		public void SetDefaultOptions()
		{
			mShouldPlaySoundOnAlert = true;
			mShouldSoundLoop = false;
			mShouldAlertDialogTimeOut = false;
			// Only the file name is fixed; the directory follows wherever the executable runs
			// from.
			mSoundfileName = Path.GetDirectoryName(Application.ExecutablePath) + @"\bell.wav";
			mAlertDialogTimeOut = DEFAULT_TIME_TILL_ALERT_CLOSE;
			mShouldAlertSlideIn = true;
			mPopUpStyle = AlertPopupStyle.BOTTOM_RIGHT;
			mNoCellWindowOptions.SetDefaultOptions();
			mCellWindowOptions.SetDefaultValues();
			mWindowStyle = WindowStyles.NO_CELL;
			
			mBaloonTextBackgroundColor = Color.White;
			mBaloonTextTextColor = Color.Black;
			mBaloonTextOutlineColor = Color.Black;

			mAlertBoxTopBackGroundColor = Color.White;
			mAlertBoxBottomBackGroundColor = Color.LightBlue;
			mAlertBoxTextColor = Color.FromArgb(255, 0, 105, 217);
			mAlertBoxOutLineColor = Color.LightBlue;

			// On a 1920x1080 primary screen at the origin this gives (1570, 20), which is 350
			// pixels left of the right edge and 20 below the top.
			mStartUpLocation = new Point(Screen.PrimaryScreen.Bounds.Right - DEFAULT_X_OFFSET_FROM_RIGHT_OF_SCREEN, Screen.PrimaryScreen.Bounds.Top + DEFAULT_Y_OFFSET_FROM_TOP_OF_SCREEN);
			mRunAtStartUp = true;
		}

		/// <summary>
		/// Values are written with their default ToString, so booleans become True or False, and
		/// numbers and floats use the current culture, the same culture that Load's Parse calls
		/// read with.
		/// </summary>
		public void Save(String filename)
		{
			FileInfo theFile = new FileInfo(filename);
			// CreateText replaces any content already in the file.
			StreamWriter sw = theFile.CreateText();

			sw.WriteLine(mAlertDialogTimeOut);
			sw.WriteLine(mShouldAlertDialogTimeOut);
			sw.WriteLine(mShouldPlaySoundOnAlert);
			sw.WriteLine(mShouldSoundLoop);
			sw.WriteLine(mSoundfileName);
			sw.WriteLine(mShouldAlertSlideIn);
			// Enums are stored as their integer value, so BOTTOM_RIGHT is written as 1, and
			// reordering the enum members would change what existing files load as.
			sw.WriteLine((Int32)mPopUpStyle);

			//nocellwindow

			sw.WriteLine(ColorTranslator.ToWin32(mNoCellWindowOptions.mMonthColor));
			// Colours are stored by ColorTranslator.ToWin32 as an int with red in the low byte and
			// blue in the high byte; alpha is not kept, so every colour loads back opaque.
			sw.WriteLine(ColorTranslator.ToWin32(mNoCellWindowOptions.mYearColor));
			sw.WriteLine(ColorTranslator.ToWin32(mNoCellWindowOptions.mDayColor));
			sw.WriteLine(ColorTranslator.ToWin32(mNoCellWindowOptions.mTriangleColor));
			sw.WriteLine(ColorTranslator.ToWin32(mNoCellWindowOptions.mHiLightColor));
			sw.WriteLine(ColorTranslator.ToWin32(mNoCellWindowOptions.mCircleColor));

			sw.WriteLine(ColorTranslator.ToWin32(mNoCellWindowOptions.mBackgroundColor));
			sw.WriteLine(mNoCellWindowOptions.backgroundOpacity);
			sw.WriteLine(mNoCellWindowOptions.foregroudOpacity);

			//cellWindow
			sw.WriteLine(ColorTranslator.ToWin32(mCellWindowOptions.mCellOutlineColor));
			sw.WriteLine(ColorTranslator.ToWin32(mCellWindowOptions.mSelectorOutLineColor));
			sw.WriteLine(ColorTranslator.ToWin32(mCellWindowOptions.mTitleColor));
			sw.WriteLine(ColorTranslator.ToWin32(mCellWindowOptions.mDaysColor));
			sw.WriteLine(ColorTranslator.ToWin32(mCellWindowOptions.mCurrentDayColor));
			sw.WriteLine(ColorTranslator.ToWin32(mCellWindowOptions.mDaysOfTheWeekColor));
			sw.WriteLine(ColorTranslator.ToWin32(mCellWindowOptions.mCellColor));
			sw.WriteLine(ColorTranslator.ToWin32(mCellWindowOptions.mPastNextMonthCellColor));
			sw.WriteLine(ColorTranslator.ToWin32(mCellWindowOptions.mHiLightColor));
			sw.WriteLine(ColorTranslator.ToWin32(mCellWindowOptions.mPastLastDayTextColor));
			sw.WriteLine(ColorTranslator.ToWin32(mCellWindowOptions.mSelectorRectColor));
			sw.WriteLine(ColorTranslator.ToWin32(mCellWindowOptions.mTriangleColor));
		
			sw.WriteLine(ColorTranslator.ToWin32(mCellWindowOptions.mBackgroundColor));
			sw.WriteLine(mCellWindowOptions.backgroundOpacity);
			sw.WriteLine(mCellWindowOptions.foregroudOpacity);


			// The window style is written after both option sets, not next to the popup style, and
			// Load reads it at the same position.
			sw.WriteLine((Int32)mWindowStyle);

			sw.WriteLine(ColorTranslator.ToWin32(mBaloonTextBackgroundColor));
			sw.WriteLine(ColorTranslator.ToWin32(mBaloonTextTextColor));
			sw.WriteLine(ColorTranslator.ToWin32(mBaloonTextOutlineColor));

			sw.WriteLine(ColorTranslator.ToWin32(mAlertBoxTopBackGroundColor));
			sw.WriteLine(ColorTranslator.ToWin32(mAlertBoxBottomBackGroundColor));
			// With R 0, G 105 and B 217 this writes 217*65536 + 105*256 = 14248192.
			sw.WriteLine(ColorTranslator.ToWin32(mAlertBoxTextColor));
			sw.WriteLine(ColorTranslator.ToWin32(mAlertBoxOutLineColor));

			sw.WriteLine(mRunAtStartUp);
			sw.WriteLine(mStartUpLocation.X);
			sw.WriteLine(mStartUpLocation.Y);
			// The hash may hold line breaks, so it is written as Base64 to keep one value a line.
			sw.WriteLine(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(mPasswordHash)));
			sw.WriteLine(mPasswordLength);
			// Closing flushes the buffered writer, so without it the last lines might not reach
			// the file.
			sw.Close();
		}

		/// <summary>
		/// A short or malformed file makes ReadLine return null or a Parse call throw; the
		/// exception then propagates, and every field read before that point has already been
		/// overwritten.
		/// </summary>
		public void Load(String filename)
		{
			if (!File.Exists(filename))
			{
				return;
			}
			StreamReader sr = File.OpenText(filename);

			mAlertDialogTimeOut = Int32.Parse(sr.ReadLine());
			mShouldAlertDialogTimeOut = Boolean.Parse(sr.ReadLine());
			mShouldPlaySoundOnAlert = Boolean.Parse(sr.ReadLine());
			mShouldSoundLoop = Boolean.Parse(sr.ReadLine());
			mSoundfileName = sr.ReadLine();
			mShouldAlertSlideIn = Boolean.Parse(sr.ReadLine());
			// The cast does not check the range, so a number outside the members yields an unnamed
			// enum value.
			mPopUpStyle = (AlertPopupStyle)Int32.Parse(sr.ReadLine());
			
			//nocellWindow
			mNoCellWindowOptions.mMonthColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mNoCellWindowOptions.mYearColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mNoCellWindowOptions.mDayColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mNoCellWindowOptions.mTriangleColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mNoCellWindowOptions.mHiLightColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mNoCellWindowOptions.mCircleColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));

			mNoCellWindowOptions.mBackgroundColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mNoCellWindowOptions.backgroundOpacity = Single.Parse(sr.ReadLine());
			mNoCellWindowOptions.foregroudOpacity = Single.Parse(sr.ReadLine());


			//cellWindow
			mCellWindowOptions.mCellOutlineColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mCellWindowOptions.mSelectorOutLineColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mCellWindowOptions.mTitleColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mCellWindowOptions.mDaysColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mCellWindowOptions.mCurrentDayColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mCellWindowOptions.mDaysOfTheWeekColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mCellWindowOptions.mCellColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mCellWindowOptions.mPastNextMonthCellColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mCellWindowOptions.mHiLightColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mCellWindowOptions.mPastLastDayTextColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mCellWindowOptions.mSelectorRectColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mCellWindowOptions.mTriangleColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));

			mCellWindowOptions.mBackgroundColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mCellWindowOptions.backgroundOpacity = Single.Parse(sr.ReadLine());
			mCellWindowOptions.foregroudOpacity = Single.Parse(sr.ReadLine());


			mWindowStyle = (WindowStyles)Int32.Parse(sr.ReadLine());

			mBaloonTextBackgroundColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mBaloonTextTextColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mBaloonTextOutlineColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));

			mAlertBoxTopBackGroundColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mAlertBoxBottomBackGroundColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mAlertBoxTextColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));
			mAlertBoxOutLineColor = ColorTranslator.FromWin32(Int32.Parse(sr.ReadLine()));

			mRunAtStartUp = Boolean.Parse(sr.ReadLine());
			// C# evaluates arguments left to right, so X is read before Y, matching the order Save
			// writes them in.
			mStartUpLocation = new Point(Int32.Parse(sr.ReadLine()), Int32.Parse(sr.ReadLine()));

			// Checks against the primary screen only: a negative coordinate becomes 0, and one at
			// or past the right or bottom edge is reset to the default offset, so on a 1920x1080
			// screen X 2000 becomes 1570 and Y 1200 becomes 20.
			if (mStartUpLocation.X < 0)
			{
				mStartUpLocation.X = 0;
			}
			else if (mStartUpLocation.X >= Screen.PrimaryScreen.Bounds.Right)
			{
				mStartUpLocation.X = Screen.PrimaryScreen.Bounds.Right - DEFAULT_X_OFFSET_FROM_RIGHT_OF_SCREEN;
			}
			if (mStartUpLocation.Y < 0)
			{
				mStartUpLocation.Y = 0;
			}
			else if (mStartUpLocation.Y >= Screen.PrimaryScreen.Bounds.Bottom)
			{
				mStartUpLocation.Y = Screen.PrimaryScreen.Bounds.Top + DEFAULT_Y_OFFSET_FROM_TOP_OF_SCREEN;
			}

			// Reverses Save's Base64 step to give back the same ASCII string that was written.
			mPasswordHash = System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(sr.ReadLine()));
			mPasswordLength = Int32.Parse(sr.ReadLine());
			sr.Close();
		}

	}
}
