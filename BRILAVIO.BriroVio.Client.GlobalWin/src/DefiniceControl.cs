/*
 * Declares the DefiniceControl user control, derived from BaseControl, with one private field
 * holding a Global reference.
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
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BRILAVIO.BriroVio.Client.Data;
using Microsoft.SqlServer.Server;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
  public partial class DefiniceControl : BaseControl
  {
    /// <summary>
    /// Unassigned here, so it is null until set; code using it must assign it first.
    /// </summary>
    private Global global;
  }
}
