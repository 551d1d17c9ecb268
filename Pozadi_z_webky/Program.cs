/*
 * Entry point: turns on visual styles, makes GDI+ text rendering the default, then runs Form1's
 * message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace Pozadi_z_webky
{
    static class Program
    {
        /// <summary>
        /// Hlavní vstupní bod aplikace.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true);
            Application.Run(new Form1());
        }
    }
}
