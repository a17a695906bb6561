/*
 * Shows how one record's passage rules resolve across two trees: the organisation structure of
 * objects and the HW structure of areas. The checked radio picks the driving tree. That tree's
 * states are worked out from the rules alone, its root is focused, and the other tree is then
 * recomputed for the focused node. Focusing a different node in the driving tree later recomputes
 * the other tree again. Each result is written to an item's Option field, which both Stav columns
 * draw through one shared image combo, and every lookup reads the object type currently chosen in
 * cbeTypObjekt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using BRILAVIO.Controls.DevExpr.XtraEditors.Repository;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
  public partial class frmDialogPravoPruchodResult : DevExpress.XtraEditors.XtraForm
  {
    #region - - - fields - - -
    /// <summary>
    /// Podmineny or Soucasny. It chooses the captions, the default object type, and whether the
    /// "all" item stays in the type combo.
    /// </summary>
    private PruchodPravoTyp typ;
    /// <summary>
    /// Rule rows passed in by the caller. Only the ones that are not Inherited are used, through
    /// ResultDataPravo.
    /// </summary>
    private List<PruchodPravoItem> data;
    /// <summary>
    /// Supplies the OrganizacniStruktura and HwStruktura item lists that the two trees display.
    /// </summary>
    private PruchodPravoEditData pruchodPravoEditData;
    /// <summary>
    /// Pairs of IdSkupinaSnimacu and IdHwStruktura that GetSnimacSkupina searches, linking a group
    /// to the HW nodes that belong to it.
    /// </summary>
    private List<PruchodPravoSkupinaSnimacuHwStrukturaItem> skupinaSnimacuHwStruktura;
    #endregion - - - fields - - -

    #region - - - constructors - - -
    /// <summary>
    /// objektDescription is formatted into the window caption after the type-specific caption text.
    /// </summary>
    public frmDialogPravoPruchodResult(List<PruchodPravoItem> data, PruchodPravoEditData pruchodPravoEditData, List<PruchodPravoSkupinaSnimacuHwStrukturaItem> skupinaSnimacuHwStruktura,
      PruchodPravoTyp typ, string objektDescription)
    {
      InitializeComponent();

      this.data = data;
      this.pruchodPravoEditData = pruchodPravoEditData;
      this.skupinaSnimacuHwStruktura = skupinaSnimacuHwStruktura;
      this.typ = typ;

      // Both trees share one image list, assigned in a single chained statement. The same chaining
      // is used for the key, parent and root settings below.
      this.trlObjekt.SelectImageList = this.trlOblast.SelectImageList = ResourceManager.ObjectRM.SmallImages;

      // This replaces the key names set in InitializeComponent, so both trees build their
      // hierarchy from IdRecord and IdParent, and nodes whose IdParent is null become roots.
      this.trlObjekt.KeyFieldName = this.trlOblast.KeyFieldName = "IdRecord";
      this.trlObjekt.ParentFieldName = this.trlOblast.ParentFieldName = "IdParent";
      this.trlObjekt.RootValue = this.trlOblast.RootValue = null;

      this.cbeTypObjekt.Properties.SmallImages = ResourceManager.ObjectRM.SmallImages;

      // The combo items must exist before EditValue is set below, or the initial type would match
      // no item.
      InitComboItems();

      // The computed states are integers from 0 to 3. The shared combo turns each value into the
      // RightImages image with the same index.
      this.colStav.ColumnEdit = this.colStavHS.ColumnEdit = this.RpsImageBoxPravoINT;

      // Binding to these cached lists means the refresh methods can write Option on the same items
      // that the trees show, then refresh them.
      this.trlObjekt.DataSource = this.ResultDataObjekt;
      this.trlOblast.DataSource = this.ResultDataOblast;

      this.trlObjekt.RefreshDataSource();
      this.trlOblast.RefreshDataSource();

      // Expanding every node at the start lets the user see where states are inherited without
      // opening each branch.
      this.trlObjekt.ExpandAll();
      this.trlOblast.ExpandAll();

      // Choosing the initial type selects a combo item. That raises
      // cbeTypObjekt_SelectedIndexChanged, which does the first filtering and state calculation,
      // so this line has to come after the data sources are bound.
      this.cbeTypObjekt.EditValue = typ == PruchodPravoTyp.Podmineny ? PruchodPravoTypObjekt.Vse_HwStruktura : PruchodPravoTypObjekt.Osoby;

      if (typ == PruchodPravoTyp.Podmineny)
      {
        this.Text += string.Format(ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_DialogResultCaptionConditionGates"), objektDescription);

        this.rdbObjekt.Properties.Caption = ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_DialogResultRdbObjektTextConditionGates");
        this.rdbOblast.Properties.Caption = ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_DialogResultRdbOblastTextConditionGates");

        this.lbcRadioObjekt.Text = ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_DialogResultRadioObjektLabelConditionGates");
        this.lbcRadioOblast.Text = ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_DialogResultRadioOblastLabelConditionGates");
      }
      else
      {
        this.Text += string.Format(ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_DialogResultCaptionRealGates"), objektDescription);

        this.rdbObjekt.Properties.Caption = ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_DialogResultRdbObjektTextRealGates");
        this.rdbOblast.Properties.Caption = ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_DialogResultRdbOblastTextRealGates");

        this.lbcRadioObjekt.Text = ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_DialogResultRadioObjektLabelRealGates");
        this.lbcRadioOblast.Text = ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_DialogResultRadioOblastLabelRealGates");
      }
    }
    #endregion - - - constructors - - -

    #region - - - properties - - -
    /// <summary>
    /// Built once on first use and then shared by colStav and colStavHS.
    /// </summary>
    RepositoryItemImageComboBox rpsImageBoxPravoINT = null;
    private RepositoryItemImageComboBox RpsImageBoxPravoINT
    {
      get
      {
        if (this.rpsImageBoxPravoINT == null)
        {
          this.rpsImageBoxPravoINT = new RepositoryItemImageComboBox();
          this.rpsImageBoxPravoINT.AutoHeight = false;
          this.rpsImageBoxPravoINT.CycleOnDblClick = false;
          // CycleOnSingleClick is on, but ShowDropDown is Never, the buttons are removed, and the
          // trees are not editable, so in practice the column only displays values.
          this.rpsImageBoxPravoINT.CycleOnSingleClick = true;
          this.rpsImageBoxPravoINT.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
          // The item values 0 to 3 match the ints returned by the lookup methods. Each value shows
          // the image with the same index, and "_" is the text of every item.
          this.rpsImageBoxPravoINT.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_",  0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 3, 3)});
          this.rpsImageBoxPravoINT.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
          this.rpsImageBoxPravoINT.SmallImages = ResourceManager.ObjectRM.RightImages;
          this.rpsImageBoxPravoINT.Buttons.Clear();
        }
        return this.rpsImageBoxPravoINT;
      }
    }

    List<PruchodPravoItem> resultTablePravo = null;
    /// <summary>
    /// Built the first time it is read. Rules flagged Inherited are dropped here, so every lookup
    /// below works only with rules stated directly. Later reads return the same list.
    /// </summary>
    private List<PruchodPravoItem> ResultDataPravo
    {
      get
      {
        if (this.resultTablePravo == null)
        {
          var tmp = new PruchodPravoItem[this.data.Count];
          this.data.CopyTo(tmp);
          this.resultTablePravo = tmp.ToList();

          this.resultTablePravo = this.resultTablePravo.Where(item => !item.Inherited).ToList();
        }
        return this.resultTablePravo;
      }
    }

    List<PruchodPravoOrganizacniStrukturaItem> resultTableObjekt = null;
    /// <summary>
    /// Built the first time it is read and kept for the life of the form. Option values are written
    /// into this list, which is the source bound to trlObjekt.
    /// </summary>
    private List<PruchodPravoOrganizacniStrukturaItem> ResultDataObjekt
    {
      get
      {
        if (this.resultTableObjekt == null)
        {
          var tmp = new PruchodPravoOrganizacniStrukturaItem[this.pruchodPravoEditData.OrganizacniStruktura.Count];
          this.pruchodPravoEditData.OrganizacniStruktura.CopyTo(tmp);
          this.resultTableObjekt = tmp.ToList();
        }
        return this.resultTableObjekt;
      }
    }

    List<PruchodPravoHwStrukturaItem> resultTableOblast = null;
    /// <summary>
    /// Built once, the same way as ResultDataObjekt, and bound to trlOblast. Its Option values are
    /// what the HW tree displays.
    /// </summary>
    private List<PruchodPravoHwStrukturaItem> ResultDataOblast
    {
      get
      {
        if (this.resultTableOblast == null)
        {
          var tmp = new PruchodPravoHwStrukturaItem[this.pruchodPravoEditData.HwStruktura.Count];
          this.pruchodPravoEditData.HwStruktura.CopyTo(tmp);
          this.resultTableOblast = tmp.ToList();
        }
        return this.resultTableOblast;
      }
    }
    #endregion - - - properties - - -

    #region - - - skin methods - - -
    /// <summary>
    /// Radios with the same RadioGroupIndex are also paired by hand. Only the handler for the radio
    /// that ends up checked calls RefreshData, so switching modes refreshes once, even if the
    /// paired assignment raises this handler for the other radio.
    /// </summary>
    private void rdbRadioButton_CheckedChanged(object sender, EventArgs e)
    {
      var rdbSender = (BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit)sender;

      if (rdbSender == this.rdbObjekt)
        this.rdbOblast.Checked = !this.rdbObjekt.Checked;

      if (rdbSender == this.rdbOblast)
        this.rdbObjekt.Checked = !this.rdbOblast.Checked;

      if (rdbSender.Checked)
        this.RefreshData();
    }

    /// <summary>
    /// Focus changes in the tree that is not driving are ignored. Only the driving tree's selection
    /// decides what the other tree shows.
    /// </summary>
    private void Tree_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
    {
      if (this.rdbObjekt.Checked && sender != this.trlObjekt)
        return;
      if (this.rdbOblast.Checked && sender != this.trlOblast)
        return;

      this.RefreshDataByRow();
    }

    /// <summary>
    /// The type filter changes which object nodes are visible and which rules match, so both the
    /// visibility and all states are rebuilt.
    /// </summary>
    private void cbeTypObjekt_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.RefreshPanelObjekt();
      this.RefreshData();
    }

    /// <summary>
    /// The two panels split the width minus 36 pixels of margins and gap. For example, a width of
    /// 756 gives (756 - 36) / 2 = 360 per panel, and pnlOblast then starts at 360 + 24 = 384,
    /// leaving a 12-pixel gap after pnlObjekt's left edge of 12 and its 360-pixel width.
    /// </summary>
    private void frmPravoPruchodResult_Resize(object sender, EventArgs e)
    {
      int width = (int)Math.Round((decimal)((this.Width - 36) / 2));

      this.pnlObjekt.Width = this.pnlOblast.Width = width;
      this.pnlOblast.Left = width + 12 + 12;
    }

    private void sbtStorno_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }
    #endregion - - - skin methods - - -

    #region - - - methods - - -
    /// <summary>
    /// Fills the type combo with "all", persons and vehicles. The values are PruchodPravoTypObjekt
    /// members, which RefreshPanelObjekt and the lookups cast back from the selected item.
    /// </summary>
    private void InitComboItems()
    {
      var agObjekt = (AgendaOsoba)GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Osoba);
      var agVozidlo = (AgendaVozidlo)GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Vozidlo);

      this.cbeTypObjekt.Properties.Items.Clear();
      this.cbeTypObjekt.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[]
      {
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_TypObjektVse"), PruchodPravoTypObjekt.Vse_HwStruktura, 59),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(agObjekt.PresentCaption, PruchodPravoTypObjekt.Osoby, agObjekt.ImageIndex),
        new DevExpress.XtraEditors.Controls.ImageComboBoxItem(agVozidlo.PresentCaption, PruchodPravoTypObjekt.Vozidla, agVozidlo.ImageIndex),
      });

      // In Soucasny mode the "all" item (index 0) is removed, which is why the constructor
      // preselects Osoby for that mode.
      if (this.typ == PruchodPravoTyp.Soucasny)
        this.cbeTypObjekt.Properties.Items.RemoveAt(0);
    }

    /// <summary>
    /// Hides object nodes that do not fit the chosen type. With the "all" type, only items typed
    /// Vse_HwStruktura stay visible. With a specific type, Vse_HwStruktura items and items of that
    /// type stay visible. The data source is refreshed first, so every item's node can be found by
    /// IdRecord.
    /// </summary>
    private void RefreshPanelObjekt()
    {
      if (this.cbeTypObjekt.SelectedItem == null)
        return;

      this.trlObjekt.RefreshDataSource();

      PruchodPravoTypObjekt typObjekt = (PruchodPravoTypObjekt)((ImageComboBoxItem)cbeTypObjekt.SelectedItem).Value;

      bool visible = true;

      foreach (var item in this.ResultDataObjekt)
      {
        visible = true;

        if (typObjekt == PruchodPravoTypObjekt.Vse_HwStruktura)
        {
          if (item.TypObjekt != PruchodPravoTypObjekt.Vse_HwStruktura)
            visible = false;
        }
        else if (item.TypObjekt != PruchodPravoTypObjekt.Vse_HwStruktura && item.TypObjekt != typObjekt)
          visible = false;

        this.trlObjekt.FindNodeByFieldValue(this.trlObjekt.KeyFieldName, item.IdRecord).Visible = visible;
      }
    }

    /// <summary>
    /// In object mode, object states come from the rules alone, and HW states are worked out for
    /// the focused object. Area mode is the mirror image. Setting FocusedNode in code does not
    /// recompute by itself, because RefreshDataByRow requires the tree to hold focus, so the other
    /// tree is recomputed explicitly.
    /// </summary>
    private void RefreshData()
    {
      if (this.rdbObjekt.Checked)
      {
        this.RefreshDataObjekt();

        // Focuses the root node, which has a null parent, and shows the HW states for it. The HW
        // tree below looks up its root the same way.
        this.trlObjekt.FocusedNode = this.trlObjekt.FindNodeByFieldValue(this.trlObjekt.ParentFieldName, null);

        this.RefreshDataOblast(this.trlObjekt.GetFocusedRecord<PruchodPravoOrganizacniStrukturaItem>());
      }
      if (this.rdbOblast.Checked)
      {
        this.RefreshDataOblast();

        this.trlOblast.FocusedNode = this.trlOblast.FindNodeByFieldValue(this.trlOblast.ParentFieldName, null);

        this.RefreshDataObjekt(this.trlOblast.GetFocusedRecord<PruchodPravoHwStrukturaItem>());
      }

      // Only the driving tree highlights its focused row and shows its hint label, because only
      // that tree's selection has any effect.
      this.trlObjekt.OptionsSelection.EnableAppearanceFocusedCell = this.trlObjekt.OptionsSelection.EnableAppearanceFocusedRow = this.lbcRadioObjekt.Visible = this.rdbObjekt.Checked;
      this.trlOblast.OptionsSelection.EnableAppearanceFocusedCell = this.trlOblast.OptionsSelection.EnableAppearanceFocusedRow = this.lbcRadioOblast.Visible = this.rdbOblast.Checked;
    }

    /// <summary>
    /// Runs only when the driving tree actually has input focus. This keeps FocusedNode changes
    /// made inside RefreshData from triggering a second recompute.
    /// </summary>
    private void RefreshDataByRow()
    {
      if (this.rdbObjekt.Checked && this.trlObjekt.ContainsFocus)
      {
        PruchodPravoOrganizacniStrukturaItem itemObjekt = null;
        if (this.trlObjekt.FocusedNode != null)
          itemObjekt = this.trlObjekt.GetFocusedRecord<PruchodPravoOrganizacniStrukturaItem>();
        
        this.RefreshDataOblast(itemObjekt);
      }
      if (this.rdbOblast.Checked && this.trlOblast.ContainsFocus)
      {
        PruchodPravoHwStrukturaItem itemOblast = null;
        if (this.trlOblast.FocusedNode != null)
          itemOblast = this.trlOblast.GetFocusedRecord<PruchodPravoHwStrukturaItem>();
        
        this.RefreshDataObjekt(itemOblast);
      }
    }

    /// <summary>
    /// Object states with no chosen area. Each one comes from GetPodmineniObjekt, and Koren then
    /// adjusts it for root nodes.
    /// </summary>
    private void RefreshDataObjekt()
    {
      if (this.cbeTypObjekt.SelectedItem == null)
        return;

      PruchodPravoTypObjekt typObjekt = (PruchodPravoTypObjekt)((ImageComboBoxItem)cbeTypObjekt.SelectedItem).Value;

      foreach (var item in this.ResultDataObjekt)
        item.Option = Koren(item.IdParent, this.GetPodmineniObjekt(item.IdRecord, item.StructNodeCode, typObjekt));
    }

    /// <summary>
    /// Object states as seen from one HW node: each object is looked up together with itemOblast.
    /// </summary>
    private void RefreshDataObjekt(PruchodPravoHwStrukturaItem itemOblast)
    {
      if (this.cbeTypObjekt.SelectedItem == null)
        return;

      PruchodPravoTypObjekt typObjekt = (PruchodPravoTypObjekt)((ImageComboBoxItem)cbeTypObjekt.SelectedItem).Value;

      foreach (var item in this.ResultDataObjekt)
        item.Option = Koren(item.IdParent, this.GetPodmineniObjekt(itemOblast, item, typObjekt));
    }

    private void RefreshDataOblast()
    {
      if (this.cbeTypObjekt.SelectedItem == null)
        return;

      PruchodPravoTypObjekt typObjekt = (PruchodPravoTypObjekt)((ImageComboBoxItem)cbeTypObjekt.SelectedItem).Value;

      foreach (var item in this.ResultDataOblast)
        item.Option = Koren(item.IdParent, this.GetPodmineniOblast(item.IdRecord, item.StructNodeCode, typObjekt));
    }

    private void RefreshDataOblast(PruchodPravoOrganizacniStrukturaItem itemObjekt)
    {
      if (this.cbeTypObjekt.SelectedItem == null)
        return;

      PruchodPravoTypObjekt typObjekt = (PruchodPravoTypObjekt)((ImageComboBoxItem)cbeTypObjekt.SelectedItem).Value;

      foreach (var item in this.ResultDataOblast)
        item.Option = Koren(item.IdParent, this.GetPodmineniOblast(itemObjekt, item, typObjekt));
    }

    /// <summary>
    /// Takes the rules set on this object or any of its ancestors, meaning any rule whose object
    /// code is a prefix of this node's code, of the chosen type or of "all". Because these codes
    /// are all prefixes of each other, sorting in descending order puts the deepest ancestor first.
    /// A rule on the object itself returns its own state. A rule on an ancestor returns the state
    /// plus 2. Example: a rule with state 1 on "01" gives 3 for a node "0102". With no rule at all,
    /// the result is 2.
    /// </summary>
    private int GetPodmineniObjekt(Guid idObjekt, string structNodeCodeObjekt, PruchodPravoTypObjekt typObjekt)
    {
      var resultPravo = this.ResultDataPravo
                            .Where(item => (structNodeCodeObjekt.StartsWith(item.StructNodeCodeObjekt, StringComparison.Ordinal)
                                && (item.TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura || item.TypObjekt == typObjekt)))
                            .OrderByDescending(item => item.StructNodeCodeObjekt).ToList();

      if (resultPravo.Count > 0)
        return 
          resultPravo[0].IdObjekt == idObjekt ? resultPravo[0].StavObjekt 
                                                  : (int)resultPravo[0].StavObjekt + 2;

      return 2;
    }

    /// <summary>
    /// First looks for rules on a reader group whose code is a prefix of the area's code,
    /// preferring the most specific area, then the most specific object. The plus-2 rule applies
    /// when the match is on an ancestor object. If nothing matches, rules on HwStruktura are tried
    /// in IdOblast order, and the first whose group contains this HW node returns its state
    /// unchanged.
    /// </summary>
    private int GetPodmineniObjekt(PruchodPravoHwStrukturaItem itemOblast, PruchodPravoOrganizacniStrukturaItem itemObjekt, PruchodPravoTypObjekt typObjekt)
    {
      var resultPravo = this.ResultDataPravo
                            .Where(item => (itemObjekt.StructNodeCode.StartsWith(item.StructNodeCodeObjekt, StringComparison.Ordinal)
                                && (item.TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura || item.TypObjekt == typObjekt))
                                && (itemOblast.StructNodeCode.StartsWith(item.StructNodeCodeOblast, StringComparison.Ordinal) && item.TypOblast == PruchodPravoTypOblast.SkupinaSnimacu))
                            .OrderByDescending(item => item.StructNodeCodeOblast).ThenByDescending(item => item.StructNodeCodeObjekt).ToList();

      if (resultPravo.Count > 0)
        return resultPravo[0].IdObjekt == itemObjekt.IdRecord ? resultPravo[0].StavObjekt : (int)resultPravo[0].StavObjekt + 2;

      var result = this.ResultDataPravo
                           .Where(item => (itemObjekt.StructNodeCode.StartsWith(item.StructNodeCodeObjekt, StringComparison.Ordinal)
                               && (item.TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura || item.TypObjekt == typObjekt))
                               && item.TypOblast == PruchodPravoTypOblast.HwStruktura)
                           .OrderBy(item => item.IdOblast).ToList();

      foreach (var item in result)
        if (this.GetSnimacSkupina(item.IdOblast, itemOblast.IdRecord))
          return item.StavObjekt;

      return 2;
    }

    /// <summary>
    /// Mirrors GetPodmineniObjekt along the area tree, using only rules on reader groups and adding
    /// 2 when the match comes from an ancestor area. The fallback checks every HwStruktura rule of
    /// the chosen type, whatever its object, for a group that contains this HW node.
    /// </summary>
    private int GetPodmineniOblast(Guid idOblast, string structNodeCodeOblast, PruchodPravoTypObjekt typObjekt)
    {
      var resultPravo = this.ResultDataPravo
                            .Where(item => (structNodeCodeOblast.StartsWith(item.StructNodeCodeOblast, StringComparison.Ordinal)
                                && (item.TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura || item.TypObjekt == typObjekt))
                                && item.TypOblast == PruchodPravoTypOblast.SkupinaSnimacu)
                            .OrderByDescending(item => item.StructNodeCodeOblast).ToList();

      if (resultPravo.Count > 0)
        return resultPravo[0].IdOblast == idOblast ? resultPravo[0].StavOblast : (int)resultPravo[0].StavOblast + 2;

      var result = this.ResultDataPravo
                           .Where(item => (item.TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura || item.TypObjekt == typObjekt)
                               && item.TypOblast == PruchodPravoTypOblast.HwStruktura)
                           .OrderBy(item => item.IdOblast).ToList();

      foreach (var item in result)
        if (this.GetSnimacSkupina(item.IdOblast, idOblast))
          return item.StavOblast;

      return 2;
    }

    /// <summary>
    /// Same matching as the object-and-area overload above, but it returns StavOblast and adds 2
    /// only when the area that matched is not this HW node itself.
    /// </summary>
    private int GetPodmineniOblast(PruchodPravoOrganizacniStrukturaItem itemObjekt, PruchodPravoHwStrukturaItem itemOblast, PruchodPravoTypObjekt typObjekt)
    {
      var resultPravo = this.ResultDataPravo
                            .Where(item => (itemObjekt.StructNodeCode.StartsWith(item.StructNodeCodeObjekt, StringComparison.Ordinal)
                                && (item.TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura || item.TypObjekt == typObjekt))
                                && (itemOblast.StructNodeCode.StartsWith(item.StructNodeCodeOblast, StringComparison.Ordinal) && item.TypOblast == PruchodPravoTypOblast.SkupinaSnimacu))
                            .OrderByDescending(item => item.StructNodeCodeOblast).ThenByDescending(item => item.StructNodeCodeObjekt).ToList();

      if (resultPravo.Count > 0)
        return resultPravo[0].IdOblast == itemOblast.IdRecord ? resultPravo[0].StavOblast : (int)resultPravo[0].StavOblast + 2;

      var result = this.ResultDataPravo
                           .Where(item => (itemObjekt.StructNodeCode.StartsWith(item.StructNodeCodeObjekt, StringComparison.Ordinal)
                               && (item.TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura || item.TypObjekt == typObjekt))
                               && item.TypOblast == PruchodPravoTypOblast.HwStruktura)
                           .OrderBy(item => item.IdOblast).ToList();

      foreach (var item in result)
        if (this.GetSnimacSkupina(item.IdOblast, itemOblast.IdRecord))
          return item.StavOblast;

      return 2;
    }

    /// <summary>
    /// Kořen stromu nemá nadřízený uzel, od něhož by stav převzal: odvozený stav (2, 3) ukáže jako vlastní (0, 1).
    /// </summary>
    private static int Koren(Guid? idParent, int stav)
    {
      // A root that no rule matches receives the default 2, so it is shown as 0.
      return idParent == null && stav > 1 ? stav - 2 : stav;
    }

    /// <summary>
    /// Treats the rule's IdOblast as a group id. The result is true when at least one pair links
    /// that group to the given HW node.
    /// </summary>
    private bool GetSnimacSkupina(Guid idSkupina, Guid idSnimac)
    {
      var result = this.skupinaSnimacuHwStruktura
                       .Where(item => item.IdSkupinaSnimacu == idSkupina && item.IdHwStruktura == idSnimac).ToList();

      return result.Count > 0;
    }
    #endregion - - - methods - - -
  }
}
