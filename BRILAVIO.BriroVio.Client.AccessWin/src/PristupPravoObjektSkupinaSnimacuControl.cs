/*
 * Shows a list of PristupPravoSkupinaSnimacItem objects in an editable DevExpress grid and raises
 * DataChanged whenever any item bound through DataSource reports a change. On Load, the columns
 * receive editors that are created on first use: an image combo that flips Access, a button edit
 * that picks or clears ModPristup through a frmList dialog, date editors for PlatnostOd and
 * PlatnostDo, and a combo of four PristupPravoRezim values. Every editor posts its value to the
 * row as soon as it changes, so the item raises ChangedData at once and this is forwarded as
 * DataChanged. Cells of rows whose Access is false are painted, and edited, in Gainsboro instead
 * of black.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using BRILAVIO.Controls.DevExpr.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
  public class PristupPravoObjektSkupinaSnimacuControl : UserControl
  {
    #region :: Variables ::

    /// <summary>
    /// Created on first use by ListFormModPristup and then reused, so its OnRecordTransfer handler
    /// is attached only once.
    /// </summary>
    private frmList listFormModPristup;
    /// <summary>
    /// Starts false, so the constructor's EditAble = true is not skipped by the setter's equality
    /// check.
    /// </summary>
    private bool editable;
    private List<PristupPravoSkupinaSnimacItem> dataSource;

    #endregion

    #region :: Events ::

    /// <summary>
    /// Backing delegate for DataChanged; add and remove are synchronized on the instance.
    /// </summary>
    private EventHandler dataChanged;
    public event EventHandler DataChanged
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add { dataChanged = (EventHandler)System.Delegate.Combine(dataChanged, value); }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove { dataChanged = (EventHandler)System.Delegate.Remove(dataChanged, value); }
    }

    #endregion

    #region :: Properties ::

    public bool EditAble
    {
      get { return editable; }
      set
      {
        // Setting the current value again does nothing, including reapplying button visibility.
        if (value == editable)
          return;
        editable = value;
        gdvList.OptionsBehavior.Editable = value;

        // The editors are created on Load, so when this runs from the constructor all three are
        // still null and only the grid view option changes.
        if (rpsModPristup != null)
          rpsModPristup.Buttons[0].Visible = rpsModPristup.Buttons[1].Visible = value;
        if (rpsPlatnost != null)
          rpsPlatnost.Buttons[0].Visible = value;
        if (rpsRezim != null)
          rpsRezim.Buttons[0].Visible = value;
      }
    }

    public List<PristupPravoSkupinaSnimacItem> DataSource
    {
      get { return dataSource; }
      set
      {
        // Assigning the same list again is ignored, so handlers are not attached twice.
        if (dataSource == value)
          return;
        dataSource = value;
        // The list is enumerated before binding, so the value must not be null; each item's
        // ChangedData is routed to DataChanged.
        foreach (PristupPravoSkupinaSnimacItem item in value)
          item.ChangedData += new BaseObjectPropertyChangeEvent(PristupPravoSkupinaSnimacItem_ChangedData);
        gdcList.DataSource = value;
      }
    }

    private frmList ListFormModPristup
    {
      get
      {
        if (listFormModPristup == null)
        {
          // The list opens at half screen for the ModPristup agenda; records chosen there come
          // back through OnRecordTransfer.
          listFormModPristup = new frmList(ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Access_ModPristup), ListFormShowState.HalfScreen);
          listFormModPristup.OnRecordTransfer += ListFormModPristup_OnRecordTransfer;
        }
        return listFormModPristup;
      }
    }

    private EditorButton buttonDelete = null;
    /// <summary>
    /// One shared delete button, created once; Localize sets its tooltip and RpsModPristup adds it
    /// as the second button.
    /// </summary>
    private EditorButton ButtonDelete
    {
      get
      {
        if (buttonDelete == null)
          buttonDelete = new EditorButton(ButtonPredefines.Delete);
        return buttonDelete;
      }
    }

    private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox rpsImageBoxPravo;
    private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox RpsImageBoxPravo
    {
      get
      {
        if (rpsImageBoxPravo == null)
        {
          rpsImageBoxPravo = new BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox();
          rpsImageBoxPravo.AutoHeight = false;
          rpsImageBoxPravo.CycleOnDblClick = false;
          rpsImageBoxPravo.CycleOnSingleClick = true;
          rpsImageBoxPravo.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
          // Two items map false to image 0 and true to image 1, both with the same placeholder
          // text.
          rpsImageBoxPravo.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new ImageComboBoxItem("_", false, 0),
            new ImageComboBoxItem("_", true, 1)});
          // With no drop-down and no buttons, a single click only cycles between the two items, so
          // each click flips Access.
          rpsImageBoxPravo.ShowDropDown = ShowDropDown.Never;
          rpsImageBoxPravo.SmallImages = ResourceManager.ObjectRM.RightImages;
          rpsImageBoxPravo.Buttons.Clear();
          rpsImageBoxPravo.EditValueChanged += RepositoryItem_EditValueChanged;
        }
        return rpsImageBoxPravo;
      }
    }

    private RepositoryItemButtonEdit rpsModPristup;
    private RepositoryItemButtonEdit RpsModPristup
    {
      get
      {
        if (rpsModPristup == null)
        {
          rpsModPristup = new RepositoryItemButtonEdit();
          rpsModPristup.Buttons.Add(ButtonDelete);
          // Same handler as the other editors, so a changed value is posted to the row
          // immediately.
          rpsModPristup.EditValueChanged += new EventHandler(RepositoryItem_EditValueChanged);
          rpsModPristup.ButtonClick += new ButtonPressedEventHandler(RepositoryItem_ButtonClick);
        }
        return rpsModPristup;
      }
    }

    private RepositoryItemDateEdit rpsPlatnost;
    private RepositoryItemDateEdit RpsPlatnost
    {
      get
      {
        if (rpsPlatnost == null)
        {
          rpsPlatnost = new RepositoryItemDateEdit();
          rpsPlatnost.EditValueChanged += new EventHandler(RepositoryItem_EditValueChanged);
        }
        return rpsPlatnost;
      }
    }

    private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox rpsRezim;
    private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox RpsRezim
    {
      get
      {
        if (rpsRezim == null)
        {
          rpsRezim = new BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox();
          // The item values are the four PristupPravoRezim members; their descriptions are set
          // again from the same resource keys in Localize.
          rpsRezim.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_0"), PristupPravoRezim.DlePasmaCtecky),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_1"), PristupPravoRezim.IdentifikatorAndOtisk),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_2"), PristupPravoRezim.PouzeOtisk),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_3"), PristupPravoRezim.IdentifikatorOrOtisk)});
          rpsRezim.SmallImages = null;
          rpsRezim.EditValueChanged += new EventHandler(RepositoryItem_EditValueChanged);
        }
        return rpsRezim;
      }
    }


    #endregion

    #region :: Constructors ::

    public PristupPravoObjektSkupinaSnimacuControl()
    {
      InitializeComponent();
      // Enables grid editing and, once the editors exist, their buttons.
      EditAble = true;
    }

    #endregion

    #region :: Methods ::

    private void ThrowDataChangedEvent()
    {
      // Raised only when at least one handler is attached.
      if (dataChanged != null)
        dataChanged(this, new EventArgs());
    }

    private void Localize()
    {
      // NullText is shown in cells with no value; for RpsRezim it is the text of the first mode.
      RpsModPristup.NullText =
        RpsPlatnost.NullText = ResourceManager.ObjectRM.GetString("Access_PristupPravoControl_RepositoryItemNullText");
      RpsRezim.NullText = ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_0");
      RpsModPristup.Buttons[0].ToolTip = ResourceManager.ObjectRM.GetString("Access_PristupPravoControl_ButtonSelectToolTip");
      ButtonDelete.ToolTip = ResourceManager.ObjectRM.GetString("Access_PristupPravoControl_ButtonDeleteToolTip");

      RpsRezim.Items[0].Description = ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_0");
      RpsRezim.Items[1].Description = ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_1");
      RpsRezim.Items[2].Description = ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_2");
      RpsRezim.Items[3].Description = ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_3");
    }

    private void RefreshEditor()
    {
      // The Access column keeps its image editor's own look and is not recoloured.
      if (gdvList.FocusedColumn == colAccess)
        return;
      gdvList.RefreshEditor(true);
      // Runs from ShownEditor, so the focused row and ActiveEditor both exist here.
      PristupPravoSkupinaSnimacItem data = (PristupPravoSkupinaSnimacItem)gdvList.GetFocusedRow();
      // Same colour rule as CustomDrawCell, so an open editor matches its painted row: black when
      // Access is true, Gainsboro otherwise.
      gdvList.ActiveEditor.ForeColor = (data.Access) ? Color.Black : Color.Gainsboro;
    }

    #endregion

    #region :: Events Handlers ::

    private void PristupPravoObjektSkupinaSnimacuControl_Load(object sender, EventArgs e)
    {
      // Reading the properties here creates each editor on first use; both date columns share one
      // RpsPlatnost instance.
      colAccess.ColumnEdit = RpsImageBoxPravo;
      colModPristupDescription.ColumnEdit = RpsModPristup;
      colPlatnostOd.ColumnEdit = colPlatnostDo.ColumnEdit = RpsPlatnost;
      colRezim.ColumnEdit = RpsRezim;

      // Runs after the editors exist, because it writes to their buttons and items.
      Localize();
    }

    private void RepositoryItem_EditValueChanged(object sender, EventArgs e)
    {
      // Commits the editor value to the row without waiting for the cell to lose focus, so the
      // item raises ChangedData right away.
      gdvList.PostEditor();
    }

    private void PristupPravoSkupinaSnimacItem_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
    {
      ThrowDataChangedEvent();
    }

    private void RepositoryItem_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      PristupPravoSkupinaSnimacItem data = (PristupPravoSkupinaSnimacItem)gdvList.GetFocusedRow();

      // Only the ModPristup column's editor is handled; other columns' buttons are ignored.
      if (gdvList.FocusedColumn.ColumnEdit == RpsModPristup)
      {
        if (e.Button == ((ButtonEdit)sender).Properties.Buttons[0])
        {
          // Modal; while it is open, OnRecordTransfer may assign the picked record to the row
          // focused when the dialog opened.
          ListFormModPristup.ShowDialog(this);
          ListFormModPristup.Focus();
        }


        // The delete button clears the row's ModPristup; the resulting change reaches DataChanged
        // through the item.
        if (e.Button == ((ButtonEdit)sender).Properties.Buttons[1])
          data.ModPristup = null;
      }
    }

    private void ListFormModPristup_OnRecordTransfer(object sender, BRILAVIO.BriroVio.Client.GlobalWin.Events.RecordTransferEventArgs e)
    {
      // A transfer is applied only when exactly one record is selected; zero or several records
      // leave the row unchanged.
      if (e.Records.Count == 1)
      {
        PristupPravoSkupinaSnimacItem data = (PristupPravoSkupinaSnimacItem)gdvList.GetFocusedRow();
        // The transferred record's EditRecord result is cast to ModPristup and stored on the
        // focused row.
        data.ModPristup = (ModPristup)e.Records[0].EditRecord();
      }
    }

    private void gdvPravoPristupSkupinaSnimac_ShownEditor(object sender, EventArgs e)
    {
      RefreshEditor();
    }

    private void gdvPravoPristupSkupinaSnimac_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
      // Access cells keep their image and are not recoloured.
      if (e.Column == colAccess)
        return;
      PristupPravoSkupinaSnimacItem data = (PristupPravoSkupinaSnimacItem)gdvList.GetRow(e.RowHandle);
      // A row with Access false, for example, shows every other cell in Gainsboro, so disabled
      // rights look greyed out but stay editable.
      e.Appearance.ForeColor = (data.Access) ? Color.Black : Color.Gainsboro;
    }

    #endregion

    #region Component Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PristupPravoObjektSkupinaSnimacuControl));
      this.gdcList = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid();
      this.gdvList = new BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView();
      this.colAccess = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSkupinaSnimacuDescription = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colModPristupDescription = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPlatnostOd = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPlatnostDo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colRezim = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)(this.gdcList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gdvList)).BeginInit();
      this.SuspendLayout();
      // 
      // gdcPravoPristupSkupinaSnimac
      // 
      resources.ApplyResources(this.gdcList, "gdcPravoPristupSkupinaSnimac");
	  this.gdcList.EmbeddedNavigator.Name = "";
      this.gdcList.MainView = this.gdvList;
      this.gdcList.Name = "gdcPravoPristupSkupinaSnimac";
      this.gdcList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvList});
      // 
      // gdvPravoPristupSkupinaSnimac
      // 
      this.gdvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAccess,
            this.colSkupinaSnimacuDescription,
            this.colModPristupDescription,
            this.colPlatnostOd,
            this.colPlatnostDo,
            this.colRezim});
      this.gdvList.GridControl = this.gdcList;
      this.gdvList.Name = "gdvPravoPristupSkupinaSnimac";
      this.gdvList.OptionsMenu.EnableColumnMenu = false;
      this.gdvList.OptionsMenu.EnableFooterMenu = false;
      this.gdvList.OptionsMenu.EnableGroupPanelMenu = false;
      this.gdvList.OptionsView.ColumnAutoWidth = false;
      this.gdvList.OptionsView.ShowGroupPanel = false;
      this.gdvList.OptionsView.ShowIndicator = false;
      this.gdvList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gdvPravoPristupSkupinaSnimac_CustomDrawCell);
      this.gdvList.ShownEditor += new System.EventHandler(this.gdvPravoPristupSkupinaSnimac_ShownEditor);
      // 
      // colAccess
      // 
      resources.ApplyResources(this.colAccess, "colAccess");
      this.colAccess.FieldName = "Access";
      this.colAccess.Name = "colAccess";
      // 
      // colSkupinaSnimacuDescription
      // 
      resources.ApplyResources(this.colSkupinaSnimacuDescription, "colSkupinaSnimacuDescription");
      this.colSkupinaSnimacuDescription.FieldName = "SkupinaSnimacuDescription";
      this.colSkupinaSnimacuDescription.Name = "colSkupinaSnimacuDescription";
      this.colSkupinaSnimacuDescription.OptionsColumn.AllowEdit = false;
      this.colSkupinaSnimacuDescription.OptionsColumn.ReadOnly = true;
      // 
      // colModPristupDescription
      // 
      resources.ApplyResources(this.colModPristupDescription, "colModPristupDescription");
      this.colModPristupDescription.FieldName = "ModPristupDescription";
      this.colModPristupDescription.Name = "colModPristupDescription";
      // 
      // colPlatnostOd
      // 
      resources.ApplyResources(this.colPlatnostOd, "colPlatnostOd");
      this.colPlatnostOd.FieldName = "PlatnostOd";
      this.colPlatnostOd.Name = "colPlatnostOd";
      // 
      // colPlatnostDo
      // 
      resources.ApplyResources(this.colPlatnostDo, "colPlatnostDo");
      this.colPlatnostDo.FieldName = "PlatnostDo";
      this.colPlatnostDo.Name = "colPlatnostDo";
      // 
      // colRezim
      // 
      resources.ApplyResources(this.colRezim, "colRezim");
      this.colRezim.FieldName = "Rezim";
      this.colRezim.Name = "colRezim";
      // 
      // PristupPravoObjektSkupinaSnimacuControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gdcList);
      this.Name = "PristupPravoObjektSkupinaSnimacuControl";
      this.Load += new System.EventHandler(this.PristupPravoObjektSkupinaSnimacuControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.gdcList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gdvList)).EndInit();
      this.ResumeLayout(false);

    }
    /// <summary>
    /// Grid control whose main and only view is gdvList; the columns below belong to that view.
    /// </summary>
    private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlGrid gdcList;
    private BRILAVIO.Controls.DevExpr.XtraGrid.Views.Grid.GridView gdvList;
    private DevExpress.XtraGrid.Columns.GridColumn colAccess;
    private DevExpress.XtraGrid.Columns.GridColumn colSkupinaSnimacuDescription;
    private DevExpress.XtraGrid.Columns.GridColumn colModPristupDescription;
    private DevExpress.XtraGrid.Columns.GridColumn colPlatnostOd;
    private DevExpress.XtraGrid.Columns.GridColumn colPlatnostDo;
    private DevExpress.XtraGrid.Columns.GridColumn colRezim;
    private System.ComponentModel.IContainer components;

    #endregion
  }
}
