using System;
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

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
  /// <summary>
  /// Odehrává se v trochu víc objektech,
  /// normalizace práv se bude provádět zde takže jsme zde 
  /// </summary>
  public partial class Access : BaseControl
  {
    #region proměnné a property

    /// <summary>
    /// Grid view shown inside this control; the field holds a reference, and nothing shown here
    /// creates it or sets its parent.
    /// </summary>
    AccessGridView accessGridView;

    Global global;

    //pro skrývání tlačítek
    int iSirkaM;
    /// <summary>
    /// Width seen on the previous resize, set beside iSirkaM; the shown code never reads either
    /// field.
    /// </summary>
    int lastwidth;

    //datum pro posledny zaznam vyvolany v edit
    DateTime dtDatum;

    #endregion
  }
}
