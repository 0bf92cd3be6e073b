using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Scheduler;

namespace Scheduler
{
    public class Notification
    {
        //PROCESS ERROR CODE
        private const int ERROR_FILE_NOT_FOUND = 2;
        private const int ERROR_ACCESS_DENIED = 5;

        // Defines the different types of notifications where;
        // Daily    - Notification is supposed to occur on a daily (24 hour) basis.
        // Weekly   - Notification is supposed to occur on a weekly basis. The frequency in which the event occurs is specified in the variable mWeeks
        // Monthly  - Notification is supposed to occur on a monthly basis, thus, dayofTheMonth needs to get initialized in addition to hour, minute and am.
        // Yearly   - Notification occurs on a yearly basis, thus, mDayofTheMonth and mMonth need to get initialized in addition to hour, minute, and am.
        // Once     - Notification occurs only once. In addition to day of the month and month, the year also needs to get initialized.
        // Invalid  - Notification type is unset or invalid.
        public enum Occurrence {Daily, Weekly, Monthly, Yearly, Once, Invalid=-1 };
        private Occurrence mOccurrenceType = Occurrence.Invalid;

        // Defines the time in which the notification is supposed to occur
        private int mHour = -1;
        private int mMinute = -1;
        private bool mIsAm = false;

        // Defines the day of the month in which the notification is supposed to occur
        private int mMonth = -1;                //1-12
        private int mYear = -1;
        private int mDayofTheMonth = -1;        //1-31

        // Defines the frequency of notification per week
        List<DayOfWeek> mWeeks = null;

        // Defines the program file that should get started when the notification is received.
        private string mProgramFileName = "";
        private string mProgramArguments = "";
        private bool mShouldLoadFile = false;

        // Defines the name of the notification/reminder
        private bool mIsProtected = false;
        string mName = "";

        // Defines the type of shutdown that should occur at the end of the notification sequence.
        private ShutdownType mShutDownType = ShutdownType.None;     // What to shut down. Logoff, Shutdown or reboot.

        private bool mWasNotified = false;      // Tells this class is notification was already sent.
        private int mDayNotified = -1;          // This tells on which day of the current year notification was sent
        private int mYearNotified = -1;         // This tells on which year of the calendar notification was sent.

        // Sound Options
        private bool mShouldPlaySound = false;
        private bool mShouldPlayDefaultSound = true;
        private bool mShouldLoopSound = false;
        private string mSoundFilePath = "";

        // Defines valid shutdown types (These are directly from Microsoft Documentation)
        public enum ShutdownType
        {
            Shutdown = 1, //Shuts down the computer after shutting down all running programs.
            Reboot = 2, //Restarts the computer.
            Logoff = 0,//Forces a log off. As part of this process, the operating system first attempts to gracefully shut down running processes.  
                       //If, after a timeout interval, there are processes that have not ended, they are forcibly terminated.
            None = -1 //Default value, does not do anything.
        };

        /// <summary>
        /// Constructor used to create new Notification object.
        /// Automatically initializes variables to defaults.
        /// </summary>
        public Notification()
        {
            // Resets the fields to the same values their declarations give. mYear and
            // mOccurrenceType keep their declared defaults of -1 and Invalid.
            mHour = -1;
            mMinute = -1;
            mIsAm = false;
            mWeeks = null;
            mDayofTheMonth = -1;
            mMonth = -1;
            mWasNotified = false;
            mDayNotified = -1;
            mYearNotified = -1;
            mShutDownType = ShutdownType.None;
            mShouldPlaySound = false;
            mShouldPlayDefaultSound = true;
            mSoundFilePath = "";
        }

        //PROPERTIES

        // Used when generating/loading a Multi-day notification
        // where days of the week can be selected on which the
        // event can occur
        public List<DayOfWeek> weeks
        {
            get
            {
                return mWeeks;
            }
            set
            {
                // The list is copied, so later changes to the caller's list do not affect this
                // reminder. A null value throws here.
                mWeeks = new List<DayOfWeek>(value);
            }
        }

        public bool isProtected
        {
            get
            {
                return mIsProtected;
            }
            set
            {
                mIsProtected = value;
            }
        }

        // Used to retrieve/set shutdown type
        public ShutdownType shutDownType
        {
            get
            {
                return mShutDownType;
            }
            set
            {
                mShutDownType = value;
            }
        }

        // Used to retrieve notification time
        public int hour
        {
            get
            {
                return mHour;
            }
        }
        public int minute
        {
            get
            {
                return mMinute;
            }
        }
        public bool isAm
        {
            get
            {
                return mIsAm;
            }
        }

        // Used to retrieve day and month of the notification
        public int dayofTheMonth
        {
            get
            {
                return mDayofTheMonth;
            }
        }
        public int month
        {
            get
            {
                return mMonth;
            }
        }
        public int year
        {
            get
            {
                return mYear;
            }
        }

