/*
 * Starts the updater as a Windows Forms application: it turns on visual styles, then runs the
 * Aktualizace window until that window closes.
 */
using System;
using System.Windows.Forms;

namespace Aktualizace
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
            Application.Run(new Aktualizace());
        }
    }
}
