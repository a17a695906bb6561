/*
 * Declares Monitor, a BaseControl subclass with a private Global reference field.
 */
using BRILAVIO.BriroVio.Client.Common;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.Data;
using BRILAVIO.BriroVio.Client.KSTerminal;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using BRILAVIODevExpressControls;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
  public partial class Monitor : BaseControl
  {
    /// <summary>
    /// Defaults to null; it must be assigned before any member uses it.
    /// </summary>
    private Global global;
  }
}
