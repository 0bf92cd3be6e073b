/*
 * Keeps the trial and unlock state for the application under a per-user registry key, recording
 * the first start-up day and year once and comparing them with today's date to count the days left
 * in a fixed trial. InitNecessaryDRMData should run before the trial is checked, since it writes
 * the start values that GetDaysLeftInTrial reads. Every other method reopens the key itself and
 * creates it if it is absent.
 */
using System;
using Microsoft.Win32;

namespace Scheduler
{
    public class DRMManager
    {
        private const string IS_SOFTWARE_ACTIVE_REG_NAME = "159402764195"; 
        private const string FIRST_START_UP_DAY_REG_NAME = "553e564545tf";
        private const string FIRST_START_UP_YEAR_REG_NAME = "565647777753";
        private const string DIRECTORY_NAME = "51030MAX";
        private const string DRM_DATA_DIR = "22201939842"; // keep directory name as innocuous looking as possible
        private const int TRIAL_PERIOD_LENGTH = 15;

        private string GetFullRegDirectory()
        {
            return @"Software\" + DIRECTORY_NAME + @"\" + DRM_DATA_DIR;
        }

        public void InitNecessaryDRMData()
        {
            RegistryKey drmRegDirectory = CreateRegDirectory();
            if (drmRegDirectory.GetValue(IS_SOFTWARE_ACTIVE_REG_NAME) == null)
            {
                drmRegDirectory.SetValue(IS_SOFTWARE_ACTIVE_REG_NAME, false);
            }

            SetFirstStartUpDate(drmRegDirectory);
        }
         

        /// <summary>
        /// Opens the key for writing and creates it under HKEY_CURRENT_USER on first use, so every
        /// caller gets a key even on a fresh profile.
        /// </summary>
        private RegistryKey CreateRegDirectory()
        {
            RegistryKey drmRegDirectory = Registry.CurrentUser.OpenSubKey(GetFullRegDirectory(), true);            
            if(drmRegDirectory == null)
            {
                drmRegDirectory = Registry.CurrentUser.CreateSubKey(GetFullRegDirectory());                
            }
            return drmRegDirectory;
        }

        /// <summary>
        /// Each value is written only when it is absent, so later starts keep the first recorded
        /// date and relaunching does not restart the trial.
        /// </summary>
        private void SetFirstStartUpDate(RegistryKey key)
        {
            if (key.GetValue(FIRST_START_UP_DAY_REG_NAME) == null)
            {
                key.SetValue(FIRST_START_UP_DAY_REG_NAME, System.DateTime.Now.DayOfYear);
            }

            if (key.GetValue(FIRST_START_UP_YEAR_REG_NAME) == null)
            {
                key.SetValue(FIRST_START_UP_YEAR_REG_NAME, System.DateTime.Now.Year);
            }
        }
        
        /// <summary>
        /// A clock set before the start year or start day gives 0. Across a year change, start day
        /// 360 and today day 5 give subday 365 - 360 + 5 = 10, so 5 days remain. Within one year,
        /// start day 100 and today day 116 give 15 - 16 = -1, which is clamped to 0.
        /// </summary>
        public int GetDaysLeftInTrial()
        {
            if (System.DateTime.Now.Year < GetStartYear())
            {
                return 0;
            }
            else if (System.DateTime.Now.Year > GetStartYear())
            {
                int subday = 365 - GetStartDayinYear() + System.DateTime.Now.DayOfYear;
                if (subday > TRIAL_PERIOD_LENGTH)
                {
                    return 0;
                }
                else
                {
                    return TRIAL_PERIOD_LENGTH - subday;
                }
            }
            
            if (System.DateTime.Now.DayOfYear < GetStartDayinYear())
            {
                return 0;
            }

            int dayRemaining = TRIAL_PERIOD_LENGTH - (System.DateTime.Now.DayOfYear - GetStartDayinYear());
            if (dayRemaining >= 0)
            {
                return dayRemaining;
            }

            return 0;
        }
                
        /// <summary>
        /// Returns 0 when the value is missing; otherwise reads back the int that
        /// SetFirstStartUpDate stored.
        /// </summary>
        private int GetStartYear()
        {
            RegistryKey drmRegDirectory = CreateRegDirectory();            
            if (drmRegDirectory == null)
            {
                return 0;
            }

            if (drmRegDirectory.GetValue(FIRST_START_UP_YEAR_REG_NAME) != null)
            {
                return (int)drmRegDirectory.GetValue(FIRST_START_UP_YEAR_REG_NAME);
            }

            return 0;
        }

        private int GetStartDayinYear()
        {
            RegistryKey drmRegDirectory = CreateRegDirectory();
            if (drmRegDirectory == null)
            {
                return 0;
            }           

            if (drmRegDirectory.GetValue(FIRST_START_UP_DAY_REG_NAME) != null)
            {
                return (int)drmRegDirectory.GetValue(FIRST_START_UP_DAY_REG_NAME);
            }

            return 0;
        }

        public void UnlockSoftware()
        {
            RegistryKey drmRegDirectory = CreateRegDirectory();

            drmRegDirectory.SetValue(IS_SOFTWARE_ACTIVE_REG_NAME, true);
            
        }

        public bool IsSoftwareUnlocked()
        {
            RegistryKey drmRegDirectory = CreateRegDirectory();
            if (drmRegDirectory == null)
            {
                return false;
            }
            // The flag is read back as a string and parsed, so the software counts as unlocked
            // only when the value is present and parses to true.
            return (drmRegDirectory.GetValue(IS_SOFTWARE_ACTIVE_REG_NAME) != null && (Boolean.Parse((string)drmRegDirectory.GetValue(IS_SOFTWARE_ACTIVE_REG_NAME))));
        }


        public void InvokeBuy()
        {
            System.Diagnostics.Process.Start("http://www.shop.example/purchaseRemindMi.html");
        }
    }
}
