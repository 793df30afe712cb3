/*
 * Opens the settings window on a session built from default settings and two empty strings, and
 * runs until that window closes.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var cfg = new AppSettings();
            var session = new AppSession("", "", cfg);
            Application.Run(new FrmLocantoEsSetting(session));
        }
    }
}