        // Used to retrieve the notification type.
        public Occurrence occurrenceType
        {
            get
            {
                return mOccurrenceType;
            }
        }

        // USed to returive the notification name.
        public string taskName
        {
            get
            {
                return mName;
            }
        }

        public bool shouldPlaySound
        {
            get
            {
                return mShouldPlaySound;
            }
        }

        public bool shouldPlayDefaultSound
        {
            get
            {
                return mShouldPlayDefaultSound;
            }
        }

        public string soundFilePath
        {
            get
            {
                return mSoundFilePath;
            }
        }

        public bool shouldLoopSound
        {
            get
            {
                return mShouldLoopSound;
            }
        }


        // USed to retrieve/set program arguments.
        public string programFileName
        {
            get
            {
                return mProgramFileName;
            }
            set
            {
                mProgramFileName = value;
            }
        }
        public bool shouldLoadFile
        {
            get
            {
                return mShouldLoadFile;
            }
            set
            {
                mShouldLoadFile = value;
            }
        }
        public string programArguments
        {
            get
            {
                return mProgramArguments;
            }
            set
            {
                mProgramArguments = value;
            }
        }

        public void CreateDailyNotification(string name, int hour, int minute, bool isAM)
        {
            mOccurrenceType = Occurrence.Daily;
            mHour = hour;
            mMinute = minute;
            mIsAm = isAM;
            mName = name;
        }

        /// <summary>
        /// The day list is copied through the weeks setter, so the ref list can be reused by the
        /// caller.
        /// </summary>
        public void CreateWeeklyNotification(string name, int hour, int minute, bool isAM, ref List<DayOfWeek> weeksToSet)
        {
            mOccurrenceType = Occurrence.Weekly;
            mHour = hour;
            mMinute = minute;
            mIsAm = isAM;
            weeks = weeksToSet;
            mName = name;
        }

        public void CreateMonthlyNotification(string name, int hour, int minute, bool isAM, int dayofTheMonth)
        {
            mOccurrenceType = Occurrence.Monthly;
            mHour = hour;
            mMinute = minute;
            mIsAm = isAM;
            mDayofTheMonth = dayofTheMonth;
            mName = name;
        }

        public void CreateYearlyNotification(string name, int hour, int minute, bool isAM, int dayofTheMonth, int month)
        {
            mOccurrenceType = Occurrence.Yearly;
            mHour = hour;
            mMinute = minute;
            mIsAm = isAM;
            mDayofTheMonth = dayofTheMonth;
            mMonth = month;
            mName = name;
        }

        public void CreateOnceNotification(string name, int hour, int minute, bool isAM, int dayofTheMonth, int month, int year)
        {
            mOccurrenceType = Occurrence.Once;
            mHour = hour;
            mMinute = minute;
            mIsAm = isAM;
            mDayofTheMonth = dayofTheMonth;
            mMonth = month;
            mYear = year;
            mName = name;
        }


        /// <summary>
        /// With mShouldPlayDefaultSound true, the path is stored as given even when it is not used.
        /// </summary>
        public void SetSoundOptions(bool _shouldPlaySound, bool _shouldPlayDefaultSound, string _soundFilePath, bool _shouldLoopShound)
        {
            mShouldPlaySound = _shouldPlaySound;
            mShouldPlayDefaultSound = _shouldPlayDefaultSound;
            mSoundFilePath = _soundFilePath;
            mShouldLoopSound = _shouldLoopShound;
        }


        // The reminder's time on a 12-hour clock, as the bubble, the alerts and the reminder
        // list show it, e.g. "9:05 AM".
        public string GetTimeString()
        {
            return (mHour == 0 ? "12" : mHour <= 12 ? mHour.ToString() : (mHour - 12).ToString()) + ":" + (mMinute < 10 ? "0" : "") + mMinute.ToString() + (mIsAm ? " AM" : " PM");
        }

        public bool WasAreadyNotified()
        {
            if (mWasNotified == false)
                return false;

            // Both day of year and year must match. For example, day 45 of one year does not match
            // day 45 of the next year, so a yearly or daily reminder can fire again.
            if (mDayNotified != DateTime.Now.DayOfYear)
                return false;

            if (mYearNotified != DateTime.Now.Year)
                return false;

            return true;
        }

