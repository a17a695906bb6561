/*
 * Declares a private enum nested in frmDialogMessengerDefinice that gives its five action kinds
 * fixed integer values from 0 to 4.
 */
using System.IO.Ports;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class frmDialogMessengerDefinice : frmDialog
    {
        enum Akce
        {
            AkceNaAdresovyBod=0,
            SpustitAplikaci=1,
            ZaslatEmail=2,
            ZaslatZpravuNaPC = 3,
            PoslatDataTcpIp = 4
        }

    }
}
