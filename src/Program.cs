/*
 * Enables visual styles and runs DatahubMainForm as the application's window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace CVRConnect
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new DatahubMainForm());
        }
    }
}
