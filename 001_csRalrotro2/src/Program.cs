/*
 * Entry point: runs MainForm on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace csRalrotro
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
