/*
 * Fills the data pool through SignIn.Run before the main window opens, then runs that window.
 */
using System;
using System.Windows.Forms;
using MenuClass;

namespace DetailQuery
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            SignIn.Run();
            Application.Run(new FormMainInfo());
        }
    }
}
