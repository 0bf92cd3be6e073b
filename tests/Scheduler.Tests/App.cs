using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Scheduler;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scheduler.Tests
{
    /// <summary>
    /// Drives the program as a user would: Form1 built and shown as Main does, its menu handlers
    /// called, and modal dialogs answered from a timer while their message loop runs.
    /// </summary>
    public sealed class App : IDisposable
    {
        public readonly Form1 Form;

        /// <summary>Where the program keeps its reminder list (lst) and options (opt).</summary>
        public static readonly string DataDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

        /// <summary>
        /// Starts the program. A fresh start first removes what an earlier start saved.
        /// </summary>
        public App(bool fresh = true)
        {
            if (fresh)
            {
                System.IO.File.Delete(System.IO.Path.Combine(DataDir, "lst"));
                System.IO.File.Delete(System.IO.Path.Combine(DataDir, "opt"));
            }
            // The default alert sound lies beside the executable, as it does beside the program.
            string bell = System.IO.Path.Combine(DataDir, "bell.wav");
            if (!System.IO.File.Exists(bell))
                System.IO.File.Copy(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(Form1).Assembly.Location), "bell.wav"), bell);
            Form = new Form1();
            Form.Show();
            Pump();
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)Field(owner, field).GetValue(owner);
        }

        public static void Set(object owner, string field, object value)
        {
            Field(owner, field).SetValue(owner, value);
        }

        /// <summary>The named field, declared by the object's type or by one it derives from.</summary>
        private static FieldInfo Field(object owner, string field)
        {
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                    return info;
            }
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        public T Get<T>(string field)
        {
            return Get<T>(Form, field);
        }

        /// <summary>Clicks a context menu item through its handler, as the menu does.</summary>
        public void Click(string handler)
        {
            Call(Form, handler, Form, EventArgs.Empty);
            Pump();
        }

        /// <summary>
        /// Runs step on the UI thread's timer, again and again, until it returns true. A modal
        /// dialog opened afterwards is answered by it.
        /// </summary>
        public static void Later(Func<bool> step)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Stopped while the step runs: a step that opens a modal box must not run again
                // from that box's message loop.
                timer.Stop();
                if (step())
                    timer.Dispose();
                else
                    timer.Start();
            };
            timer.Start();
        }

        /// <summary>The shown form of the given type, or null.</summary>
        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        /// <summary>
        /// Answers the next message box with OK and hands back its text.
        /// </summary>
        public static void AnswerMessageBox(Action<string> seen)
        {
            Later(delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (box == null)
                    return false;
                seen(Get<string>(box, "msgbox_text"));
                box.Close();
                return true;
            });
        }

        /// <summary>
        /// Answers the next file dialog (Mono's own) with the given path, as a user typing it.
        /// </summary>
        public static void AnswerFileDialog(string path)
        {
            Later(delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (form == null)
                    return false;
                FileDialog dialog = Get<FileDialog>(form, "owner");
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, "openSaveButton").PerformClick();
                return true;
            });
        }

        /// <summary>The days of the shown month that the calendar highlights.</summary>
        public int[] HighlightedDays()
        {
            bool[] flags = Get<bool[]>(Get<CalendarRenderer>("mCurrentCalanderRenderer"), "mIsDayHiLighted");
            int days = Get<CalendarMonth>("mCalendar").GetDaysInMonth();
            return Enumerable.Range(1, days).Where(day => flags[day - 1]).ToArray();
        }

        /// <summary>Enters the password in the next password dialog and presses OK.</summary>
        public static void AnswerPassword(string password)
        {
            Later(delegate
            {
                EnterPasswordDialog dialog = Open<EnterPasswordDialog>();
                if (dialog == null)
                    return false;
                Get<TextBox>(dialog, "PasswordTextbox").Text = password;
                Get<Button>(dialog, "OkButton").PerformClick();
                return true;
            });
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f != Form)
                    f.Hide();
            }
            Form.Close();
            Form.Dispose();
            Pump();
        }
    }
}
