/*
 * Shows one user's effective rights per module as a read-only tree. The constructor fetches a
 * single list of group, agenda and right items through UzivatelClient. It binds the group and
 * agenda items to the tree, gives every right column the shared icon editor, and then writes each
 * right's result into its agenda's row. Name cells get their text from each item's GetCaption
 * while drawing. The Shown handler sizes the columns once the rows are loaded.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.Controls.DevExpr.XtraEditors.Repository;
using System.ComponentModel;
using BRILAVIO.Controls.DevExpr.XtraTreeList;
using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraTreeList.Nodes;
namespace BRILAVIO.BriroVio.Client.CoreWin
{
  /// <summary>
  /// Read-only dialog showing, as a tree, the rights a user effectively holds in each module; one
  /// column per right, named by its bit value.
  /// </summary>
  public class frmDialogAgendaPravoReal : GlobalWin.frmDialog
  {
    /// <summary>
    /// Built in code by CreateComboPravo, not in InitializeComponent, and shared by every right
    /// column.
    /// </summary>
    private RepositoryItemImageComboBox rpsImageBoxPravo;
    private System.ComponentModel.IContainer components = null;
    private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlAgendaPravo;
    private DevExpress.XtraEditors.SimpleButton sbtStorno;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraBars.DefaultBarAndDockingController defaultBarAndDockingController1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcNazev;
    /// <summary>
    /// SetPrava finds these columns through Columns["Pravo" + bit], which matches the field names
    /// Pravo1 to Pravo64 set in InitializeComponent, not the tlc names. Seven columns cover right
    /// types 1 to 7.
    /// </summary>
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPravo1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPravo2;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPravo4;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPravo8;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPravo16;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPravo32;
    private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPravo64;

    public frmDialogAgendaPravoReal(Uzivatel uzivatel)
    {
      this.InitializeComponent();
      this.trlAgendaPravo.SelectImageList = ObjectRM.SmallImages;

      UzivatelClient uc = new UzivatelClient();
      // One list holds groups, agendas and right items together. It is used twice: filtered for
      // the tree's rows, and whole for SetPrava.
      List<AgendaPravoRealItem> prava = uc.GetAgendaPravoReal(uzivatel);
      // The tree is built from KeyField and ParentField of each record, so the returned items must
      // carry both. It holds the groups and agendas; an agenda's rights stand in its columns.
      this.trlAgendaPravo.DataSource = prava.FindAll(pravo => pravo.IsSkupina || pravo.IsAgenda);

      // Must run before the loop below, which hands this repository item to the columns.
      CreateComboPravo();

      foreach (DevExpress.XtraTreeList.Columns.TreeListColumn col in this.trlAgendaPravo.Columns)
      {
        // Every column except the name column shows its value as an icon from the repository item;
        // a column added later gets the icon editor automatically.
        if (col.Name != "tlcNazev") col.ColumnEdit = this.rpsImageBoxPravo;
      }
      // Must follow the DataSource assignment, since SetPrava looks up nodes that only exist once
      // the list is bound.
      SetPrava(prava);


    }

    /// <summary>
    /// Each right of an agenda in the agenda's column named by the right's bit value (type n: 2^(n-1)):
    /// 1 given, 0 refused; a right with no result state stays empty.
    /// </summary>
    private void SetPrava(List<AgendaPravoRealItem> prava)
    {
      foreach (AgendaPravoRealItem pravo in prava)
      {
        // Skips groups and agendas, and any right lacking a type or a result, so those cells keep
        // their bound value.
        if (!pravo.IsPravo || !pravo.IdPravoTyp.HasValue || !pravo.ResultState.HasValue) continue;
        // A right's ParentField is the KeyField of its agenda's node. A right whose parent is not
        // in the bound tree finds no node and is dropped at the null check below.
        TreeListNode node = this.trlAgendaPravo.FindNodeByKeyID(pravo.ParentField);
        // Type 3 gives 1 << 2 = 4, so column Pravo4. Type 8 gives Pravo128, which has no column,
        // so the lookup yields null and nothing is written.
        DevExpress.XtraTreeList.Columns.TreeListColumn col = this.trlAgendaPravo.Columns["Pravo" + (1 << (pravo.IdPravoTyp.Value - 1))];
        // Writes only 0 or 1, so of the four combo items only images 0 and 1 appear through this
        // method.
        if (node != null && col != null) node.SetValue(col, pravo.ResultState.Value ? 1 : 0);
      }
    }

    private void CreateComboPravo()
    {
      // Each call replaces the field with a new item, so it must run before the columns are handed
      // the editor.
      this.rpsImageBoxPravo = new RepositoryItemImageComboBox();
      this.rpsImageBoxPravo.AutoHeight = false;
      this.rpsImageBoxPravo.CycleOnDblClick = false;
      this.rpsImageBoxPravo.CycleOnSingleClick = true;
      this.rpsImageBoxPravo.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
      // Values 0 to 3 map to image indexes 0 to 3 in RightImages; any other value has no item and
      // shows no icon.
      this.rpsImageBoxPravo.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[]{
      new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_",0,0),
      new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_",1,1),
      new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_",2,2),
      new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_",3,3)});
      // No drop-down and no buttons, so the cell is just a centred icon.
      this.rpsImageBoxPravo.ShowDropDown = ShowDropDown.Never;
      // The item values 0 to 3 above double as indexes into this image list.
      this.rpsImageBoxPravo.SmallImages = ObjectRM.RightImages;
      this.rpsImageBoxPravo.Buttons.Clear();

    }

    private void trlAgendaPravo_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
    {
      if (e.Column.Name == "tlcNazev")
      {
        // The name column shows the item's caption instead of the bound Agenda field; the cast
        // assumes every record is an AgendaPravoRealItem.
        e.CellText = ((AgendaPravoRealItem)this.trlAgendaPravo.GetDataRecordByNode(e.Node)).GetCaption();
      }
    }

    private void frmDialogAgendaPravoReal_Shown(object sender, EventArgs e)
    {
      // Covers the name column too, so long captions widen it.
      foreach (DevExpress.XtraTreeList.Columns.TreeListColumn col in this.trlAgendaPravo.Columns)
      {
        // Sizing runs on Shown, once the form is visible, so the widths fit the loaded rows;
        // AutoWidth is off, so the columns keep these widths.
        col.BestFit();
      }

    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogAgendaPravoReal));
      this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.trlAgendaPravo = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
      this.tlcNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.tlcPravo1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.tlcPravo2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.tlcPravo4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.tlcPravo8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.tlcPravo16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.tlcPravo32 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.tlcPravo64 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.defaultBarAndDockingController1 = new DevExpress.XtraBars.DefaultBarAndDockingController(this.components);
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trlAgendaPravo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.defaultBarAndDockingController1.Controller)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl
      // 
      this.layoutControl.Controls.Add(this.trlAgendaPravo);
      this.layoutControl.Controls.Add(this.sbtStorno);
      resources.ApplyResources(this.layoutControl, "layoutControl");
      // 
      // layoutControlGroup
      // 
      this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
      this.layoutControlItem1,
      this.layoutControlItem2,
      this.emptySpaceItem1});
      this.layoutControlGroup.Name = "Root";
      this.layoutControlGroup.Size = new System.Drawing.Size(656, 560);
      resources.ApplyResources(this.layoutControlGroup, "layoutControlGroup");
      // 
      // sbtStorno
      // 
      this.sbtStorno.AutoSizeInLayoutControl = false;
      this.sbtStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.sbtStorno, "sbtStorno");
      this.sbtStorno.Name = "sbtStorno";
      this.sbtStorno.StyleController = this.layoutControl;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.sbtStorno;
      resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
      this.layoutControlItem1.Location = new System.Drawing.Point(322, 514);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(314, 26);
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextToControlDistance = 0;
      this.layoutControlItem1.TextVisible = false;
      // 
      // trlAgendaPravo
      // 
      this.trlAgendaPravo.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
      this.tlcNazev,
      this.tlcPravo1,
      this.tlcPravo2,
      this.tlcPravo4,
      this.tlcPravo8,
      this.tlcPravo16,
      this.tlcPravo32,
      this.tlcPravo64});
      this.trlAgendaPravo.EditAble = false;
      this.trlAgendaPravo.KeyFieldName = "KeyField";
      resources.ApplyResources(this.trlAgendaPravo, "trlAgendaPravo");
      this.trlAgendaPravo.Name = "trlAgendaPravo";
      this.trlAgendaPravo.OptionsBehavior.Editable = false;
      this.trlAgendaPravo.OptionsView.AutoWidth = false;
      this.trlAgendaPravo.OptionsView.ShowIndicator = false;
      this.trlAgendaPravo.ParentFieldName = "ParentField";
      this.trlAgendaPravo.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.trlAgendaPravo_CustomDrawNodeCell);
      // 
      // tlcNazev
      // 
      resources.ApplyResources(this.tlcNazev, "tlcNazev");
      this.tlcNazev.FieldName = "Agenda";
      this.tlcNazev.Name = "tlcNazev";
      // 
      // tlcPravo1
      // 
      resources.ApplyResources(this.tlcPravo1, "tlcPravo1");
      this.tlcPravo1.FieldName = "Pravo1";
      this.tlcPravo1.Name = "tlcPravo1";
      // 
      // tlcPravo2
      // 
      resources.ApplyResources(this.tlcPravo2, "tlcPravo2");
      this.tlcPravo2.FieldName = "Pravo2";
      this.tlcPravo2.Name = "tlcPravo2";
      // 
      // tlcPravo4
      // 
      resources.ApplyResources(this.tlcPravo4, "tlcPravo4");
      this.tlcPravo4.FieldName = "Pravo4";
      this.tlcPravo4.Name = "tlcPravo4";
      // 
      // tlcPravo8
      // 
      resources.ApplyResources(this.tlcPravo8, "tlcPravo8");
      this.tlcPravo8.FieldName = "Pravo8";
      this.tlcPravo8.Name = "tlcPravo8";
      // 
      // tlcPravo16
      // 
      resources.ApplyResources(this.tlcPravo16, "tlcPravo16");
      this.tlcPravo16.FieldName = "Pravo16";
      this.tlcPravo16.Name = "tlcPravo16";
      // 
      // tlcPravo32
      // 
      resources.ApplyResources(this.tlcPravo32, "tlcPravo32");
      this.tlcPravo32.FieldName = "Pravo32";
      this.tlcPravo32.Name = "tlcPravo32";
      // 
      // tlcPravo64
      // 
      resources.ApplyResources(this.tlcPravo64, "tlcPravo64");
      this.tlcPravo64.FieldName = "Pravo64";
      this.tlcPravo64.Name = "tlcPravo64";
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.trlAgendaPravo;
      resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(636, 514);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextToControlDistance = 0;
      this.layoutControlItem2.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 514);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(322, 26);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // frmDialogAgendaPravoReal
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "frmDialogAgendaPravoReal";
      this.Shown += new System.EventHandler(this.frmDialogAgendaPravoReal_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trlAgendaPravo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.defaultBarAndDockingController1.Controller)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

  }
}
