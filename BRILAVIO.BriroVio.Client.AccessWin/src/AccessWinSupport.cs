/*
 * Shows a warning message box with a single OK button through DevExpress XtraMessageBox, titled
 * with the application name read from the resource manager.
 */
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class AccessWinSupport
    {
        internal static void MessageBoxShow(string message)
        {
            XtraMessageBox.Show(
                message,
                ResourceManager.ObjectRM.GetString("ApplicationName"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
        }
    }
}
