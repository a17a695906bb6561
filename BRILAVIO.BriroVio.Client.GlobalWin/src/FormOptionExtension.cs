/*
 * Reads and writes a FormOption's integer window state as the Windows Forms FormWindowState enum,
 * converting by plain casts in both directions.
 */
using BRILAVIO.BriroVio.Client.Global;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public static class FormOptionExtension
    {
        public static FormWindowState GetWindowState(this FormOption formOption)
        {
            return (FormWindowState)formOption.WindowStateBase;
        }
        public static void SetWindowState(this FormOption formOption, FormWindowState state)
        {
            // Stores the enum's underlying number; for example, Maximized is saved as 2.
            formOption.WindowStateBase = (int)state;
        }
    }
}
