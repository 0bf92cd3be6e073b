using System.Windows.Forms;

namespace Scheduler
{
    /// <summary>
    /// The borderless, tinted window behind the calendar. Form1 sets its colour, opacity, size
    /// and place, and moves, shows and hides it with the calendar.
    /// </summary>
    public class Transparent : Form
    {
        public Transparent()
        {
            AutoScaleMode = AutoScaleMode.None;
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Name = "Transparent";
        }
    }
}
