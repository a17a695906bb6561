/*
 * Declares ModHodnotaControl, a BaseControl with a private Global field and a constructor that
 * runs designer initialization.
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
using BRILAVIO.BriroVio.Client.Data;
using Microsoft.SqlServer.Server;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
  public partial class ModHodnotaControl : BaseControl
  {
    private Global global;

    public ModHodnotaControl()
    {
      // Must run before any designer-created control is touched, since those controls are created
      // inside it.
      InitializeComponent();
    }
  }
}
