/*
 * Declares MonitorTreeListView state: a Global reference, two width integers and two DevExpress
 * image combo box repository items.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using BRILAVIO.BriroVio.Client.Data;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
  public partial class MonitorTreeListView : BaseControl
  {
    #region proměnné a property

    Global global;

    // pro skryvani tlacitka Editovat
    int iSirkaM;
    int lastwidth;
    /// <summary>
    /// Each stays null until an instance is created and assigned.
    /// </summary>
    private RepositoryItemImageComboBox repositoryItemImageComboBoxFce;
    private RepositoryItemImageComboBox repositoryItemImageComboBoxTerminal;
    #endregion
  }
}
