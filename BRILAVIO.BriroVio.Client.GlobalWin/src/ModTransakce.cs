/*
 * Declares ModTransakce, a BaseControl carrying a Global reference and a ksModRead flag, matching
 * the field pair in Funkce.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.Alerter;
using BRILAVIO.BriroVio.Client.Common;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.Data;
using Microsoft.SqlServer.Server;
using BRILAVIODevExpressControls;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
  public partial class ModTransakce : BaseControl
  {
    private Global global;
    /// <summary>
    /// Starts false; the initializer matches the bool default.
    /// </summary>
    private bool ksModRead = false;
  }
}
