/*
 * Starts the Windows Forms application, running MainForm as its main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace BRILAVIO.BravavelIPSetup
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
