/*
 * Builds a dialog for choosing passage rights as pairs of organizational-structure objects and
 * either hardware-structure nodes or reader groups. The EditDataSource getter loads the edit data
 * once. The constructor then fills the type combos and binds TempTreeObjekt, trlOblastHS and
 * trlOblastSS to that data, while the Load handler attaches the state editors, sets the inited
 * flag and fills trlObjekt with a filtered copy of the object list. Clicks on a state cell are
 * posted straight to the record, and the record's ChangedData handler pushes the new state down to
 * the node's children through SetByParent, guarded by groupEdit. GetResultRows reads the combos
 * and the edited items and returns their cross product as PruchodPravoItem rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using BRILAVIO.Controls.DevExpr.XtraEditors.Repository;
using BRILAVIO.Controls.DevExpr.XtraTreeList;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
	public class frmDialogPravoPruchod : frmDialog
	{
		/// <summary>
		/// Set once by the constructor. It picks the caption in Localize, and together with
		/// typObjekt it decides whether the Vse_HwStruktura entry stays in cbeTypObjekt and which
		/// states Tree_ShownEditor offers.
		/// </summary>
		private PruchodPravoTyp typ;
		/// <summary>
		/// The object type the dialog was opened with. When it is Vse_HwStruktura,
		/// cbeTypObjektPodmineni is shown and trlObjekt lists only nodes of that type.
		/// </summary>
		private PruchodPravoTypObjekt typObjekt;
		/// <summary>
		/// Cache behind EditDataSource. It stays null until the first read, and it stays null again
		/// if the client returns nothing.
		/// </summary>
		private PruchodPravoEditData editDataSource;
		/// <summary>
		/// Both editors are created lazily on first read and then reused.
		/// </summary>
		private RepositoryItemImageComboBox rpsImageBoxPravoINT;
		private RepositoryItemImageComboBox rpsImageBoxPravoBOOL;
		/// <summary>
		/// Passed to GetEditData together with typ and the current user's id.
		/// </summary>
		private System.Nullable<Guid> idOwner = null;
		/// <summary>
		/// Reentrancy guard. It is true only while a ChangedData handler is pushing a change down a
		/// tree.
		/// </summary>
		private bool groupEdit = false;
		/// <summary>
		/// Set only in the Load handler. Until then both refresh methods return without touching
		/// the trees.
		/// </summary>
		private bool inited = false;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SimpleButton sbtStorno;
		private DevExpress.XtraEditors.SimpleButton sbtOK;
		private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlObjekt;
		private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlOblast;
		private DevExpress.XtraEditors.LabelControl lblTypObjekt;
		private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlObjektList;
		private BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl pnlOblastList;
		private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeTypObjekt;
		private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeTypOblast;
		private DevExpress.XtraEditors.LabelControl lblTypOblast;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlObjekt;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlOblastHS;
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree trlOblastSS;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colNazev;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colStav;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colNazevHS;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colStavHS;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colNazevSS;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colStavSS;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpsIbeStavObjekt;
		private BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit cbeTypObjektPodmineni;
		private DevExpress.XtraEditors.LabelControl lblTypObjektPodmineni;
		/// <summary>
		/// Holds the whole organizational structure, unfiltered. Parent-to-child propagation looks
		/// up nodes and records here, not in trlObjekt.
		/// </summary>
		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree TempTreeObjekt;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private DevExpress.XtraEditors.StyleController styleController1;

		/// <summary>
		/// Reports this dialog's own type to the base frmDialog.
		/// </summary>
		protected override Type Type
		{
			get
			{
				return typeof(frmDialogPravoPruchod);
			}
		}

		private PruchodPravoTyp Typ
		{
			get
			{
				return typ;
			}
		}

		private PruchodPravoTypObjekt TypObjekt
		{
			get
			{
				return typObjekt;
			}
		}

		/// <summary>
		/// Read by EditDataSource when it calls GetEditData.
		/// </summary>
		public System.Nullable<Guid> IdOwner
		{
			get
			{
				return idOwner;
			}
		}

		public PruchodPravoEditData EditDataSource
		{
			get {
				// The data is loaded once, and the ChangedData handlers are attached at that
				// moment, so each item is subscribed only once. Reader groups get no handler, so
				// changes to them are not passed down.
				if (editDataSource == null) {
					// If this returns null, the field stays null and the next read of the property
					// calls the client again.
					editDataSource = new PruchodPravoClient().GetEditData(Typ, IdOwner, AppManager.ObjectAM.IdUser);
					if (editDataSource != null) {
						foreach (PruchodPravoOrganizacniStrukturaItem item in editDataSource.OrganizacniStruktura) {
							item.ChangedData += PruchodPravoOrganizacniStrukturaItem_ChangedData;
						}

						foreach (PruchodPravoHwStrukturaItem item in editDataSource.HwStruktura) {
							item.ChangedData += PruchodPravoHwStrukturaItem_ChangedData;
						}
					}
				}
				return editDataSource;
			}
		}

		/// <summary>
		/// Editor for the integer state columns of the object and hardware trees. The Load handler
		/// assigns it to colStav and colStavHS.
		/// </summary>
		private RepositoryItemImageComboBox RpsImageBoxPravoINT
		{
			get {
				if (rpsImageBoxPravoINT == null) {
					rpsImageBoxPravoINT = new RepositoryItemImageComboBox();
					// 
					// rpsImageBoxPravoINT
					// 
					rpsImageBoxPravoINT.AutoHeight = false;
					// With single-click cycling and no dropdown, each click on a cell moves to the
					// next value, for example 1 to 2, and raises EditValueChanged.
					rpsImageBoxPravoINT.CycleOnDblClick = false;
					rpsImageBoxPravoINT.CycleOnSingleClick = true;
					rpsImageBoxPravoINT.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
					// Each value from 0 to 3 uses the image with the same index in RightImages.
					rpsImageBoxPravoINT.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
						new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 0, 0),
						new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 1, 1),
						new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 2, 2),
						new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 3, 3)});
					// The dropdown is turned off and the buttons are cleared, so the cell shows
					// only the state image and is changed by clicking.
					rpsImageBoxPravoINT.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
					rpsImageBoxPravoINT.SmallImages = ResourceManager.ObjectRM.RightImages;
					rpsImageBoxPravoINT.Buttons.Clear();
					// This handler posts the value to the record at once, which raises the
					// record's ChangedData.
					rpsImageBoxPravoINT.EditValueChanged += RepositoryItem_EditValueChanged;
				}
				return rpsImageBoxPravoINT;
			}
		}

		/// <summary>
		/// Editor for the bool state column of the reader-group tree, colStavSS. Its two items
		/// cycle between false and true on each click.
		/// </summary>
		private RepositoryItemImageComboBox RpsImageBoxPravoBOOL
		{
			get {
				if (rpsImageBoxPravoBOOL == null) {
					rpsImageBoxPravoBOOL = new RepositoryItemImageComboBox();
					// 
					// rpsImageBoxPravoBOOL
					// 
					rpsImageBoxPravoBOOL.AutoHeight = false;
					rpsImageBoxPravoBOOL.CycleOnDblClick = false;
					rpsImageBoxPravoBOOL.CycleOnSingleClick = true;
					rpsImageBoxPravoBOOL.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
					// false uses image 0 and true uses image 1 of the same image list.
					rpsImageBoxPravoBOOL.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
						new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", false, 0),
						new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", true, 1)});
					rpsImageBoxPravoBOOL.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
					// Both state editors draw from RightImages, so the bool values reuse the
					// images at indexes 0 and 1.
					rpsImageBoxPravoBOOL.SmallImages = ResourceManager.ObjectRM.RightImages;
					rpsImageBoxPravoBOOL.Buttons.Clear();
					rpsImageBoxPravoBOOL.EditValueChanged += RepositoryItem_EditValueChanged;
				}
				return rpsImageBoxPravoBOOL;
			}
		}

		public frmDialogPravoPruchod(PruchodPravoTyp typ, System.Nullable<Guid> idOwner, PruchodPravoTypObjekt typObjekt)
		  : base()
		{
			// The designer code must run first, because every later line in the constructor reads
			// controls it creates.
			InitializeComponent();

			// These assignments override the key and parent field names set in the designer. The
			// trees build their hierarchy from IdRecord and IdParent, and a null IdParent marks a
			// root node.
			trlObjekt.SelectImageList = trlOblastHS.SelectImageList = trlOblastSS.SelectImageList = TempTreeObjekt.SelectImageList = BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager.ObjectRM.SmallImages;
			trlObjekt.KeyFieldName = trlOblastHS.KeyFieldName = trlOblastSS.KeyFieldName = TempTreeObjekt.KeyFieldName = "IdRecord";
			trlObjekt.ParentFieldName = trlOblastHS.ParentFieldName = trlOblastSS.ParentFieldName = TempTreeObjekt.ParentFieldName = "IdParent";
			trlObjekt.RootValue = trlOblastHS.RootValue = trlOblastSS.RootValue = TempTreeObjekt.RootValue = null;

			cbeTypObjekt.Properties.SmallImages = ResourceManager.ObjectRM.SmallImages;
			cbeTypObjektPodmineni.Properties.SmallImages = ResourceManager.ObjectRM.SmallImages;
			cbeTypOblast.Properties.SmallImages = ResourceManager.ObjectRM.SmallImages;

			// The fields are stored before InitComboItems and EditDataSource run, because both
			// read Typ, TypObjekt and IdOwner.
			this.typ = typ;
			this.idOwner = idOwner;
			this.typObjekt = typObjekt;

			// The combo items must exist before EditValue is assigned below, or the values would
			// match no item.
			InitComboItems();

			// A null edit source leaves all trees unbound.
			if (EditDataSource != null) {
				// TempTreeObjekt is bound to the full object list here. trlObjekt gets its
				// filtered copy only later, in RefreshPanelObjekt, once inited is set.
				TempTreeObjekt.DataSource = EditDataSource.OrganizacniStruktura;
				trlOblastHS.DataSource = EditDataSource.HwStruktura;
				trlOblastSS.DataSource = EditDataSource.SkupinaSnimacu;
			}

			cbeTypObjekt.EditValue = (TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura ? PruchodPravoTypObjekt.Vse_HwStruktura : TypObjekt);
			// The second combo holds the opening object type. GetResultRows reads it even when it
			// is hidden.
			cbeTypObjektPodmineni.EditValue = TypObjekt;
			// Starting on HwStruktura means RefreshPanelOblast shows the hardware tree when the
			// dialog is first loaded.
			cbeTypOblast.EditValue = PruchodPravoTypOblast.HwStruktura;

			// The second object-type combo is shown only when the dialog was opened for "all"
			// objects.
			lblTypObjektPodmineni.Visible = cbeTypObjektPodmineni.Visible = TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura;
			cbeTypObjekt.EditAble = cbeTypObjektPodmineni.EditAble = cbeTypOblast.EditAble = true;

			trlObjekt.EditAble = trlOblastHS.EditAble = trlOblastSS.EditAble = true;
			// Only the state columns are made editable. The name columns keep AllowEdit false from
			// the designer.
			colStav.OptionsColumn.AllowEdit = colStavHS.OptionsColumn.AllowEdit = colStavSS.OptionsColumn.AllowEdit = true;
		}

		/// <summary>
		/// The rows are built from the current edit state. A caller would read them after the
		/// dialog closes with OK, but nothing in this method checks the result.
		/// </summary>
		public List<PruchodPravoItem> GetResultRows()
		{
			List<PruchodPravoItem> rows = new List<PruchodPravoItem>();

			// The selected items are cast straight to int, so every combo must have a selected
			// item by the time the result is read.
			PruchodPravoTypObjekt typObjektVal = (PruchodPravoTypObjekt)(int)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)cbeTypObjekt.SelectedItem).Value;
			PruchodPravoTypObjekt typObjektPodminen = (PruchodPravoTypObjekt)(int)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)cbeTypObjektPodmineni.SelectedItem).Value;
			PruchodPravoTypOblast typOblast = (PruchodPravoTypOblast)(int)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)cbeTypOblast.SelectedItem).Value;

			// Options 0 and 1 pass this filter, while 2 and 3 are dropped. Object rows of the
			// "all" type are always kept next to the chosen type.
			List<PruchodPravoOrganizacniStrukturaItem> organizacniStruktura = EditDataSource.OrganizacniStruktura.Where(item => item.Option < 2 && (item.TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura || item.TypObjekt == typObjektVal)).ToList();
			// Only the list for the chosen area type is filled. Each list is read only inside the
			// branch with the same typOblast, so the other one stays null without harm.
			List<PruchodPravoHwStrukturaItem> hwStruktura = null;
			List<PruchodPravoSkupinaSnimacuItem> skupinaSnimacu = null;
			if (typOblast == PruchodPravoTypOblast.HwStruktura) {
				// Options 0 and 1 pass here, and the root rule below drops roots at 0. For
				// example, a root at 0 with a child at 1 yields only the child.
				hwStruktura = EditDataSource.HwStruktura.Where(item => item.Option < 2).ToList();
			}
			else if (typOblast == PruchodPravoTypOblast.SkupinaSnimacu) {
				// Reader groups are kept only when their bool Option is true.
				skupinaSnimacu = EditDataSource.SkupinaSnimacu.Where(item => item.Option == true).ToList();
			}

			// The result is the cross product of the selected objects and the selected areas. For
			// example, 2 objects and 3 hardware nodes give 6 rows, and an empty object list gives
			// no rows at all.
			foreach (PruchodPravoOrganizacniStrukturaItem organizacniStrukturaItem in organizacniStruktura) {
				// A root node takes part only when its Option is not 0. Any non-root node passes
				// this check whatever its Option is.
				if ((organizacniStrukturaItem.IdParent != null || organizacniStrukturaItem.Option != 0)) {
					if (typOblast == PruchodPravoTypOblast.HwStruktura) {
						foreach (PruchodPravoHwStrukturaItem hwStrukturaItem in hwStruktura) {
							// This uses the same root rule as the object side. A hardware root
							// takes part only with a non-zero Option.
							if ((hwStrukturaItem.IdParent != null || hwStrukturaItem.Option != 0)) {
								rows.Add(new PruchodPravoItem(organizacniStrukturaItem.IdRecord, hwStrukturaItem.IdRecord, organizacniStrukturaItem.Nazev, hwStrukturaItem.Nazev, organizacniStrukturaItem.StructNodeCode, hwStrukturaItem.StructNodeCode, organizacniStrukturaItem.ImageIndex, hwStrukturaItem.ImageIndex, organizacniStrukturaItem.Option, hwStrukturaItem.Option, typObjektVal, typOblast, typObjektPodminen, false));
							}
						}
					}
					else if (typOblast == PruchodPravoTypOblast.SkupinaSnimacu) {
						foreach (PruchodPravoSkupinaSnimacuItem skupinaSnimacuItem in skupinaSnimacu) {
							if (skupinaSnimacuItem.Option) {
								// Reader groups have no structure code, so string.Empty is passed.
								// The bool option is stored as 1 or 0 to fit the integer field of
								// the row.
								rows.Add(new PruchodPravoItem(organizacniStrukturaItem.IdRecord, skupinaSnimacuItem.IdRecord, organizacniStrukturaItem.Nazev, skupinaSnimacuItem.Nazev, organizacniStrukturaItem.StructNodeCode, string.Empty, organizacniStrukturaItem.ImageIndex, skupinaSnimacuItem.ImageIndex, organizacniStrukturaItem.Option, skupinaSnimacuItem.Option ? 1 : 0, typObjektVal, typOblast, typObjektPodminen, false));
							}
						}
					}
				}
			}
			// The result is empty when either side has no qualifying items, or when typOblast
			// matches neither branch.
			return rows;
		}

		/// <summary>
		/// Rebuilds the items of all three combos. The item order set here is what Localize relies
		/// on when it rewrites descriptions by index.
		/// </summary>
		private void InitComboItems()
		{
			// The agendas supply the caption and image index of each combo entry.
			Agenda agendaOsoba = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Osoba);
			Agenda agendaVozidlo = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Vozidlo);
			Agenda agendaStrukturaHw = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.HwStruktura);
			Agenda agendaStrukturaSkupinaSnimacu = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.SkupinaSnimacu);

			cbeTypObjektPodmineni.Properties.Items.Clear();
			cbeTypObjektPodmineni.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
					new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_TypObjektVse"), PruchodPravoTypObjekt.Vse_HwStruktura, 59),
					new DevExpress.XtraEditors.Controls.ImageComboBoxItem(agendaOsoba.PresentCaption, PruchodPravoTypObjekt.Osoby, agendaOsoba.ImageIndex),
					new DevExpress.XtraEditors.Controls.ImageComboBoxItem(agendaVozidlo.PresentCaption, PruchodPravoTypObjekt.Vozidla, agendaVozidlo.ImageIndex)});

			cbeTypObjekt.Properties.Items.Clear();
			cbeTypObjekt.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
					new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_TypObjektVse"), PruchodPravoTypObjekt.Vse_HwStruktura, 59),
					new DevExpress.XtraEditors.Controls.ImageComboBoxItem(agendaOsoba.PresentCaption, PruchodPravoTypObjekt.Osoby, agendaOsoba.ImageIndex),
					new DevExpress.XtraEditors.Controls.ImageComboBoxItem(agendaVozidlo.PresentCaption, PruchodPravoTypObjekt.Vozidla, agendaVozidlo.ImageIndex)});

			// Pro pruchod nesmi by mozny "Vsechny objekty"
			if (Typ == PruchodPravoTyp.Soucasny || TypObjekt != PruchodPravoTypObjekt.Vse_HwStruktura) {
				// The Vse_HwStruktura entry survives only when Typ is not Soucasny and the dialog
				// was opened with Vse_HwStruktura. For example, Soucasny with Osoby leaves
				// cbeTypObjekt with two items.
				cbeTypObjekt.Properties.Items.RemoveAt(0);
			}

			cbeTypOblast.Properties.Items.Clear();
			// The area combo always offers HwStruktura at index 0 and SkupinaSnimacu at index 1,
			// and RefreshPanelOblast and GetResultRows compare against these values.
			cbeTypOblast.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
					new DevExpress.XtraEditors.Controls.ImageComboBoxItem(agendaStrukturaHw.PresentCaption, PruchodPravoTypOblast.HwStruktura, agendaStrukturaHw.ImageIndex),
					new DevExpress.XtraEditors.Controls.ImageComboBoxItem(agendaStrukturaSkupinaSnimacu.PresentCaption, PruchodPravoTypOblast.SkupinaSnimacu, agendaStrukturaSkupinaSnimacu.ImageIndex)});
		}

		/// <summary>
		/// Called from the Load handler after the base localization. It reapplies the texts to the
		/// items built by InitComboItems.
		/// </summary>
		private void Localize()
		{
			base.Localize();

			// Podmineny gets the condition-gates caption, and every other Typ gets the real-gates
			// caption.
			this.Text = (typ == PruchodPravoTyp.Podmineny ? ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_DialogCaptionConditionGates") : ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_DialogCaptionRealGates"));

			cbeTypObjektPodmineni.Properties.Items[0].Description = ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_TypObjektVse");
			cbeTypObjektPodmineni.Properties.Items[1].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Osoba).PresentCaption;
			cbeTypObjektPodmineni.Properties.Items[2].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Vozidlo).PresentCaption;

			// Pro pruchod nebyla prvni muznost pridana
			if (cbeTypObjekt.Properties.Items.Count == 3) {
				cbeTypObjekt.Properties.Items[0].Description = ResourceManager.ObjectRM.GetString("Access_PruchodPravoControl_TypObjektVse");
				cbeTypObjekt.Properties.Items[1].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Osoba).PresentCaption;
				cbeTypObjekt.Properties.Items[2].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Vozidlo).PresentCaption;
			}
			else if (cbeTypObjekt.Properties.Items.Count == 2) {
				cbeTypObjekt.Properties.Items[0].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Osoba).PresentCaption;
				cbeTypObjekt.Properties.Items[1].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Vozidlo).PresentCaption;
			}

			cbeTypOblast.Properties.Items[0].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.HwStruktura).PresentCaption;
			cbeTypOblast.Properties.Items[1].Description = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.SkupinaSnimacu).PresentCaption;
		}

		private void RefreshPanelObjekt()
		{
			// Both refresh methods do nothing until Load sets inited. This matters because the
			// constructor assigns EditValue, which can fire SelectedIndexChanged before the column
			// editors are attached.
			if (cbeTypObjekt.SelectedItem == null || !inited) {
				return;
			}

			// This cast runs only after the null check above, so a combo without a selection
			// leaves trlObjekt as it was.
			PruchodPravoTypObjekt itemValue = (PruchodPravoTypObjekt)(int)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)cbeTypObjekt.SelectedItem).Value;

			List<PruchodPravoOrganizacniStrukturaItem> list = null;
			// When the dialog was opened for "all" objects, the tree shows only the shared nodes
			// of the "all" type, whatever is picked in the combo.
			if (TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura) {
				list = EditDataSource.OrganizacniStruktura.Where(item => item.TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura).ToList();
			}
			else if (itemValue == PruchodPravoTypObjekt.Vse_HwStruktura) {
				list = EditDataSource.OrganizacniStruktura.Where(item => item.TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura).ToList();
			}
			else {
				// For example, with Vozidla picked, trlObjekt shows the Vse_HwStruktura nodes plus
				// the Vozidla nodes, and the Osoby nodes are left out.
				list = EditDataSource.OrganizacniStruktura.Where(item => item.TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura || item.TypObjekt == itemValue).ToList();
			}

			// trlObjekt gets a filtered copy of the list, while TempTreeObjekt keeps the full
			// source.
			trlObjekt.DataSource = list;
			// The new data source replaces the previous node set, so the tree is expanded again
			// after each rebind.
			trlObjekt.ExpandAll();
		}

		private void RefreshPanelOblast()
		{
			if (cbeTypOblast.SelectedItem == null || !inited) {
				return;
			}

			// Exactly one of the two area trees is shown. A value that matches neither branch
			// leaves both visibilities as they were.
			if ((PruchodPravoTypOblast)(int)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)cbeTypOblast.SelectedItem).Value == PruchodPravoTypOblast.HwStruktura) {
				trlOblastHS.Visible = true;
				trlOblastSS.Visible = false;
			}
			if ((PruchodPravoTypOblast)(int)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)cbeTypOblast.SelectedItem).Value == PruchodPravoTypOblast.SkupinaSnimacu) {
				trlOblastHS.Visible = false;
				trlOblastSS.Visible = true;
			}

			// Only the hardware tree is expanded, because reader groups are shown as a flat list.
			if (trlOblastHS.Visible) {
				trlOblastHS.ExpandAll();
			}
		}

		/// <summary>
		/// Returns the one of the three visible trees that holds keyboard focus, or null when none
		/// does. TempTreeObjekt is never returned.
		/// </summary>
		private EditControlTree GetFocusedTree()
		{
			if (trlObjekt.ContainsFocus) {
				return trlObjekt;
			}
			if (trlOblastHS.ContainsFocus) {
				return trlOblastHS;
			}
			if (trlOblastSS.ContainsFocus) {
				return trlOblastSS;
			}
			return null;
		}

		/// <summary>
		/// This walks the tree depth first and goes deeper below a child only when SetByParent
		/// reports that the child changed.
		/// </summary>
		private void SetPravoNodeOrganizacniStruktura(TreeListNode node)
		{
			// data0 is the parent record that each child copies its state from.
			PruchodPravoOrganizacniStrukturaItem data0 = (PruchodPravoOrganizacniStrukturaItem)TempTreeObjekt.GetDataRecordByNode(node);
			PruchodPravoOrganizacniStrukturaItem data1 = null;
			foreach (TreeListNode childNode in node.Nodes) {
				// Records are read through TempTreeObjekt, so children that the type filter hides
				// from trlObjekt are still updated.
				data1 = (PruchodPravoOrganizacniStrukturaItem)TempTreeObjekt.GetDataRecordByNode(childNode);
				if (data1.SetByParent(data0)) {
					SetPravoNodeOrganizacniStruktura(childNode);
				}
			}
		}

		/// <summary>
		/// This is the same walk for the hardware tree, which reads its records through
		/// trlOblastHS.
		/// </summary>
		private void SetPravoNodeHwStruktura(TreeListNode node)
		{
			// trlOblastHS is bound to the full hardware list, so no separate lookup tree is needed
			// here.
			PruchodPravoHwStrukturaItem data0 = (PruchodPravoHwStrukturaItem)trlOblastHS.GetDataRecordByNode(node);
			PruchodPravoHwStrukturaItem data1 = null;
			foreach (TreeListNode childNode in node.Nodes) {
				data1 = (PruchodPravoHwStrukturaItem)trlOblastHS.GetDataRecordByNode(childNode);
				if (data1.SetByParent(data0)) {
					SetPravoNodeHwStruktura(childNode);
				}
			}
		}

		private void frmDialogPravoPruchod_Load(object sender, EventArgs e)
		{
			// The integer editor is shared by two columns. The bool editor is used only by the
			// reader-group column.
			colStav.ColumnEdit = colStavHS.ColumnEdit = RpsImageBoxPravoINT;
			colStavSS.ColumnEdit = RpsImageBoxPravoBOOL;


			// The column editors are attached first and inited is set next. Only after that can
			// the refreshes fill the trees, and Localize runs last so it sees the final combo
			// items.
			inited = true;
			RefreshPanelObjekt();
			RefreshPanelOblast();
			Localize();
		}

		/// <summary>
		/// The two side panels share the width equally and keep a fixed gap between them.
		/// </summary>
		private void frmDialogPravoPruchod_Resize(object sender, EventArgs e)
		{
			// (Width - 36) / 2 is integer division, so the result is already whole. For example, a
			// Width of 800 gives halves of 382, and pnlOblast starts at 406, which leaves 24
			// pixels between the two panels.
			int halfWidth = (int)(Math.Round((decimal)((Width - 36) / 2)));
			pnlObjekt.Width = pnlOblast.Width = halfWidth;
			// pnlOblast starts after the first half plus the 24-pixel gap, so the panels cannot
			// overlap.
			pnlOblast.Left = halfWidth + 24;
		}

		private void cbeTypObjekt_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Does nothing before the Load handler sets inited, because RefreshPanelObjekt checks
			// the flag.
			RefreshPanelObjekt();
		}

		private void cbeTypOblast_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This swaps the visible area tree. The choice only takes effect in the result when
			// GetResultRows runs.
			RefreshPanelOblast();
		}

		private void Tree_ShownEditor(object sender, EventArgs e)
		{
			// Only trlObjekt and trlOblastHS have this handler attached. trlOblastSS has none.
			EditControlTree tree = (EditControlTree)sender;
			// Only the Option column gets its item list trimmed. The INT editor offers values 0 to
			// 3, and each removal here shifts the later indexes down, so the order of the RemoveAt
			// calls decides which values stay.
			if (tree.FocusedColumn.FieldName != "Option") {
				return;
			}

			// The cast assumes the Option cell uses an image combo editor, which the Load handler
			// sets up for both trees that raise this event.
			DevExpress.XtraEditors.ImageComboBoxEdit editor = (DevExpress.XtraEditors.ImageComboBoxEdit)tree.ActiveEditor;
			// The focused node's record and its parent's record, if there is one, drive which
			// states stay selectable.
			object focusedRecord = tree.GetFocusedRecord<object>();
			object parentRecord = null;
			if (tree.FocusedNode.ParentNode != null) {
				parentRecord = tree.GetNodeRecord<object>(tree.FocusedNode.ParentNode);
			}

			if (tree == trlObjekt) {
				PruchodPravoOrganizacniStrukturaItem item = (PruchodPravoOrganizacniStrukturaItem)focusedRecord;
				// This is the same condition under which InitComboItems drops the "all objects"
				// entry. In that mode the shared nodes of the "all" type can only keep their
				// current state, either 0 or 2.
				if (Typ == PruchodPravoTyp.Soucasny || TypObjekt != PruchodPravoTypObjekt.Vse_HwStruktura) {
					if (item.TypObjekt == PruchodPravoTypObjekt.Vse_HwStruktura) {
						// For Option 0, removing index 1 three times strips the original items 1,
						// 2 and 3, which leaves only value 0.
						if (item.Option == 0) {
							editor.Properties.Items.RemoveAt(1);
							editor.Properties.Items.RemoveAt(1);
							editor.Properties.Items.RemoveAt(1);
						}
						// For Option 2, removing index 0 twice strips items 0 and 1. The list is
						// then [2, 3], so RemoveAt(1) drops 3 and only value 2 remains.
						if (item.Option == 2) {
							editor.Properties.Items.RemoveAt(0);
							editor.Properties.Items.RemoveAt(0);
							editor.Properties.Items.RemoveAt(1);
						}
						return;
					}
				}

				// A root node has no parent to inherit from. Removing index 2 twice strips values
				// 2 and 3, so a root can only be set to 0 or 1.
				if (parentRecord == null) {
					// Each removal shifts later items down, so two removals at index 2 strip
					// values 2 and 3.
					editor.Properties.Items.RemoveAt(2);
					editor.Properties.Items.RemoveAt(2);
				}
				else {
					// Values 2 and 3 are treated like 0 and 1 when a child reads its parent's
					// state, so 2 maps to 0 and 3 maps to 1.
					int parentOption = ((PruchodPravoOrganizacniStrukturaItem)parentRecord).Option;
					if (parentOption > 1) {
						parentOption -= 2;
					}

					// If the parent is 0 the child may pick 0, 1 or 2, and if the parent is 1 it
					// may pick 0, 1 or 3. For example, a parent with Option 3 normalizes to 1, so
					// index 2 is removed and the child sees [0, 1, 3].
					editor.Properties.Items.RemoveAt(parentOption == 0 ? 3 : 2);
				}
			}

			// The hardware tree applies the same parent rule as the object tree, without the "all"
			// type restriction. The reader-group tree is not handled here because its values are
			// bool.
			if (tree == trlOblastHS) {
				if (parentRecord == null) {
					editor.Properties.Items.RemoveAt(2);
					editor.Properties.Items.RemoveAt(2);
				}
				else {
					int parentOption = ((PruchodPravoHwStrukturaItem)parentRecord).Option;
					if (parentOption > 1) {
						parentOption -= 2;
					}

					// For example, a hardware node whose parent has Option 2 normalizes to 0, so
					// index 3 is removed and the node may pick 0, 1 or 2.
					editor.Properties.Items.RemoveAt(parentOption == 0 ? 3 : 2);
				}
			}
		}

		/// <summary>
		/// The editor value is posted at once, so a single click writes Option to the record. That
		/// write raises ChangedData, which passes the change down the tree.
		/// </summary>
		private void RepositoryItem_EditValueChanged(object sender, EventArgs e)
		{
			// The value must be posted to the record, because the record's ChangedData is what
			// starts the propagation down the tree.
			EditControlTree tree = GetFocusedTree();
			tree.PostEditor();
		}

		/// <summary>
		/// This handler is attached to every object item when the edit data is first loaded.
		/// </summary>
		private void PruchodPravoOrganizacniStrukturaItem_ChangedData(BaseObjects.BaseObject sender, BaseObjects.BaseObjectPropertyChangedEventArgs e)
		{
			// SetByParent changes child items, and those items raise ChangedData again. This flag
			// makes the nested events return at once, so the change is passed down only once, from
			// the node that was edited.
			if (groupEdit) {
				return;
			}
			PruchodPravoOrganizacniStrukturaItem item = (PruchodPravoOrganizacniStrukturaItem)sender;
			// The node is looked up in TempTreeObjekt, which holds the whole organizational
			// structure. This lets the change reach children that the type filter hides from
			// trlObjekt.
			TreeListNode node = TempTreeObjekt.FindNodeByKeyID(item.IdRecord);
			if (node == null) {
				return;
			}

			// Both object trees are held in BeginUpdate while the change is passed down, so the
			// visible tree repaints only once at the end.
			groupEdit = true;
			// The wait cursor is set here but not restored in this handler.
			Cursor.Current = Cursors.WaitCursor;
			trlObjekt.BeginUpdate();
			TempTreeObjekt.BeginUpdate();

			// The change is pushed down from the edited node through all of its descendants, using
			// the records held by TempTreeObjekt.
			SetPravoNodeOrganizacniStruktura(node);

			// EndUpdate is called in the reverse order of BeginUpdate.
			TempTreeObjekt.EndUpdate();
			trlObjekt.EndUpdate();

			// The flag is cleared only after the whole walk, so the ChangedData events raised by
			// the children inside it are ignored.
			groupEdit = false;
		}

		/// <summary>
		/// Attached to every hardware item on first load. Reader-group items get no such handler.
		/// </summary>
		private void PruchodPravoHwStrukturaItem_ChangedData(BaseObjects.BaseObject sender, BaseObjects.BaseObjectPropertyChangedEventArgs e)
		{
			// Nested ChangedData events raised by SetByParent on child nodes stop here while the
			// walk runs.
			if (groupEdit) {
				return;
			}

			groupEdit = true;
			Cursor.Current = Cursors.WaitCursor;
			trlOblastHS.BeginUpdate();

			// The change starts from the focused node of the hardware tree, not from the node of
			// the item that raised the event.
			SetPravoNodeHwStruktura(trlOblastHS.FocusedNode);

			// Clearing the flag afterwards lets the next user edit start a new propagation.
			trlOblastHS.EndUpdate();
			groupEdit = false;
		}

		/// <summary>
		/// The components container holds styleController1, so disposing it here releases that
		/// component before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the panels, combos and trees, and wires the SelectedIndexChanged, ShownEditor,
		/// Load and Resize handlers. The key and parent field names it sets on the trees are
		/// replaced in the constructor by IdRecord and IdParent.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogPravoPruchod));
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.sbtStorno = new DevExpress.XtraEditors.SimpleButton();
			this.sbtOK = new DevExpress.XtraEditors.SimpleButton();
			this.pnlObjekt = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
			this.cbeTypObjektPodmineni = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
			this.lblTypObjektPodmineni = new DevExpress.XtraEditors.LabelControl();
			this.cbeTypObjekt = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
			this.lblTypObjekt = new DevExpress.XtraEditors.LabelControl();
			this.pnlObjektList = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
			this.trlObjekt = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
			this.colNazev = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colStav = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.rpsIbeStavObjekt = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.TempTreeObjekt = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.pnlOblast = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
			this.cbeTypOblast = new BRILAVIO.Controls.DevExpr.XtraEditors.ImageComboBoxEdit();
			this.lblTypOblast = new DevExpress.XtraEditors.LabelControl();
			this.pnlOblastList = new BRILAVIO.Controls.DevExpr.XtraEditors.PanelControl();
			this.trlOblastHS = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
			this.colNazevHS = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colStavHS = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.trlOblastSS = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditControlTree();
			this.colNazevSS = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colStavSS = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.styleController1 = new DevExpress.XtraEditors.StyleController(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlObjekt)).BeginInit();
			this.pnlObjekt.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbeTypObjektPodmineni.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbeTypObjekt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlObjektList)).BeginInit();
			this.pnlObjektList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trlObjekt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsIbeStavObjekt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TempTreeObjekt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlOblast)).BeginInit();
			this.pnlOblast.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbeTypOblast.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlOblastList)).BeginInit();
			this.pnlOblastList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trlOblastHS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trlOblastSS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.styleController1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl
			// 
			this.layoutControl.AllowCustomizationMenu = false;
			resources.ApplyResources(this.layoutControl, "layoutControl");
			// 
			// layoutControlGroup
			// 
			this.layoutControlGroup.Size = new System.Drawing.Size(742, 507);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// sbtStorno
			// 
			resources.ApplyResources(this.sbtStorno, "sbtStorno");
			this.sbtStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.sbtStorno.Name = "sbtStorno";
			// 
			// sbtOK
			// 
			resources.ApplyResources(this.sbtOK, "sbtOK");
			this.sbtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.sbtOK.Name = "sbtOK";
			// 
			// pnlObjekt
			// 
			resources.ApplyResources(this.pnlObjekt, "pnlObjekt");
			this.pnlObjekt.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlObjekt.Controls.Add(this.cbeTypObjektPodmineni);
			this.pnlObjekt.Controls.Add(this.lblTypObjektPodmineni);
			this.pnlObjekt.Controls.Add(this.cbeTypObjekt);
			this.pnlObjekt.Controls.Add(this.lblTypObjekt);
			this.pnlObjekt.Controls.Add(this.pnlObjektList);
			this.pnlObjekt.EditAble = false;
			this.pnlObjekt.Name = "pnlObjekt";
			// 
			// cbeTypObjektPodmineni
			// 
			this.cbeTypObjektPodmineni.EditAble = false;
			this.cbeTypObjektPodmineni.EndEditOnSelectedValueChange = true;
			resources.ApplyResources(this.cbeTypObjektPodmineni, "cbeTypObjektPodmineni");
			this.cbeTypObjektPodmineni.Name = "cbeTypObjektPodmineni";
			this.cbeTypObjektPodmineni.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeTypObjektPodmineni.Properties.Buttons"))))});
			this.cbeTypObjektPodmineni.Properties.ReadOnly = true;
			// 
			// lblTypObjektPodmineni
			// 
			resources.ApplyResources(this.lblTypObjektPodmineni, "lblTypObjektPodmineni");
			this.lblTypObjektPodmineni.Name = "lblTypObjektPodmineni";
			// 
			// cbeTypObjekt
			// 
			this.cbeTypObjekt.EditAble = false;
			this.cbeTypObjekt.EndEditOnSelectedValueChange = true;
			resources.ApplyResources(this.cbeTypObjekt, "cbeTypObjekt");
			this.cbeTypObjekt.Name = "cbeTypObjekt";
			this.cbeTypObjekt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeTypObjekt.Properties.Buttons"))))});
			this.cbeTypObjekt.Properties.ReadOnly = true;
			this.cbeTypObjekt.SelectedIndexChanged += new System.EventHandler(this.cbeTypObjekt_SelectedIndexChanged);
			// 
			// lblTypObjekt
			// 
			resources.ApplyResources(this.lblTypObjekt, "lblTypObjekt");
			this.lblTypObjekt.Name = "lblTypObjekt";
			// 
			// pnlObjektList
			// 
			resources.ApplyResources(this.pnlObjektList, "pnlObjektList");
			this.pnlObjektList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlObjektList.Controls.Add(this.trlObjekt);
			this.pnlObjektList.Controls.Add(this.TempTreeObjekt);
			this.pnlObjektList.EditAble = false;
			this.pnlObjektList.Name = "pnlObjektList";
			// 
			// trlObjekt
			// 
			this.trlObjekt.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.colNazev,
				this.colStav});
			resources.ApplyResources(this.trlObjekt, "trlObjekt");
			this.trlObjekt.EditAble = false;
			this.trlObjekt.KeyFieldName = "ID_Objekt";
			this.trlObjekt.Name = "trlObjekt";
			this.trlObjekt.OptionsBehavior.Editable = false;
			this.trlObjekt.OptionsMenu.EnableColumnMenu = false;
			this.trlObjekt.OptionsMenu.EnableFooterMenu = false;
			this.trlObjekt.OptionsView.ShowIndicator = false;
			this.trlObjekt.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.rpsIbeStavObjekt});
			this.trlObjekt.RootValue = null;
			this.trlObjekt.ShownEditor += new System.EventHandler(this.Tree_ShownEditor);
			// 
			// colNazev
			// 
			resources.ApplyResources(this.colNazev, "colNazev");
			this.colNazev.FieldName = "Nazev";
			this.colNazev.Name = "colNazev";
			this.colNazev.OptionsColumn.AllowEdit = false;
			this.colNazev.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colNazev.OptionsColumn.ReadOnly = true;
			this.colNazev.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// colStav
			// 
			resources.ApplyResources(this.colStav, "colStav");
			this.colStav.FieldName = "Option";
			this.colStav.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colStav.Name = "colStav";
			this.colStav.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// rpsIbeStavObjekt
			// 
			resources.ApplyResources(this.rpsIbeStavObjekt, "rpsIbeStavObjekt");
			this.rpsIbeStavObjekt.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpsIbeStavObjekt.Buttons"))))});
			this.rpsIbeStavObjekt.Name = "rpsIbeStavObjekt";
			// 
			// TempTreeObjekt
			// 
			this.TempTreeObjekt.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.treeListColumn1,
				this.treeListColumn2});
			this.TempTreeObjekt.EditAble = false;
			this.TempTreeObjekt.KeyFieldName = "ID_Objekt";
			resources.ApplyResources(this.TempTreeObjekt, "TempTreeObjekt");
			this.TempTreeObjekt.Name = "TempTreeObjekt";
			this.TempTreeObjekt.OptionsBehavior.Editable = false;
			this.TempTreeObjekt.OptionsMenu.EnableColumnMenu = false;
			this.TempTreeObjekt.OptionsMenu.EnableFooterMenu = false;
			this.TempTreeObjekt.OptionsView.ShowIndicator = false;
			this.TempTreeObjekt.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemImageComboBox1});
			this.TempTreeObjekt.RootValue = null;
			// 
			// treeListColumn1
			// 
			resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
			this.treeListColumn1.FieldName = "Nazev";
			this.treeListColumn1.Name = "treeListColumn1";
			this.treeListColumn1.OptionsColumn.AllowEdit = false;
			this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumn1.OptionsColumn.ReadOnly = true;
			this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// treeListColumn2
			// 
			resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
			this.treeListColumn2.FieldName = "Option";
			this.treeListColumn2.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumn2.Name = "treeListColumn2";
			this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// repositoryItemImageComboBox1
			// 
			resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
			this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
			this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
			// 
			// pnlOblast
			// 
			resources.ApplyResources(this.pnlOblast, "pnlOblast");
			this.pnlOblast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlOblast.Controls.Add(this.cbeTypOblast);
			this.pnlOblast.Controls.Add(this.lblTypOblast);
			this.pnlOblast.Controls.Add(this.pnlOblastList);
			this.pnlOblast.EditAble = false;
			this.pnlOblast.Name = "pnlOblast";
			// 
			// cbeTypOblast
			// 
			this.cbeTypOblast.EditAble = false;
			this.cbeTypOblast.EndEditOnSelectedValueChange = true;
			resources.ApplyResources(this.cbeTypOblast, "cbeTypOblast");
			this.cbeTypOblast.Name = "cbeTypOblast";
			this.cbeTypOblast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeTypOblast.Properties.Buttons"))))});
			this.cbeTypOblast.Properties.ReadOnly = true;
			this.cbeTypOblast.SelectedIndexChanged += new System.EventHandler(this.cbeTypOblast_SelectedIndexChanged);
			// 
			// lblTypOblast
			// 
			resources.ApplyResources(this.lblTypOblast, "lblTypOblast");
			this.lblTypOblast.Name = "lblTypOblast";
			// 
			// pnlOblastList
			// 
			resources.ApplyResources(this.pnlOblastList, "pnlOblastList");
			this.pnlOblastList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlOblastList.Controls.Add(this.trlOblastHS);
			this.pnlOblastList.Controls.Add(this.trlOblastSS);
			this.pnlOblastList.EditAble = false;
			this.pnlOblastList.Name = "pnlOblastList";
			// 
			// trlOblastHS
			// 
			this.trlOblastHS.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.colNazevHS,
				this.colStavHS});
			resources.ApplyResources(this.trlOblastHS, "trlOblastHS");
			this.trlOblastHS.EditAble = false;
			this.trlOblastHS.KeyFieldName = "ID_HwStruktura";
			this.trlOblastHS.Name = "trlOblastHS";
			this.trlOblastHS.OptionsBehavior.Editable = false;
			this.trlOblastHS.OptionsMenu.EnableColumnMenu = false;
			this.trlOblastHS.OptionsMenu.EnableFooterMenu = false;
			this.trlOblastHS.OptionsView.ShowIndicator = false;
			this.trlOblastHS.ParentFieldName = "ID_HwNadStruktura";
			this.trlOblastHS.RootValue = null;
			this.trlOblastHS.ShownEditor += new System.EventHandler(this.Tree_ShownEditor);
			// 
			// colNazevHS
			// 
			resources.ApplyResources(this.colNazevHS, "colNazevHS");
			this.colNazevHS.FieldName = "Nazev";
			this.colNazevHS.Name = "colNazevHS";
			this.colNazevHS.OptionsColumn.AllowEdit = false;
			this.colNazevHS.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colNazevHS.OptionsColumn.ReadOnly = true;
			this.colNazevHS.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// colStavHS
			// 
			resources.ApplyResources(this.colStavHS, "colStavHS");
			this.colStavHS.FieldName = "Option";
			this.colStavHS.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colStavHS.Name = "colStavHS";
			this.colStavHS.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// trlOblastSS
			// 
			this.trlOblastSS.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.colNazevSS,
				this.colStavSS});
			resources.ApplyResources(this.trlOblastSS, "trlOblastSS");
			this.trlOblastSS.EditAble = false;
			this.trlOblastSS.KeyFieldName = "ID_SkupinaSnimacu";
			this.trlOblastSS.Name = "trlOblastSS";
			this.trlOblastSS.OptionsBehavior.Editable = false;
			this.trlOblastSS.OptionsMenu.EnableColumnMenu = false;
			this.trlOblastSS.OptionsMenu.EnableFooterMenu = false;
			this.trlOblastSS.OptionsView.ShowIndicator = false;
			this.trlOblastSS.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
			// 
			// colNazevSS
			// 
			resources.ApplyResources(this.colNazevSS, "colNazevSS");
			this.colNazevSS.FieldName = "Nazev";
			this.colNazevSS.Name = "colNazevSS";
			this.colNazevSS.OptionsColumn.AllowEdit = false;
			this.colNazevSS.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colNazevSS.OptionsColumn.ReadOnly = true;
			this.colNazevSS.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// colStavSS
			// 
			resources.ApplyResources(this.colStavSS, "colStavSS");
			this.colStavSS.FieldName = "Option";
			this.colStavSS.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colStavSS.Name = "colStavSS";
			this.colStavSS.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// frmDialogPravoPruchod
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.pnlOblast);
			this.Controls.Add(this.pnlObjekt);
			this.Controls.Add(this.sbtStorno);
			this.Controls.Add(this.sbtOK);
			this.Name = "frmDialogPravoPruchod";
			this.Load += new System.EventHandler(this.frmDialogPravoPruchod_Load);
			this.Resize += new System.EventHandler(this.frmDialogPravoPruchod_Resize);
			this.Controls.SetChildIndex(this.layoutControl, 0);
			this.Controls.SetChildIndex(this.sbtOK, 0);
			this.Controls.SetChildIndex(this.sbtStorno, 0);
			this.Controls.SetChildIndex(this.pnlObjekt, 0);
			this.Controls.SetChildIndex(this.pnlOblast, 0);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlObjekt)).EndInit();
			this.pnlObjekt.ResumeLayout(false);
			this.pnlObjekt.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbeTypObjektPodmineni.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbeTypObjekt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlObjektList)).EndInit();
			this.pnlObjektList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trlObjekt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpsIbeStavObjekt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TempTreeObjekt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlOblast)).EndInit();
			this.pnlOblast.ResumeLayout(false);
			this.pnlOblast.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbeTypOblast.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlOblastList)).EndInit();
			this.pnlOblastList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trlOblastHS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trlOblastSS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.styleController1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
