using System;
using System.Windows.Forms;

namespace VelriVia
{
    /// <summary>
    /// Main class of the VelriVia
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Entry point for program execution
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Updater());
        }
    }
}
