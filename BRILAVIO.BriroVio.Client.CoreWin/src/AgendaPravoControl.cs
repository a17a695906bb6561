/*
 * Edits rights to agendas, held in one flat list of AgendaPravoItem records. Skupina and agenda
 * records fill the tree; the pravo and prvek records whose ParentField equals the focused node's
 * KeyField fill the two grids beside it. Each record reports property changes to item_ChangedData,
 * which applies dependencies between pravo records and rolls the three-state ResultState up from
 * pravo and prvek records to their agenda, and from agendas to their skupina. Bulk operations turn
 * bHandleItemChange off and wrap their work in ControlUpdate(true) and ControlUpdate(false), so
 * the per-record handler stays silent until the roll-ups are recomputed once. OnDataChange binds
 * the tree, fills the caption editors and subscribes the handler from the current Data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
using DevExpress.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.Core;
using RepositoryItemImageComboBox = BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
  /// <summary>
  /// Embed control editace práv k agendám.
  /// </summary>
  public partial class AgendaPravoControl : EmbeddedControl
  {
    /// <summary>
    /// Backing fields for the binding sources. They are created lazily by BsAgenda, BsPA and BsPS,
    /// and each is attached to its tree or grid on first access.
    /// </summary>
    private BindingSource bsAgenda;
    private BindingSource bsPA;
    private BindingSource bsPS;

    /// <summary>
    /// Backing fields for the lazily built editors. FillCaptionRepositories reads the two caption
    /// fields directly, so it relies on the constructor having already created them through their
    /// properties.
    /// </summary>
    private RepositoryItemImageComboBox rpsImageBoxPaNazev;
    private RepositoryItemImageComboBox rpsImageBoxPsNazev;
    private RepositoryItemImageComboBox rpsImageBoxPravo;
    /// <summary>
    /// Tree node under the mouse when the popup menu opened. ppmAgendy_Popup sets it and
    /// ppmAgendaItem_ItemClick reads it.
    /// </summary>
    private TreeListNode popUpNode;

    /// <summary>
    /// Starts as Uzivatel, which matches the designer state: the toolbar is visible and the popup
    /// inherit entry is shown.
    /// </summary>
    private KodAgenda agenda = KodAgenda.Uzivatel;

    #region ... vlastnosti ...

    /// <summary>
    /// talto vlastnost vráti console typ definovaný pre daný control, (preto je definovaný len pre zložité controly)
    /// </summary>
    protected override Type Type
    {
      get { return typeof(AgendaPravoControl); }
    }

    /// <summary>
    /// Nastavení/získání typu agendy.
    /// </summary>
    public override KodAgenda Agenda
    {
      get { return agenda; }
      set
      {
        // The toolbar (inherit, real rights) and the popup "inherit" entry are offered only for
        // the Uzivatel agenda. Any other code hides both.
        agenda = value;
        bar.Visible = (agenda == KodAgenda.Uzivatel);
        bbiPpmInherit.Visibility = (agenda == KodAgenda.Uzivatel) ? BarItemVisibility.Always : BarItemVisibility.Never;
      }
    }

    /// <summary>
    /// The tree is bound to this BindingSource only once. Later loads replace
    /// BindingSource.DataSource and leave the tree's binding in place.
    /// </summary>
    private BindingSource BsAgenda
    {
      get
      {
        if (bsAgenda == null)
        {
          bsAgenda = new BindingSource();
          trlAgenda.DataSource = bsAgenda;
        }
        return bsAgenda;
      }
    }

    private BindingSource BsPA
    {
      get
      {
        if (bsPA == null)
        {
          bsPA = new BindingSource();
          gdcPA.DataSource = bsPA;
        }
        return bsPA;
      }
    }

    private BindingSource BsPS
    {
      get
      {
        if (bsPS == null)
        {
          bsPS = new BindingSource();
          gdcPS.DataSource = bsPS;
        }
        return bsPS;
      }
    }

    /// <summary>
    /// Data must hold a List&lt;AgendaPravoItem&gt;. Every lookup and roll-up in this control
    /// filters this one list.
    /// </summary>
    private List<AgendaPravoItem> DataSource
    {
      get
      {
        return (List<AgendaPravoItem>)Data;
      }
    }

    /// <summary>
    /// repozitory s jednej pravo options
    /// </summary>
    private RepositoryItemImageComboBox RpsImageBoxPravo
    {
      // Shared by the value, visible and editable columns. The four items carry values and image
      // indexes 0 to 3 and advance on a single click, with no drop-down. gdv_ShownEditor removes
      // entries from the active editor by position, so the order of this list matters.
      get
      {
        if (rpsImageBoxPravo == null)
        {
          rpsImageBoxPravo = new RepositoryItemImageComboBox();
          rpsImageBoxPravo.AutoHeight = false;
          rpsImageBoxPravo.CycleOnDblClick = false;
          rpsImageBoxPravo.CycleOnSingleClick = true;
          rpsImageBoxPravo.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
          rpsImageBoxPravo.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 0, 0),
                                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 1, 1),
                                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 2, 2),
                                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 3, 3)});
          rpsImageBoxPravo.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
          rpsImageBoxPravo.SmallImages = ObjectRM.RightImages;
          rpsImageBoxPravo.Buttons.Clear();
          // Each change is posted at once, so the bound record updates and item_ChangedData fires
          // while the cell is still being edited.
          rpsImageBoxPravo.EditValueChanged += new EventHandler(rpsImageBox_EditValueChanged);
        }

        return rpsImageBoxPravo;
      }
    }


    /// <summary>
    /// repository s nazvem práva
    /// </summary>
    private RepositoryItemImageComboBox RpsImageBoxPaNazev
    {
      // Maps a pravo record's KeyField to its caption and image, so the caption column, bound to
      // KeyField, shows text instead of the key. FillCaptionRepositories fills the items.
      get
      {
        if (rpsImageBoxPaNazev == null)
        {
          rpsImageBoxPaNazev = new RepositoryItemImageComboBox();
          rpsImageBoxPaNazev.CycleOnDblClick = false;
          rpsImageBoxPaNazev.CycleOnSingleClick = true;
          rpsImageBoxPaNazev.SmallImages = ObjectRM.SmallImages;
          rpsImageBoxPaNazev.Buttons.Clear();

          rpsImageBoxPaNazev.EditValueChanged += new EventHandler(rpsImageBox_EditValueChanged);
        }

        return rpsImageBoxPaNazev;
      }
    }

    /// <summary>
    /// repository s nazvem prvku
    /// </summary>
    public RepositoryItemImageComboBox RpsImageBoxPsNazev
    {
      get
      {
        if (rpsImageBoxPsNazev == null)
        {
          rpsImageBoxPsNazev = new RepositoryItemImageComboBox();
          rpsImageBoxPsNazev.CycleOnDblClick = false;
          rpsImageBoxPsNazev.CycleOnSingleClick = true;
          rpsImageBoxPsNazev.SmallImages = ObjectRM.SmallImages;
          rpsImageBoxPsNazev.Buttons.Clear();

          rpsImageBoxPsNazev.EditValueChanged += new EventHandler(rpsImageBox_EditValueChanged);
        }

        return rpsImageBoxPsNazev;
      }
    }

    #endregion

    /// <summary>
    /// The column editors can be assigned only after InitializeComponent has created the columns.
    /// The assignments also force creation of the lazy editors that FillCaptionRepositories needs.
    /// </summary>
    public AgendaPravoControl()
    {
      InitializeComponent();

      colPaValue.ColumnEdit = RpsImageBoxPravo;
      colPsVisible.ColumnEdit = RpsImageBoxPravo;
      colPsEditable.ColumnEdit = RpsImageBoxPravo;
      colPaCaption.ColumnEdit = RpsImageBoxPaNazev;
      colPsCaption.ColumnEdit = RpsImageBoxPsNazev;

      trlAgenda.SelectImageList = ObjectRM.SmallImages;
      barManager.Images = ObjectRM.SmallImages;

      barManagerToLocalize = barManager;
    }

    #region ... metody ...

    /// <summary>
    /// provede nastavení listu a controlů v případě zmeny
    /// </summary> 
    private void ControlUpdate(bool begin)
    {
      // Calls must be paired: every ControlUpdate(true) has to be followed by
      // ControlUpdate(false), or the tree and both grids stay frozen.
      if (begin)
      {
        trlAgenda.BeginUpdate();
        gdvPA.BeginUpdate();
        gdvPS.BeginUpdate();
      }
      else
      {
        trlAgenda.EndUpdate();
        gdvPA.EndUpdate();
        gdvPS.EndUpdate();
      }
    }

    /// <summary>
    /// načte moznosti práv
    /// </summary>
    public void SetPravoAgendaInherit(List<AgendaPravoItem> dataForInherit)
    {
      // Copies the direct values of dataForInherit into the Inherit values of the matching records
      // here. Prvek records are matched by IdAgenda and IdPrvek, pravo records by IdAgenda and
      // IdPravoTyp. A record with no match, or with more than one, is skipped. Change handling is
      // off during the loop, and no data-change event is raised afterwards.
      bHandleItemChange = false;
      ControlUpdate(true);

      AgendaPravoItem findItem = null;
      foreach (var prvek in dataForInherit)
      {
        if (prvek.IsPrvek)
        {
          findItem = GetItemPrvek((int)prvek.IdAgenda, (int)prvek.IdPrvek);
          if (findItem != null)
          {
            findItem.VisibleInherit = prvek.VisibleDirect;
            findItem.EditableInherit = prvek.EditableDirect;
          }
        }
        if (prvek.IsPravo)
        {
          findItem = GetItemPravo((int)prvek.IdAgenda, (int)prvek.IdPravoTyp);
          if (findItem != null)
          {
            findItem.OptionInherit = prvek.OptionDirect;
          }
        }
      }

      // Agendas first, then skupiny, because a skupina's state is computed from its agendas'
      // ResultState.
      SetResultStateAgenda();
      SetResultStateSkupina();
      ControlUpdate(false);
      bHandleItemChange = true;
    }

    /// <summary>
    /// napne data do prvního a druhého gdv, gdv ktrery obsahuje pristupy a gdv,
    /// který obsahuje prvky viditelnosti a editovatelnosti
    /// </summary>
    private void SetPravoData()
    {
      // With no focused node the grids keep their previous lists. A focused skupina normally has
      // no pravo or prvek children, so both grids get empty lists.
      AgendaPravoItem parentItem = null;
      if (trlAgenda.FocusedNode != null)
      {
        parentItem = (AgendaPravoItem)trlAgenda.GetDataRecordByNode(trlAgenda.FocusedNode);
      }
      if (parentItem == null)
      {
        return;
      }
      var pravoItems = DataSource.Where(item => item.IsPravo && item.ParentField == parentItem.KeyField)
        .ToList();
      var prvekItems = DataSource.Where(item => item.IsPrvek && item.ParentField == parentItem.KeyField)
        .ToList();

      BsPA.DataSource = pravoItems;
      BsPS.DataSource = prvekItems;
    }

    /// <summary>
    /// Pushes a pravo record's direct option onto the rights it depends on. This happens only when
    /// its OptionResult is 1 or 3 and Zavislost is set. Example: the OptionResult is 1 and
    /// GetZavislost returns [5], so the single other record of the same agenda with IdPravoTyp 5
    /// receives the same OptionDirect.
    /// </summary>
    private void SetDependenceUp(AgendaPravoItem item)
    {
      if (!item.IsPravo)
      {
        return;
      }
      //prebiram primo, kdyz je mi nastavena, a ne z dedicnosti
      if (item.OptionResult == 0 || item.OptionResult == 2)
      {
        return;
      }
      if (!item.Zavislost.HasValue)
      {
        return;
      }

      var dependentIds = item.GetZavislost();
      foreach (var iID in dependentIds)
      {
        List<AgendaPravoItem> pravoItems = DataSource.Where(findItem => findItem.IdPravoTyp == iID &&
          findItem.IdAgenda == item.IdAgenda && findItem.KeyField != item.KeyField)
          .ToList();
        // A missing or ambiguous dependency target is skipped, not guessed.
        if (pravoItems.Count != 1)
        {
          continue;
        }
        pravoItems[0].OptionDirect = item.OptionDirect;
      }
      //musi se provest refresh v gdvPA pro zmenu v datech

      gdvPA.RefreshData();
    }

    /// <summary>
    /// The reverse of SetDependenceUp: other pravo records of the same agenda that list this
    /// record's IdPravoTyp as a dependency take over its OptionDirect, but only when their own
    /// OptionDirect is true. Example: A depends on B and A is true; setting B to false makes A
    /// false too. A record that is false or null is left unchanged.
    /// </summary>
    private void SetDependenceDown(AgendaPravoItem item)
    {
      if (!item.IsPravo)
      {
        return;
      }
      // neprebiram zavislost z dola, kdyz je nastaveny uz v dedicnosti
      if (item.OptionResult == 1)
      {
        return;
      }

      List<int> itemIDs = null;
      var itemsPravo = DataSource.Where(findItem => findItem.IsPravo &&
        findItem.IdAgenda == item.IdAgenda && findItem.KeyField != item.KeyField)
        .ToList();

      foreach (var findItem in itemsPravo)
      {
        itemIDs = findItem.GetZavislost();
        if (itemIDs == null)
        {
          continue;
        }
        if (!itemIDs.Contains((int)item.IdPravoTyp))
        {
          continue;
        }
        if (findItem.OptionDirect == true)
        {
          findItem.OptionDirect = item.OptionDirect;
        }
      }
      gdvPA.RefreshData();
    }

    /// <summary>
    /// nastavi vysledný stav agenda podle jeho prvku
    /// </summary>
    private void SetResultStateAgenda()
    {
      // Recomputes every agenda record in the list, one by one.
      List<AgendaPravoItem> childItems = DataSource.Where(childItem => childItem.IsAgenda).ToList();
      foreach (var item in childItems)
      {
        SetResultStateAgenda((int)item.IdAgenda);
      }
    }

    /// <summary>
    /// nastavi vysledný stav agenda podle jehdo prvku
    /// </summary>
    private void SetResultStateAgenda(int idAgenda)
    {
      //parent item je agenda.idAendda = idAgenda
      AgendaPravoItem parentItem = GetItemAgenda(idAgenda);

      //child items jsou item, item.idAgenda = parentItem.idAgenda
      List<AgendaPravoItem> childItems = DataSource.Where(childItem => { if (childItem.IsPrvek || childItem.IsPravo) return childItem.IdAgenda == parentItem.IdAgenda; else return false; })
        .ToList();

      // GetItemAgenda returns null unless exactly one agenda record has this id, so idAgenda must
      // name a single agenda for the filter above to work.
      SetResultState(parentItem, childItems);
    }

    private void SetResultStateSkupina()
    {
      // Recomputes every skupina from its agendas' current states, so the agendas must already be
      // up to date.
      List<AgendaPravoItem> childItems = DataSource.Where(childItem => childItem.IsSkupina).ToList();
      foreach (var item in childItems)
      {
        SetResultStateSkupina(item.IdSkupina);
      }
    }

    private void SetResultStateSkupina(int idSkupina)
    {
      // Children are the agenda records with the same IdSkupina. As in the agenda case, exactly
      // one skupina record must match.
      AgendaPravoItem parentItem = GetItemSkupina(idSkupina);
      List<AgendaPravoItem> childItems = DataSource.Where(childItem => childItem.IsAgenda && childItem.IdSkupina == parentItem.IdSkupina)
        .ToList();

      SetResultState(parentItem, childItems);
    }

    /// <summary>
    /// rozhodnuti o konecne podobe povoleni
    /// </summary>
    private void SetResultState(AgendaPravoItem parentItem, List<AgendaPravoItem> childItems)
    {
      // Three-state roll-up. Any null child makes the parent null. Otherwise no true child gives
      // false, all true gives true, and a mix gives null. Example: children true, true, false give
      // null; true, true give true. An empty child list gives false.
      int rightNull = 0, rightTrue = 0;
      foreach (var child in childItems)
      {
        if (child.ResultState.HasValue && child.ResultState.Value)
        {
          rightTrue++;
        }
        if (!child.ResultState.HasValue)
        {
          rightNull++;
        }
      }
      if (rightNull > 0)
      {
        parentItem.ResultState = null;
      }
      else
      {
        if (rightTrue == 0)
        {
          parentItem.ResultState = false;
        }
        else if (rightTrue == childItems.Count)
        {
          parentItem.ResultState = true;
        }
        else
        {
          parentItem.ResultState = null;
        }
      }
      // Refreshes the tree so the check boxes show the new parent state; gray means null.
      trlAgenda.RefreshDataSource();
    }

    /// <summary>
    /// najde item skupiny
    /// </summary>
    private AgendaPravoItem GetItemSkupina(int idSkupina)
    {
      // Returns the single match, or null when zero or several records match. GetItemAgenda,
      // GetItemPravo and GetItemPrvek follow the same rule.
      AgendaPravoItem item = null;
      var items = DataSource.Where(findItem => findItem.IsSkupina && findItem.IdSkupina == idSkupina)
        .ToList();
      if (items.Count == 1)
      {
        item = items[0];
      }
      return item;
    }

    /// <summary>
    /// najde item agendy
    /// </summary>
    private AgendaPravoItem GetItemAgenda(int idAgenda)
    {
      AgendaPravoItem item = null;
      var items = DataSource.Where(findItem => { if (findItem.IsAgenda) return findItem.IdAgenda == idAgenda; else return false; })
        .ToList();

      if (items.Count == 1)
      {
        item = items[0];
      }
      return item;
    }

    /// <summary>
    /// najde item práva
    /// </summary>
    private AgendaPravoItem GetItemPravo(int idAgenda, int idPravo)
    {
      AgendaPravoItem item = null;
      var items = DataSource.Where(findItem => { if (findItem.IsPravo) return (findItem.IdPravoTyp == idPravo && findItem.IdAgenda == idAgenda); else return false; })
        .ToList();

      if (items.Count == 1)
      {
        item = items[0];
      }
      return item;
    }

    /// <summary>
    /// najde item prvku
    /// </summary>
    private AgendaPravoItem GetItemPrvek(int idAgenda, int idPrvek)
    {
      AgendaPravoItem item = null;
      var items = DataSource.Where(findItem => { if (findItem.IsPrvek) return (findItem.IdPrvek == idPrvek && findItem.IdAgenda == idAgenda); else return false; })
        .ToList();

      if (items.Count == 1)
      {
        item = items[0];
      }
      return item;
    }

    /// <summary>
    /// zdedi moznosti z rodice
    /// </summary>
    private void Inherit()
    {
      // Clears every direct value on pravo and prvek records, with per-record handling off. The
      // roll-ups are recomputed once and a single data-change event is raised at the end.
      bHandleItemChange = false;
      ControlUpdate(true);

      List<AgendaPravoItem> childItems = DataSource
        .Where(childItem => childItem.IsPravo || childItem.IsPrvek).ToList();

      foreach (var item in childItems)
      {
        if (item.IsPrvek)
        {
          item.EditableDirect = item.VisibleDirect = null;
        }
        if (item.IsPravo)
        {
          item.OptionDirect = null;
        }
      }

      SetResultStateAgenda();
      SetResultStateSkupina();
      ControlUpdate(false);
      bHandleItemChange = true;

      ThrowDataChangeEvent();
    }

    /// <summary>
    /// nastavi práva vsem prvkum a modulum agendy 
    /// </summary>
    private void SetOptionAgenda(int idAgenda, bool? option)
    {
      // Sets the direct option of every pravo record of the agenda, and both visibility and
      // editability of every prvek record. Null means inherit. Only this agenda is recomputed, so
      // callers must update its skupina.
      List<AgendaPravoItem> childItems = DataSource
        .Where(item =>
          { if (item.IsPravo || item.IsPrvek) return item.IdAgenda == idAgenda; else return false;  })
        .ToList();

      foreach (var item in childItems)
      {
        if (item.IsPravo)
        {
          item.OptionDirect = option;
        }
        if (item.IsPrvek)
        {
          item.VisibleDirect = item.EditableDirect = option;
        }
      }
      SetResultStateAgenda(idAgenda);
    }

    /// <summary>
    /// nastavi práva vsem agendam ve skupině
    /// </summary>
    private void SetOptionSkupina(int idSkupina, bool? option)
    {
      // Expects exactly one skupina record with this id. The early ResultState assignment is
      // overwritten by the SetResultStateSkupina call at the end, which recomputes the state from
      // the agendas.
      AgendaPravoItem parentItem = GetItemSkupina(idSkupina);
      parentItem.ResultState = option;
      List<AgendaPravoItem> agendaItems = DataSource
        .Where(item => item.IsAgenda && item.IdSkupina == idSkupina)
        .ToList();

      foreach (var item in agendaItems)
      {
        SetOptionAgenda((int)item.IdAgenda, option);
      }
      SetResultStateSkupina(idSkupina);
    }
    #endregion

    #region ... eventy ...

    /// <summary>
    /// The toolbar handler for the inherit and real-rights buttons.
    /// </summary>
    private void Bar_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (e.Item == bbiInherit)
      {
        Inherit();
      }
      if (e.Item == bbiReal)
      {
        RealOptions();
      }
    }

    private void RealOptions()
    {
      // Expects the hosting form to be frmEdit. The dialog opens only when that form's EditRecord
      // is a Uzivatel.
      Uzivatel user = ((this.ParentForm as frmEdit).EditRecord as Uzivatel);
      if (user != null)
      {
        frmDialogAgendaPravoReal form = new frmDialogAgendaPravoReal(user);
        form.ShowDialog();
      }
    }

    /// <summary>
    /// Agenda nodes put their caption into both group titles. Skupina nodes and an empty focus
    /// format the titles with an empty string. The grids are then reloaded for the new node.
    /// </summary>
    private void trlAgenda_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
    {
      AgendaPravoItem item = null;
      if (e.Node != null)
      {
        item = (AgendaPravoItem)trlAgenda.GetDataRecordByNode(e.Node);
      }
      string title = string.Empty;
      if (item != null && item.IsAgenda)
      {
        title = item.GetCaption();
      }
      gcPA.Text = string.Format(ObjectRM.GetString("Core_AgendaPravoControl_gcPA"), title);
      gcPS.Text = string.Format(ObjectRM.GetString("Core_AgendaPravoControl_gcPS"), title);

      SetPravoData();
    }

    /// <summary>
    /// vytvori repository s konkretnim jmenem u skupin a agend pro name olumn
    /// </summary>
    private void trlAgenda_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
    {
      // For the state column, the default editor is replaced per node with a check box captioned
      // with the node's own caption. AllowGrayed lets a null ResultState appear as the
      // indeterminate state.
      if (e.Column == tlcAgenda)
      {
        e.RepositoryItem.Dispose();
        e.RepositoryItem = new RepositoryItemCheckEdit();
        ((RepositoryItemCheckEdit)e.RepositoryItem).Caption = ((AgendaPravoItem)trlAgenda.GetDataRecordByNode(e.Node)).GetCaption();
        ((RepositoryItemCheckEdit)e.RepositoryItem).AllowGrayed = true;
        e.RepositoryItem.AutoHeight = false;
        ((RepositoryItemCheckEdit)e.RepositoryItem).GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
      }
    }

    /// <summary>
    /// nastavi kresleni custom sloupcu, ktery jsou definovane na sql i lokalni databazi
    /// </summary>
    private void gdv_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
      // Only the prvek caption column is recoloured, even though both grids share this handler.
      if (e.Column != colPsCaption)
      {
        return;
      }

      BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView gdv = (BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView)sender;
      AgendaPravoItem data = (AgendaPravoItem)gdv.GetRow(e.RowHandle);
      // Rows without a user column definition keep the default appearance.
      if (data.UserColumnDefinition == null)
      {
        return;
      }
      // The colour depends on whether the definition's Externi flag is true.
      e.Appearance.ForeColor = (data.UserColumnDefinition.Externi == true) ? AppManager.ObjectAM.UserConfig.UserColumnColorSQL : AppManager.ObjectAM.UserConfig.UserColumnColorEditor;
    }

    private void gdv_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Blocks editing of the editable cell for rows whose ExternUserColumn is true. Other columns
      // and rows stay editable.
      DevExpress.XtraGrid.Views.Grid.GridView gdv = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
      if (gdv.FocusedColumn != colPsEditable)
      {
        return;
      }
      AgendaPravoItem data = (AgendaPravoItem)gdv.GetRow(gdv.FocusedRowHandle);
      if (data.ExternUserColumn == true)
      {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// odebere hodnotu podle dedicnosti u comboboxu v gdv s hodnotami pravo
    /// </summary>
    private void gdv_ShownEditor(object sender, System.EventArgs e)
    {
      DevExpress.XtraGrid.Views.Grid.GridView gdv = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
      // All editable columns in both grids use RpsImageBoxPravo, so the active editor is an
      // ImageComboBoxEdit.
      DevExpress.XtraEditors.ImageComboBoxEdit editor = (DevExpress.XtraEditors.ImageComboBoxEdit)gdv.ActiveEditor;
      if (editor == null)
      {
        return;
      }

      // For the Data agenda, index 2 is removed twice. After the first removal the old item 3
      // moves to index 2, so only values 0 and 1 remain. Agenda codes other than Data and Uzivatel
      // keep all four items.
      if (Agenda == KodAgenda.Data)
      {
        editor.Properties.Items.RemoveAt(2);
        editor.Properties.Items.RemoveAt(2);
      }

      if (Agenda == KodAgenda.Uzivatel)
      {
        AgendaPravoItem row = (AgendaPravoItem)gdv.GetRow(gdv.FocusedRowHandle);
        if (gdv.FocusedColumn == colPaValue)
        {
          // The editor holds four items, values 0 to 3; item 2 or 3 is removed so only the state
          // matching the inherited value stays offered. Inherited true drops item 2, inherited
          // false drops item 3. When the inherited value is not set, all four items stay
          // offered.
          if (row.OptionInherit.HasValue)
            editor.Properties.Items.RemoveAt(row.OptionInherit.Value ? 2 : 3);
        }
        if (gdv.FocusedColumn == colPsVisible && row.VisibleInherit.HasValue)
        {
          editor.Properties.Items.RemoveAt(row.VisibleInherit.Value ? 2 : 3);
        }
        if (gdv.FocusedColumn == colPsEditable && row.EditableInherit.HasValue)
        {
          editor.Properties.Items.RemoveAt(row.EditableInherit.Value ? 2 : 3);
        }
      }
    }

    /// <summary>
    /// Posting both grids commits the value from whichever grid is being edited, because the one
    /// handler is shared by editors used in both.
    /// </summary>
    private void rpsImageBox_EditValueChanged(object sender, EventArgs e)
    {
      gdvPA.PostEditor();
      gdvPS.PostEditor();
    }

    private void panel_Resize(object sender, EventArgs e)
    {
    }

    private void item_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
    {
      // Focused rows are captured before any refresh, then restored at the end, so a recomputation
      // does not move the user's cursor.
      int rowPAHandle = gdvPA.FocusedRowHandle;
      int rowPSHandle = gdvPS.FocusedRowHandle;
      
      // Off during bulk operations and during the OptionResult branch below, so the changes those
      // operations make do not re-enter this handler.
      if (!bHandleItemChange)
      {
        return;
      }
      
      AgendaPravoItem item = (AgendaPravoItem)sender;
      // A changed option first propagates through the dependencies and then recomputes the
      // record's agenda. Handling stays off so the dependent records' changes are not processed
      // again.
      if (e.PropertyName == "OptionResult")
      {
        bHandleItemChange = false;
        //zavislost prav
        SetDependenceUp(item);
        SetDependenceDown(item);
        SetResultStateAgenda((int)item.IdAgenda);
        bHandleItemChange = true;
      }
      // A ResultState change climbs one level: a pravo or prvek record recomputes its agenda, and
      // an agenda recomputes its skupina.
      if (e.PropertyName == "ResultState")
      {
        if (item.IsPrvek || item.IsPravo)
        {
          SetResultStateAgenda((int)item.IdAgenda);
        }
        if (item.IsAgenda)
        {
          SetResultStateSkupina(item.IdSkupina);
        }
      }
      // Raised for every handled change, including changes that match neither property name.
      ThrowDataChangeEvent();
      
      gdvPA.FocusedRowHandle = rowPAHandle;
      gdvPS.FocusedRowHandle = rowPSHandle;
    }

    private void ppmAgendaItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Add maps to true, remove to false, and inherit leaves null, so the direct values are
      // cleared.
      bool? option = null;

      if (e.Item != bbiPpmInherit)
      {
        option = (e.Item == bbiPpmAdd) ? true : false;
      }
      // popUpNode is set when the menu opens. trlAgenda_MouseUp shows the menu only over a node.
      AgendaPravoItem item = (AgendaPravoItem)popUpNode.TreeList.GetDataRecordByNode(popUpNode);
      bHandleItemChange = false;
      ControlUpdate(true);

      // An agenda also recomputes its skupina here, because SetOptionAgenda updates only the
      // agenda itself. SetOptionSkupina recomputes the skupina on its own.
      if (item.IsAgenda)
      {
        SetOptionAgenda((int)item.IdAgenda, option);
        SetResultStateSkupina(item.IdSkupina);
      }
      if (item.IsSkupina)
      {
        SetOptionSkupina(item.IdSkupina, option);
      }
      ControlUpdate(false);
      bHandleItemChange = true;

      ThrowDataChangeEvent();
    }

    /// <summary>
    /// vytvoreni popUp menu, v ramci ziskávání dat uzlu, nad kterym se objevi popmenu
    /// </summary>
    private void ppmAgendy_Popup(object sender, EventArgs e)
    {
      // Hit-tests the current mouse position, converted to tree coordinates, to find the node the
      // menu belongs to.
      TreeListHitInfo hitInfo = trlAgenda.CalcHitInfo(trlAgenda.PointToClient(Control.MousePosition));

      popUpNode = hitInfo.Node;
    }

    /// <summary>
    /// odchyceni mouseup eventu pro vytvoreni popupmenu
    /// </summary>
    private void trlAgenda_MouseUp(object sender, MouseEventArgs e)
    {
      // Only a right click over a node opens the menu. Clicks on empty tree space are ignored.
      if (e.Button != MouseButtons.Right)
      {
        return;
      }

      if (((TreeList)sender).CalcHitInfo(e.Location).Node == null)
      {
        return;
      }
      ppmAgendy.ShowPopup(Control.MousePosition);
    }

    #endregion

    #region ... localizace rozhrani ....
    protected override string GetPrvekAlias()
    {
      return "AgendaPravo";
    }

    /// <summary>
    /// Nastaví popis okna agendy.
    /// </summary>
    protected override string GetCaption()
    {
      // Example: for the Uzivatel agenda the key is "AgendaItemPrvek_Uzivatel_AgendaPravo". When
      // no resource is found, the alias itself becomes the caption.
      string captionKey = string.Format("AgendaItemPrvek_{0}_{1}", Agenda.ToString(), GetPrvekAlias());
      string caption = ObjectRM.GetString(captionKey);
      if (caption == null)
      {
        caption = GetPrvekAlias();
      }
      return caption;
    }
    #endregion

    #region ... ancestor metody OnDataChange ...
    /// <summary>
    /// napozva do listu skupin a listu třetí úroky listu (agendy)
    /// </summary>
    protected override void OnDataChange()
    {
      // Only skupina and agenda records go to the tree. The tree builds its hierarchy from
      // KeyField and ParentField, as set in the designer.
      BsAgenda.DataSource = DataSource.Where(item => item.IsSkupina || item.IsAgenda)
        .ToList();
      trlAgenda.ExpandAll();

      FillCaptionRepositories();

      // Every record, including pravo and prvek records not shown in the tree, is subscribed, so
      // grid edits reach item_ChangedData.
      foreach (AgendaPravoItem item in DataSource)
      {
        //a zmeny dat v tomto listu
        item.ChangedData += new BaseObjectPropertyChangeEvent(item_ChangedData);
      }
    }

    /// <summary>
    /// načte nazvy virtualnich modulu a prvků
    /// </summary>
    private void FillCaptionRepositories()
    {
      // The items are rebuilt from the current data. Each item's value is the record's KeyField,
      // which is what the caption columns are bound to.
      rpsImageBoxPaNazev.Items.Clear();
      var items = DataSource.Where(item => item.IsPravo).ToList();

      foreach (var item in items)
      {
        rpsImageBoxPaNazev.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(item.GetCaption(), item.KeyField, item.ImageIndex));
      }

      rpsImageBoxPsNazev.Items.Clear();
      var prvekItems = DataSource.Where(item => item.IsPrvek).ToList();
      foreach (var prvekItem in prvekItems)
      {
        rpsImageBoxPsNazev.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(prvekItem.GetCaption(), prvekItem.KeyField, prvekItem.ImageIndex));
      }
    }
    #endregion

    #region ... podpora layoutu ....


    /// <summary>
    /// vraci aktualni layout controlu (vcetně child layoutů)
    /// </summary>
    public override FormLayoutDefinition GetLayout()
    {
      // Stores each grid's layout as a child definition named after its view. The control's own
      // definition carries no value.
      List<FormLayoutDefinition> childLayout = new List<FormLayoutDefinition>();

      MemoryStream stream = null;

      stream = new MemoryStream();
      gdvPA.SaveLayoutToStream(stream);
      // ToArray returns only the bytes of the written layout.
      childLayout.Add(new FormLayoutDefinition(gdvPA.Name, stream.ToArray()));

      stream = new MemoryStream();
      gdvPS.SaveLayoutToStream(stream);
      childLayout.Add(new FormLayoutDefinition(gdvPS.Name, stream.ToArray()));

      return new FormLayoutDefinition(Name, null, childLayout);
    }

    /// <summary>
    /// <para>nastavi layout controlu (vcetně child layoutů)</para>
    /// <note>nevraci false</note>
    /// </summary>
    public override void SetLayout(FormLayoutDefinition layoutDefinition)
    {
      MemoryStream stream = null;

      // Child layouts are matched to the grids by view name. Definitions with any other identifier
      // are ignored.
      foreach (FormLayoutDefinition definition in layoutDefinition.ChildLayouts)
      {
        stream = new MemoryStream(definition.Value);

        if (definition.Identifier == gdvPA.Name)
        {
          gdvPA.RestoreLayoutFromStream(stream);
        }
        else if (definition.Identifier == gdvPS.Name)
        {
          gdvPS.RestoreLayoutFromStream(stream);
        }
      }
    }
    #endregion

    #region ... vlastnosti ...
    /// <summary>
    /// Backing field for EditAble. Its setter also switches editing in the tree and both grids, and
    /// enables or disables the editing bar items.
    /// </summary>
    private bool editable;

    /// <summary>
    /// Editovatelnost controlu.
    /// </summary>
    public override bool EditAble
    {
      get
      {
        return editable;
      }
      set
      {
        editable = value;
        trlAgenda.OptionsBehavior.Editable = value;
        gdvPA.OptionsBehavior.Editable = value;
        gdvPS.OptionsBehavior.Editable = value;
        bbiInherit.Enabled = value;
        bbiPpmAdd.Enabled = value;
        bbiPpmRemove.Enabled = value;
        // bbiReal is not switched here, so the real-rights dialog stays available when the control
        // is read-only.
        bbiPpmInherit.Enabled = value;
      }
    }
    #endregion

    /// <summary>
    /// bool pro zamezeni rekurze v eventu ItemChanged
    /// </summary>
    private bool bHandleItemChange = true;
  }
}
