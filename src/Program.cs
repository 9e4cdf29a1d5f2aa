using System;
using System.Windows.Forms;

// The tests start GuideForm2's guiding as its target chooser does.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("DSR3.Tests")]

namespace DSR3
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