        public bool ShouldNotify()
        {
            // This check is what limits a reminder to once per day, because the per-type checks
            // below stay true from the set time until midnight.
            if (WasAreadyNotified() == true)
                return false;

            switch (mOccurrenceType)
            {
                case Occurrence.Daily:
                    return ShouldNotifyDaily();
                case Occurrence.Weekly:
                    return ShouldNofifyWeekly();
                case Occurrence.Monthly:
                    return ShouldNofifyMonthly();
                case Occurrence.Yearly:
                    // Yearly reminders match on day and month only and ignore mYear.
                    return ShouldNotifySingleDate();
                case Occurrence.Once:
                    return ShouldNotifyOnce();
            }

            // Invalid, or any other unlisted value, never notifies.
            return false;
        }

        public bool ShouldNotifyDaily()
        {
            DateTime rightNow = DateTime.Now;

            // DateTime.Hour runs 0-23 and is compared straight against mHour. mIsAm is not
            // consulted here.
            if (rightNow.Hour > mHour)
                return true;

            if (rightNow.Hour == mHour)
            {
                // Once the hour and minute have been reached, this returns true for every later
                // minute of the same day. For example, with 9:30 set, 9:30, 9:45 and 14:00 all
                // return true.
                if (rightNow.Minute >= mMinute)
                    return true;
            }

            return false;
        }

        private bool ShouldNofifyWeekly()
        {
            DateTime rightNow = DateTime.Now;

            // The time is checked first, then today's weekday must appear in weeks. An empty list
            // never notifies.
            if (ShouldNotifyDaily() == true)
            {
                foreach (DayOfWeek itor in weeks)
                {
                    if (rightNow.DayOfWeek == itor)
                        return true;
                }
            }

            return false;
        }

        private bool ShouldNofifyMonthly()
        {
            DateTime rightNow = DateTime.Now;

            if (ShouldNotifyDaily() == true)
            {
                // A day of the month that the current month lacks, such as 31 in a 30-day month,
                // never matches, so that month is skipped.
                if (mDayofTheMonth == rightNow.Day)
                    return true;
            }

            return false;
        }

        private bool ShouldNotifySingleDate()
        {
            DateTime rightNow = DateTime.Now;

            if (ShouldNotifyDaily() == true)
            {
                if (mDayofTheMonth == rightNow.Day)
                {
                    if (mMonth == rightNow.Month)
                        return true;
                }
            }

            return false;
        }


        private bool ShouldNotifyOnce()
        {
            DateTime rightNow = DateTime.Now;

            if (ShouldNotifyDaily() == true)
            {
                if (mDayofTheMonth == rightNow.Day)
                {
                    if (mMonth == rightNow.Month)
                    {
                        if (rightNow.Year == mYear)
                            return true;
                    }
                }
            }

            return false;
        }

        public Occurrence GetOccurrenceType()
        {
            return mOccurrenceType;
        }

        public void SetNotified()
        {
            // Only the calendar day is stored, not the time, so a reminder cannot fire twice on
            // the same day even if its time changes.
            mWasNotified = true;
            mDayNotified = DateTime.Now.DayOfYear;
            mYearNotified = DateTime.Now.Year;
        }


