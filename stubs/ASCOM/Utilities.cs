// Stand-in for the telescope platform's utilities: sexagesimal text and time conversions (real
// work), and a chooser that lists the simulated mounts of this stand-in, not installed drivers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ASCOM.Utilities
{
    /// <summary>
    /// Angle and time conversions.
    /// </summary>
    public class Util
    {
        /// <summary>Degrees as text like -12° 34' 56".</summary>
        public string DegreesToDMS(double degrees)
        {
            return Sexagesimal(degrees, true, "° ", "' ", "\"");
        }

        /// <summary>Degrees as text like 123° 45'.</summary>
        public string DegreesToDM(double degrees)
        {
            return Sexagesimal(degrees, false, "° ", "'", "");
        }

        /// <summary>Hours as text like 12:34:56.</summary>
        public string HoursToHMS(double hours)
        {
            return Sexagesimal(hours, true, ":", ":", "");
        }

        /// <summary>Julian date (UT) of a local time.</summary>
        public double DateLocalToJulian(DateTime localDate)
        {
            return Julian(localDate.ToUniversalTime());
        }

        /// <summary>A local time as UTC.</summary>
        public DateTime DateLocalToUTC(DateTime localDate)
        {
            return localDate.ToUniversalTime();
        }

        internal static double Julian(DateTime utc)
        {
            return (utc - new DateTime(2000, 1, 1, 12, 0, 0)).TotalDays + 2451545.0;
        }

        // Rounds to whole seconds (or minutes), so 59.9999" carries into the next minute.
        private static string Sexagesimal(double value, bool seconds, string first, string second, string third)
        {
            long per = seconds ? 3600 : 60;
            long units = (long)Math.Round(Math.Abs(value) * per);
            string text = (value < 0 && units > 0 ? "-" : "") + (units / per).ToString("00") + first + (units / (per / 60) % 60).ToString("00") + second;
            return seconds ? text + (units % 60).ToString("00") + third : text + third;
        }
    }

    /// <summary>
    /// Lets the user pick one of the stand-in's simulated mounts.
    /// </summary>
    public class Chooser
    {
        internal static readonly string[] Ids = { "Simulator.Telescope", "Celestron.Telescope" };

        public string DeviceType { get; set; } = "Telescope";

        /// <summary>
        /// Shows a modal list with currentId selected; returns the chosen id, or "" when cancelled.
        /// </summary>
        public string Choose(string currentId)
        {
            using (SmallDialog dialog = new SmallDialog(DeviceType + " Chooser", 50))
            {
                ListBox list = new ListBox { Bounds = new Rectangle(10, 10, 240, 40) };
                list.Items.AddRange(Ids);
                list.SelectedIndex = Math.Max(0, Array.IndexOf(Ids, currentId));
                list.DoubleClick += (s, e) => dialog.DialogResult = DialogResult.OK;
                dialog.Controls.Add(list);
                dialog.ActiveControl = list;
                return dialog.ShowDialog() == DialogResult.OK ? (string)list.SelectedItem : "";
            }
        }
    }

    /// <summary>
    /// A fixed modal dialog with OK and Cancel under a body of the given height.
    /// </summary>
    internal class SmallDialog : Form
    {
        internal SmallDialog(string title, int height)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new Size(260, height + 50);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(90, height + 18) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(175, height + 18) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Adds a labelled number field on the given row.</summary>
        internal NumericUpDown AddField(string label, int row, double min, double max, double value)
        {
            int y = 10 + 27 * row;
            Controls.Add(new Label { Text = label, Bounds = new Rectangle(10, y + 3, 115, 20) });
            NumericUpDown field = new NumericUpDown { Bounds = new Rectangle(130, y, 120, 20), DecimalPlaces = 4, Minimum = (decimal)min, Maximum = (decimal)max, Value = (decimal)value };
            Controls.Add(field);
            return field;
        }
    }
}
