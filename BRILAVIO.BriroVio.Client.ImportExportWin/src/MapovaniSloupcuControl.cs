/*
 * Edits a list of column mapping rules: a grid shows the rules and a detail form above it edits
 * the focused one through a shared BindingSource. The DataSource setter puts the rule list into
 * that BindingSource, and the IdAgenda setter loads the agenda's columns into the property combo.
 * The bar buttons add or remove rules or edit the mapping parameters, and the add-on button edits
 * the focused rule's add-on. Adding a rule reads FrmDoplnek and editing parameters reads
 * FrmParametry, so both must be assigned before those buttons are used.
 */
namespace BRILAVIO.BriroVio.Client.ImportExportWin
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text;
  using System.Windows.Forms;
  using Client;
  using Global;
  using GlobalWin;
  using ImportExport;
  using DevExpress.Utils;
  using DevExpress.XtraBars;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Repository;
  using DevExpress.XtraGrid.Views.Base;
  using ImportExportModulesWin;

  public partial class MapovaniSloupcuControl : XtraUserControl
  {
    /// <summary>
    /// Set to -1 in the constructor, so the first real agenda id differs from it and triggers
    /// loading of the columns.
    /// </summary>
    private int idAgenda;
    /// <summary>
    /// Columns of the current agenda after the IdAgenda filter; null until IdAgenda has been set,
    /// and GetAgendaSloupceRepository iterates it.
    /// </summary>
    private List<AgendaPrvekItem> agendaColumnsAll;

    /// <summary>
    /// Vrátí nebo nastaví FrmImpExpBaseDoplnek
    /// </summary>
    public frmImpExpBaseDoplnek FrmDoplnek { get; set; }

    /// <summary>
    /// Vrátí nebo nastaví FrmImpExpBaseParametry
    /// </summary>
    public frmImpExpBaseParametry FrmParametry { get; set; }

    /// <summary>
    /// Vrací binding source.
    /// </summary>
    private BindingSource BindingSource
    {
      // Created on first access, and the grid and every detail editor are bound to it at that
      // moment only, so the bindings are never added twice.
      get
      {
        if (bindingSource == null)
        {
          bindingSource = new BindingSource();
          bindingSource.AllowNew = true;
          gdcList.DataSource = bindingSource;

          // prvek uloženého pravidla (z XML definice) je jiný objekt než prvky seznamu: editor dostane prvek seznamu téhož aliasu a agendy
          cbePropertyName.DataBindings.Add("EditValue", bindingSource, "AgPrItem", true).Format += (sender, e) =>
          {
            // When the value is not an AgendaPrvekItem or no combo item matches, it is passed on
            // unchanged. The combo items exist only after IdAgenda has been set, so a rule shown
            // before that gets no match.
            AgendaPrvekItem prvek = e.Value as AgendaPrvekItem;
            foreach (ImageComboBoxItem item in cbePropertyName.Properties.Items)
              if (prvek != null && ((AgendaPrvekItem)item.Value).Alias == prvek.Alias && ((AgendaPrvekItem)item.Value).Agenda == prvek.Agenda) e.Value = item.Value;
          };
          // The remaining editors are bound by property name to the current MapovaniSloupcuItem,
          // the same fields the grid columns display.
          cbeIEName.DataBindings.Add("EditValue", bindingSource, "IEName", true);
          txeSql.DataBindings.Add("EditValue", bindingSource, "Sql", true);
          chckeJePropertyID.DataBindings.Add("EditValue", bindingSource, "JePropertyID", true);
          chckeJeIEID.DataBindings.Add("EditValue", bindingSource, "JeIEID", true);
          txePropertyType.DataBindings.Add("EditValue", bindingSource, "PropertyType", true);
          txeIEDataType.DataBindings.Add("EditValue", bindingSource, "IEDataType", true);
          chckeVicenasobny.DataBindings.Add("EditValue", bindingSource, "Vicenasobny", true);
        }

        return bindingSource;
      }
    }
    private BindingSource bindingSource;

    /// <summary>
    /// Datový zdroj.
    /// </summary>
    public MapovaniSloupcu DataSource
    {
      // Creates an empty MapovaniSloupcu on demand, so the getter never returns null; this default
      // is not bound to the grid, because only the setter touches the BindingSource.
      get
      {
        if (dataSource == null)
        {
          dataSource = new MapovaniSloupcu();
        }
        return dataSource;
      }

      set
      {
        // Reference comparison: assigning the same object again neither rebinds nor refreshes. A
        // new value must not be null, since its Data is read right away.
        if (dataSource == value)
          return;

        dataSource = value;
        BindingSource.DataSource = value.Data;
        // false means the list's schema is unchanged; the bound controls only reread the items.
        BindingSource.ResetBindings(false);
      }
    }
    private MapovaniSloupcu dataSource;

    /// <summary>
    /// Id agendy.
    /// </summary>
    public int IdAgenda
    {
      get { return idAgenda; }
      set
      {
        if (idAgenda == value)
          return;

        idAgenda = value;

        // Keeps the columns that have an AliasColumn or whose AliasJoin contains a '|'.
        Func<AgendaPrvekItem, bool> wherePredicate = (AgendaPrvekItem item) => !string.IsNullOrEmpty(item.AliasColumn) ||
                                                                        item.AliasJoin.Contains('|');
        agendaColumnsAll = new CommonClient().GetAgendaSloupecAll(idAgenda,
                                                          AppManager.ObjectAM.IdUser);
        agendaColumnsAll = agendaColumnsAll.FindAll(new Predicate<AgendaPrvekItem>(wherePredicate));

        // Items are cleared first, so the combo offers only the columns of the current agenda.
        cbePropertyName.Properties.Items.Clear();
        foreach (AgendaPrvekItem item in agendaColumnsAll)
        {
          // Each item shows the column's tooltip text, has no image (-1) and carries the
          // AgendaPrvekItem itself as its value; the binding Format handler and
          // cbePropertyName_SelectedIndexChanged read that value back.
          cbePropertyName.Properties.Items.Add(new ImageComboBoxItem(item.GetToolTip(), item, -1));
        }
      }
    }
    
    /// <summary>
    /// Constructor.
    /// </summary>
    public MapovaniSloupcuControl()
    {
      InitializeComponent();

      // The bar buttons pick their glyphs by ImageIndex from this shared list.
      barManager1.Images = ResourceManager.ObjectRM.SmallImages;
      this.idAgenda = -1;
    }

    /// <summary>
    /// Builds an image combo repository that never drops down and lists every agenda column by
    /// tooltip and image; each item's value is 1, and a column without an ImageIndex gets image -1.
    /// IdAgenda must have been set first.
    /// </summary>
    private RepositoryItemImageComboBox GetAgendaSloupceRepository()
    {
      RepositoryItemImageComboBox repository = new RepositoryItemImageComboBox();
      repository.ShowDropDown = ShowDropDown.Never;
      repository.SmallImages = ResourceManager.ObjectRM.SmallImages;

      foreach (AgendaPrvekItem item in agendaColumnsAll)
      {
        repository.Items.Add(new ImageComboBoxItem(item.GetToolTip(), 1, item.ImageIndex ?? -1));
      }

      return repository;
    }

    #region Metody Barů

    /// <summary>
    /// Kliknutí na submenu.
    /// </summary>
    private void Bar_ItemClick(object sender, ItemClickEventArgs e)
    {
      // One handler serves all three buttons; RefreshControl runs after any click.
      if (e.Item == this.bbiPridat)
      {
        RecordAdd();
      }
      if (e.Item == this.bbiOdebrat)
      {
        RecordOdebrat();
      }
      if (e.Item == this.bbiEditParametry)
      {
        EditovatParametry();
      }
      RefreshControl();
    }

    /// <summary>
    /// Nastaví a aktualizuje prvky controlu.
    /// </summary>
    private void RefreshControl()
    {
    }

    /// <summary>
    /// Přidá nový záznam.
    /// </summary>
    private void RecordAdd()
    {
      // The focused row is moved onto the new rule, so the detail editors show it; afterwards only
      // that row is left selected.
      MapovaniSloupcuItem item = new MapovaniSloupcuItem(FrmDoplnek.DoplnekClassName);
      BindingSource.Add(item);
      BindingSource.ResetBindings(false);
      gdvList.SetFocusedRowHandle(item);

      // Typ is not shown in any column or editor, so setting it after the reset needs no refresh.
      item.Typ = (byte)MapovaniSloupcuItem.MapovaniType.MapovaniIE;

      gdvList.ClearSelection();
      gdvList.SelectRow(gdvList.FocusedRowHandle);
    }

    /// <summary>
    /// Odebrání záznamu.
    /// </summary>
    private void RecordOdebrat()
    {
      // Null when the grid has no rows; nothing is removed then.
      MapovaniSloupcuItem item = (MapovaniSloupcuItem)gdvList.GetFocusedRow();
      if (item == null)
        return;

      string msgDelete = string.Format(ResourceManager.ObjectRM.GetString("Access_ObjektIdentifikatorControl_Odebrat"),
          item.Alias);

      // The default button is No (Button2), so pressing Enter keeps the rule.
      if (XtraMessageBox.Show(msgDelete, ResourceManager.ObjectRM.GetString("ApplicationName"),
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                              MessageBoxDefaultButton.Button2) != DialogResult.Yes)
      {
        return;
      }

      BindingSource.Remove(item);
    }

    #endregion    

    /// <summary>
    /// Událost při načtení controlu
    /// </summary>
    private void MapovaniSloupcuControl_Load(object sender, EventArgs e)
    {
      // The button is shown and enabled only when an add-on form is set and can create a new
      // add-on; this is evaluated once, at load.
      sbtEditDoplnek.Visible = sbtEditDoplnek.Enabled = FrmDoplnek != null && FrmDoplnek.GetNewDoplnek() != null;
    }

    /// <summary>
    /// Event editace doplňku.
    /// </summary>
    private void sbtEditDoplnek_Click(object sender, EventArgs e)
    {
      MapovaniSloupcuItem item = (MapovaniSloupcuItem)gdvList.GetFocusedRow();
      if (item == null)
        return;

      // The dialog edits the rule's add-on object in place, and Serialize runs whatever the dialog
      // returns.
      FrmDoplnek.DoplnekDataSource = item.Doplnek;

      FrmDoplnek.ShowDialog();

      // serializace.
      item.Serialize();
    }

    /// <summary>
    /// Metoda spustí formulář pro editaci parametrů.
    /// </summary>
    private void EditovatParametry()
    {
      // The DataSource getter may create an empty mapping here if none was assigned. Parameters
      // are written back only on OK, so Cancel keeps the previous ones.
      FrmParametry.ParametryDataSource = DataSource.Parametry;

      if (FrmParametry.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        DataSource.Parametry = FrmParametry.ParametryDataSource;
      }
    }

    /// <summary>
    /// Event při změně vlastnosti.
    /// </summary>
    private void cbePropertyName_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Null while the combo is cleared; nothing changes then.
      if (cbePropertyName.SelectedItem == null)
        return;

      AgendaPrvekItem item = (AgendaPrvekItem)((ImageComboBoxItem)cbePropertyName.SelectedItem).Value;

      // This handler assumes a focused rule row; it is cast and dereferenced without a null check.
      MapovaniSloupcuItem itemFocused = (MapovaniSloupcuItem)gdvList.GetFocusedRow();
      itemFocused.AgPrItem = item;
      // Only a column from another agenda records its agenda: with idAgenda 5, a column of agenda
      // 7 stores 7 and a column of agenda 5 stores null.
      itemFocused.SouvisejiciAgenda = item.Agenda!=idAgenda ? ((int?)item.Agenda) : null;
      // typ vlastnosti, na který server převádí hodnotu ze souboru (podle datového typu prvku)
      itemFocused.PropertyType = TypVlastnosti(item.Type);
      // ResetCurrentItem obnoví jen mřížku, ne navázaná pole (prázdné Typ vlastnosti by se při opuštění zapsalo)
      BindingSource.ResetBindings(false);

      // The name column has no FieldName; its text is drawn in gdvList_CustomDrawCell from
      // AgPrItem, so the cell must be redrawn explicitly.
      gdvList.RefreshRowCell(gdvList.FocusedRowHandle, colResColumnName);
    }

    /// <summary>
    /// Jméno typu .NET pro datový typ prvku (Enums.EAttrTyp); ostatní prvky se převádějí jako text.
    /// </summary>
    public static string TypVlastnosti(int? typ)
    {
      // For example, INT gives "System.Int32", while null or any unlisted type gives
      // "System.String".
      switch ((BRILAVIO.BriroVio.Client.BaseObjects.Enums.EAttrTyp?)typ)
      {
        case BRILAVIO.BriroVio.Client.BaseObjects.Enums.EAttrTyp.INT: return typeof(int).FullName;
        case BRILAVIO.BriroVio.Client.BaseObjects.Enums.EAttrTyp.BOOLEAN: return typeof(bool).FullName;
        case BRILAVIO.BriroVio.Client.BaseObjects.Enums.EAttrTyp.DECIMAL: return typeof(decimal).FullName;
        case BRILAVIO.BriroVio.Client.BaseObjects.Enums.EAttrTyp.DATETIME: return typeof(DateTime).FullName;
        default: return typeof(string).FullName;
      }
    }

    /// <summary>
    /// Událost při vykreslování buňky v gridu.
    /// </summary>
    private void gdvList_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
      // Draws the column's tooltip, the same text the property combo shows, or empty text when the
      // rule has no column chosen yet.
      if (e.Column == colResColumnName)
      {
        MapovaniSloupcuItem item = (MapovaniSloupcuItem)gdvList.GetRow(e.RowHandle);
        if (item != null)
        {
          if (item.AgPrItem != null)
            e.DisplayText = item.AgPrItem.GetToolTip();
          else
            e.DisplayText = string.Empty;
        }
      }
    }

  }
}