        public void DoOnReminderTasks(OptionsData optionsData)
        {
            try
            {
                // The shutdown step below runs whether or not the program launch succeeded.
                LoadProgram();
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to open program or file. Make sure that the path is correct.", "Flie Open Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ShutdownIfNecessary();
        }

        private void LoadProgram()
        {
            if (shouldLoadFile == true)
            {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();

                startInfo.FileName = programFileName;
                startInfo.Arguments = programArguments;
                // GetDirectoryName gives the folder of the file, so relative paths inside the
                // launched program resolve next to it.
                startInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(programFileName);

                try
                {
                    System.Diagnostics.Process.Start(startInfo);
                }
                catch (System.ComponentModel.Win32Exception e)
                {
                    string errorText = "Failed to open file.";
                    // NativeErrorCode carries the Win32 error number: 2 is file not found and 5 is
                    // access denied. Any other code shows only the generic text.
                    if (e.NativeErrorCode == ERROR_FILE_NOT_FOUND)
                        errorText += " File Not found.";
                    else if (e.NativeErrorCode == ERROR_ACCESS_DENIED)
                        errorText += "Access was denied.";

                    MessageBox.Show(errorText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception)
                {
                    MessageBox.Show("Failed to open file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // Shutdowns the computer, if necessary.
        private void ShutdownIfNecessary()
        {
            // None is -1, which is not a valid Win32Shutdown flag, so it must return before any
            // WMI call.
            if (mShutDownType == ShutdownType.None)
                return;

            using (System.Management.ManagementClass win32 =
                new System.Management.ManagementClass("Win32_OperatingSystem"))
            {
                win32.Get();
                // Shutdown and reboot need the shutdown privilege, which WMI uses only when
                // EnablePrivileges is set on the scope.
                win32.Scope.Options.EnablePrivileges = true;
                System.Management.ManagementBaseObject paramList =
                            win32.GetMethodParameters("Win32Shutdown");

                // Sets shutdown flags for shutdown, reboot or logoff
                paramList["Flags"] = ((int)mShutDownType).ToString();
                paramList["Reserved"] = "0";
                // Win32_OperatingSystem normally has a single instance, so the method is invoked
                // once.
                foreach (System.Management.ManagementObject obj in win32.GetInstances())
                {
                    obj.InvokeMethod("Win32Shutdown", paramList, null);
                }
            }
        }


        // Saves notification in text format for future reference
        public void Save(System.IO.StreamWriter sw)
        {
            // The field order written here must match the read order in Load exactly, one value
            // per line; adding, removing or moving a line here without the same change in Load
            // shifts every later field.
            sw.WriteLine((int)mOccurrenceType);
            sw.WriteLine(mName);
            sw.WriteLine(mHour);
            sw.WriteLine(mMinute);
            sw.WriteLine(mIsAm);

            if (weeks != null)
            {
                // The day list is written as a count followed by one line per day. For example,
                // Monday and Friday give "2", "1", "5", since DayOfWeek counts from Sunday as 0. A
                // null list writes a count of 0, so it loads back as an empty list rather than
                // null.
                sw.WriteLine(weeks.Count);
                foreach (DayOfWeek itor in weeks)
                {
                    sw.WriteLine((int)itor);
                }
            }
            else
            {
                sw.WriteLine(0);
            }


            sw.WriteLine(mProgramFileName);
            sw.WriteLine(mProgramArguments);
            sw.WriteLine(mShouldLoadFile);
            sw.WriteLine(mDayofTheMonth);
            sw.WriteLine(mMonth);
            sw.WriteLine(mYear);
            sw.WriteLine(mWasNotified);
            // The save day and year are written so that Load can clear a notified flag that
            // belongs to an earlier day.
            sw.WriteLine(System.DateTime.Now.DayOfYear);
            sw.WriteLine(System.DateTime.Now.Year);
            sw.WriteLine(mDayNotified);
            sw.WriteLine(mYearNotified);
            sw.WriteLine(mIsProtected);
            sw.WriteLine(mShouldPlaySound);
            sw.WriteLine(mShouldPlayDefaultSound);
            sw.WriteLine(mSoundFilePath);
            sw.WriteLine(mShouldLoopSound);
            sw.WriteLine((int)mShutDownType);
        }

        // Loads notification from file based on stream reader given by parent class.
        public void Load(System.IO.StreamReader sr)
        {
            mOccurrenceType = (Occurrence)int.Parse(sr.ReadLine());
            mName = sr.ReadLine();
            mHour = int.Parse(sr.ReadLine());
            mMinute = int.Parse(sr.ReadLine());
            mIsAm = bool.Parse(sr.ReadLine());
            // Load expects exactly the layout Save writes. A short file makes ReadLine return
            // null, and a malformed value makes Parse throw, which leaves this object partly
            // filled.
            Int32 count = int.Parse(sr.ReadLine());

            // An existing list is kept and the loaded days are appended to it, so loading into a
            // used instance adds to its days. A count of 0 still leaves a non-null, empty list.
            if (mWeeks == null)
                mWeeks = new List<DayOfWeek>();

            for (int i = 0; i < count; ++i)
            {
                mWeeks.Add((DayOfWeek)int.Parse(sr.ReadLine()));
            }

            mProgramFileName = sr.ReadLine();
            mProgramArguments = sr.ReadLine();
            mShouldLoadFile = bool.Parse(sr.ReadLine());
            mDayofTheMonth = int.Parse(sr.ReadLine());
            mMonth = int.Parse(sr.ReadLine());
            mYear = int.Parse(sr.ReadLine());
            mWasNotified = bool.Parse(sr.ReadLine());
            int dayCurrent = int.Parse(sr.ReadLine());
            int yearCurrent = int.Parse(sr.ReadLine());

            // A reminder marked as notified stays marked only if the file was saved on the same
            // day of the same year it is loaded. Otherwise it may fire again today.
            if (mWasNotified == true)
            {
                if (dayCurrent != DateTime.Now.DayOfYear ||
                    yearCurrent != DateTime.Now.Year)
                    mWasNotified = false;
            }
            
            mDayNotified = int.Parse(sr.ReadLine());
            mYearNotified = int.Parse(sr.ReadLine());
            mIsProtected = bool.Parse(sr.ReadLine());
            mShouldPlaySound = bool.Parse(sr.ReadLine());
            mShouldPlayDefaultSound = bool.Parse(sr.ReadLine());
            mSoundFilePath = sr.ReadLine();
            mShouldLoopSound = bool.Parse(sr.ReadLine());
            mShutDownType = (ShutdownType)int.Parse(sr.ReadLine());
        }
    }
}
