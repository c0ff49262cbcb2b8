/*
 * Entry point: runs the Windows Forms message loop on MainForm.
 */
using System;
using System.Windows.Forms;

namespace csLPG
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
