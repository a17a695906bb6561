/*
 * Shows the attendance passage records (Pruchod) of one selected person for a period in a
 * DevExpress grid grouped by day. The user can add records, mark them deleted, undelete them, roll
 * them back from history or to their original values, and save them. Data enters through the
 * manager's PruchodyDataChange event, which puts a List<Pruchod> into the shared BindingSource.
 * The editing actions then change the objects of that list in place and raise the manager's
 * IsPruchodyChanged flag, and Save passes the same list back to the manager. RefreshBarItems
 * recomputes which toolbar and popup items are enabled after each selection change and action, and
 * the grid layout is stored and restored as a child layout keyed by the control's type name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Customization;
using DevExpress.Data.Filtering;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.Controls.DevExpr;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
	/// <summary>
	/// Deletion only sets Smazany, so removed records stay in the bound list, are hidden by the
	/// column filter unless the toggle shows them, and are still handed to SavePruchody with the
	/// rest.
	/// </summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class DockZamestnanecPruchody : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Set by InitManager; RefreshBarItems checks it for null, but Add, Remove, Save, the
		/// restore paths and the edit handlers use it directly, so InitManager has to run before
		/// any of them.
		/// </summary>
		private DochazkaDataManager dataManager;
		/// <summary>
		/// Created with the control and assigned to gcPruchody in the constructor, so the
		/// BindingSource property's null branch does not run and the restore handler can cast the
		/// view's data source back to BindingSource.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSource = new BindingSource();

		public DockZamestnanecPruchody()
		{
			// Must come first: it creates the grid, columns and bar items that every following
			// line touches.
			InitializeComponent();
			InitializeRepositories();
			// With no manager yet, Add, Refresh and Save come out disabled, and the
			// selection-based items reflect an empty grid.
			RefreshBarItems();
			//kvuli spravnem velikosti ikon v pase karet
			barManager.Images = ResourceManager.ObjectRM.SmallImages;
			// Keeps the toolbar and popup in step with the selection, since most items depend on
			// how many rows are selected and whether they are deleted.
			gvPruchody.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(gvPruchody_SelectionChanged);
			Load += new EventHandler(DockZamestnanecPruchody_Load);
			// Binds the grid to the field instance; the list itself arrives later through the
			// DataSource setter.
			gcPruchody.DataSource = bindingSource;
		}

		void DockZamestnanecPruchody_Load(object sender, EventArgs e)
		{
			// The wage item editor is attached on Load, replacing the designer one, so its button
			// opens the filtered list form.
			colMzdovaSlozka.ColumnEdit = RpsMzdovaSlozka;
		}

		/// <summary>
		/// The direction and operation columns get their editors from PruchodRepositories by key
		/// before the grid is first shown.
		/// </summary>
		private void InitializeRepositories()
		{
			colSmer.ColumnEdit = PruchodRepositories.CreateRepository("Prichod");
			colOperace.ColumnEdit = PruchodRepositories.CreateRepository("Udalost");
		}

		/// <summary>
		/// Only stores the manager and subscribes; the toolbar is not refreshed here, so Add and
		/// Refresh stay disabled until the first data change or selection change calls
		/// RefreshBarItems. No handler is removed, so each call adds another subscription.
		/// </summary>
		public void InitManager(DochazkaDataManager manager)
		{
			this.dataManager = manager;
			manager.PruchodyDataChange += this.OnPruchodyDataChange;
		}

		/// <summary>
		/// Serializes the grid view layout to bytes and appends them to def.ChildLayouts under the
		/// full type name, the identifier SetChildLayout looks for. The ref parameter is not
		/// reassigned; only the list inside def grows.
		/// </summary>
		public void GetChildLayout(ref BaseObjects.FormLayoutDefinition def)
		{
			System.IO.MemoryStream msIGP = new System.IO.MemoryStream();
			gvPruchody.SaveLayoutToStream(msIGP);
			BaseObjects.FormLayoutDefinition child = new BaseObjects.FormLayoutDefinition(this.GetType().ToString(), msIGP.ToArray());
			def.ChildLayouts.Add(child);
		}

		/// <summary>
		/// With no matching identifier the grid keeps its designer layout.
		/// </summary>
		public void SetChildLayout(BaseObjects.FormLayoutDefinition def)
		{
			string identifier = this.GetType().ToString();
			// Every child layout with this type name is applied in turn, so with duplicates the
			// last one wins.
			foreach (BaseObjects.FormLayoutDefinition child in def.ChildLayouts)
				if (child.Identifier == identifier)
				{
					System.IO.MemoryStream msIGP = new System.IO.MemoryStream(child.Value);
					gvPruchody.RestoreLayoutFromStream(msIGP);
				}
		}

		void RefreshBarItems()
		{
			// Add and Refresh need a manager, a selected person and a period; before InitManager
			// both stay disabled.
			bbiAdd.Enabled = dataManager != null && dataManager.GetSelectedOsoba() != Guid.Empty && dataManager.GetObdobi() != null;
			// Save follows the manager's flag, which the editing paths here set and Save clears
			// after a successful save.
			bbiSaveChanges.Enabled = dataManager != null ? dataManager.IsPruchodyChanged : false;
			bbiRefresh.Enabled = dataManager != null && dataManager.GetSelectedOsoba() != Guid.Empty && dataManager.GetObdobi() != null;
			// History and single-record restore need exactly one selected handle, Remove at least
			// one.
			bbiHistorie.Enabled = gvPruchody.GetSelectedRows().Length == 1;
			bbiRemove.Enabled = gvPruchody.GetSelectedRows().Length > 0;
			bbiObnovitZaznam.Enabled = gvPruchody.GetSelectedRows().Length == 1;
			// Both flags start true and each selected row clears one of them, so after the loop
			// they say whether all selected rows are deleted or all are not deleted; with no
			// selection both stay true.
			bool neplatne = true;
			bool platne = true;
			// Example: one selected deleted row leaves platne true and neplatne false, so Restore
			// stays on and Remove goes off; a deleted row together with a live row clears both
			// flags and turns off Remove and Restore.
			foreach (var row in gvPruchody.GetSelectedRows())
			{
				// Handles whose row is not a Pruchod, such as group rows, are skipped and change
				// neither flag.
				Pruchod p = gvPruchody.GetRow(row) as Pruchod;
				if (p == null)
					continue;
				if (!p.Smazany)
				{
					platne = false;
				}
				else
				{
					neplatne = false;
				}
			}
			// Restore is enabled only for a single selected row that is deleted.
			bbiObnovitZaznam.Enabled = bbiObnovitZaznam.Enabled && platne;
			// Remove is enabled only when no selected row is already deleted.
			bbiRemove.Enabled = bbiRemove.Enabled && neplatne;
			// The record and day revert items only need a selection; the whole-period item is
			// never touched here and stays enabled.
			bbiObnovitPuvodniHodnotyDen.Enabled = (gvPruchody.GetSelectedRows().Length > 0);
			bbiObnovitPuvodniHodnotyZaznam.Enabled = (gvPruchody.GetSelectedRows().Length > 0);
		}

		/// <summary>
		/// Marks the selected live rows as deleted without taking them out of the list, so Save
		/// sends them with Smazany set.
		/// </summary>
		private void Remove()
		{
			var rows = gvPruchody.GetSelectedRows();
			foreach (var row in rows)
			{
				Pruchod p = gvPruchody.GetRow(row) as Pruchod;
				if (p == null)
					continue;
				// Rows already deleted are skipped, so the changed flag is raised only when
				// something new is marked.
				if (!p.Smazany)
				{
					this.dataManager.IsPruchodyChanged = true;
					p.Smazany = true;
				}
			}
			// Rebinding reapplies the deleted filter and the strike-out formatting to the rows
			// just marked.
			bindingSource.ResetBindings(false);
			RefreshBarItems();
		}

		/// <summary>
		/// The list given to SavePruchody is the same object the grid shows, including deleted
		/// records the filter hides.
		/// </summary>
		private void Save()
		{
			
			// The flag is cleared and data reloaded only when the manager reports success; on
			// failure the edits stay in the list.
			if (dataManager.SavePruchody(((List<Pruchod>)bindingSource.DataSource)))
			{
				dataManager.IsPruchodyChanged = false;
				RefreshData();
			}
		}

		/// <summary>
		/// Builds one or more new records through frmDialogPruchod; does nothing when no period or
		/// no person is selected.
		/// </summary>
		private void Add()
		{
			DatePeriod datePeriod = dataManager.GetObdobi();
			Guid osoba = dataManager.GetSelectedOsoba();
			if (datePeriod == null || osoba == Guid.Empty)
				return;
			// The new record defaults to the period start, or to the day of the focused or first
			// selected record.
			DateTime datum = datePeriod.Begin;
			// When the focused value is not a Pruchod, the first selected row is tried, and if
			// that is not a Pruchod either, datum stays at the period start. Example: with a
			// record of day 12 focused, the dialog opens on day 12 even though the period begins
			// earlier.
			object selected = this.gvPruchody.GetFocusedRow();
			if (selected == null && this.gvPruchody.GetSelectedRows().Length > 0)
				selected = this.gvPruchody.GetRow(this.gvPruchody.GetSelectedRows()[0]);
			if (selected is Pruchod)
				datum = ((Pruchod)selected).Den;
			// Both period bounds and the person go to the dialog together with the default day.
			frmDialogPruchod frmAdd = new frmDialogPruchod(datePeriod.Begin, datePeriod.End, osoba, datum);
			
			if (frmAdd.ShowDialog() == DialogResult.OK)
			{
				object data = frmAdd.Data;
				// The dialog may return either one record or an array of records; anything else
				// adds nothing.
				if (data is Pruchod[])
				{
					Pruchod[] pruchody = (Pruchod[])data;
					foreach (Pruchod p in pruchody)
					{
						// New items go straight into the bound list with no change notice; they
						// appear because bbiButton_ItemClick calls ResetBindings after Add
						// returns.
						this.DataSource.Add(p);
						this.dataManager.IsPruchodyChanged = true;
					}
				}
				else if (data is Pruchod)
				{
					this.DataSource.Add((Pruchod)data);
					this.dataManager.IsPruchodyChanged = true;
				}
			}

		}

		private void RefreshData()
		{
			// Reloading passes the current person, name, period and period type back to the
			// manager, which raises PruchodyDataChange and rebinds this panel.
			this.dataManager.SetObdobi(this.dataManager.GetSelectedOsoba(), this.dataManager.GetSelectedOsobaName(), this.dataManager.GetObdobi(), this.dataManager.GetPeriodSelectedType(), true);
		}

		/// <summary>
		/// Clears Smazany on every selected row and raises the flag even for rows that were not
		/// deleted; the toolbar only offers this for one deleted row.
		/// </summary>
		private void ObnovitZanam()
		{
			foreach (var row in gvPruchody.GetSelectedRows())
			{
				Pruchod p = gvPruchody.GetRow(row) as Pruchod;
				if (p == null)
					continue;
				p.Smazany = false;
				this.dataManager.IsPruchodyChanged = true;
			}
			bindingSource.ResetBindings(false);
			RefreshBarItems();
		}

		/// <summary>
		/// Works on the first selected handle only; when that handle is a group row, the method
		/// ends without a dialog.
		/// </summary>
		private void ShowHistory()
		{
			if (gvPruchody.GetSelectedRows().Length > 0)
			{
				var rowHandle = gvPruchody.GetSelectedRows()[0];
				Pruchod p = gvPruchody.GetRow(rowHandle) as Pruchod;
				if (p == null)
					return;
				frmPruchodyHistorie frmPruchodHistorieEditor = new frmPruchodyHistorie(p);
				// History is fetched by the record's ID together with the current user's ID from
				// AppManager.
				frmPruchodHistorieEditor.DataSource = new AttendanceCommonClient().GetPruchodyHistory(p.ID, BRILAVIO.BriroVio.Client.GlobalWin.AppManager.ObjectAM.IdUser);

				if (frmPruchodHistorieEditor.ShowDialog() == DialogResult.OK)
				{
					if (frmPruchodHistorieEditor.ObnovitPruchod != null)
					{
						// Fields are copied into the existing object one by one, so the row keeps
						// its own ID and its place in the list.
						p.CasUdalosti = frmPruchodHistorieEditor.ObnovitPruchod.CasUdalosti;
						// The restored record inherits the history entry's parent, or the entry
						// itself when it has none.
						p.ID_Parent = frmPruchodHistorieEditor.ObnovitPruchod.ID_Parent ?? frmPruchodHistorieEditor.ObnovitPruchod.ID;
						p.IgnorovatLimity = frmPruchodHistorieEditor.ObnovitPruchod.IgnorovatLimity;
						p.IgnorovatZarovnani = frmPruchodHistorieEditor.ObnovitPruchod.IgnorovatZarovnani;
						p.MzdovaSlozkaID = frmPruchodHistorieEditor.ObnovitPruchod.MzdovaSlozkaID;
						p.MzdovaSlozkaNazev = frmPruchodHistorieEditor.ObnovitPruchod.MzdovaSlozkaNazev;
						// Restoring from history always makes the record valid and not deleted,
						// whatever the history entry held.
						p.Neplatny = false;
						p.Smazany = false;
						p.Operace = frmPruchodHistorieEditor.ObnovitPruchod.Operace;
						p.Poznamka = frmPruchodHistorieEditor.ObnovitPruchod.Poznamka;
						p.Prichod = frmPruchodHistorieEditor.ObnovitPruchod.Prichod;
						p.Rucni = frmPruchodHistorieEditor.ObnovitPruchod.Rucni;
						p.Zmenil = frmPruchodHistorieEditor.ObnovitPruchod.Zmenil;
						p.TypMzdoveSlozky = frmPruchodHistorieEditor.ObnovitPruchod.TypMzdoveSlozky;
						p.TypPruchodu = frmPruchodHistorieEditor.ObnovitPruchod.TypPruchodu;

						this.dataManager.IsPruchodyChanged = true;
						bindingSource.ResetBindings(false);
						RefreshBarItems();

					}
				}
			}
		}

		private void gvPruchody_CustomRowFilter(object sender, RowFilterEventArgs e)
		{
		}

		/// <summary>
		/// Runs while the modal picker opened by RepositoryItem_ButtonClick is still showing, so
		/// the focused row is the one whose editor button was pressed.
		/// </summary>
		private void ListFormModPristup_OnRecordTransfer(object sender, BRILAVIO.BriroVio.Client.GlobalWin.Events.RecordTransferEventArgs e)
		{
			// Only a single chosen wage item is applied; choosing none or several does nothing.
			if (e.Records.Count != 1)
				return;
			Pruchod pruchod = (Pruchod)((DevExpress.XtraGrid.Views.Grid.GridView)gvPruchody).GetFocusedRow();
			// EditRecord turns the transferred list record into the MzdovaSlozka object stored on
			// the row.
			pruchod.MzdovaSlozka = (MzdovaSlozka)(BRILAVIO.BriroVio.Client.GlobalWin.ListRecordExtension.EditRecord(e.Records[0]));
			// Assigning a wage item marks the record as manual, which colours its row.
			pruchod.Rucni = true;
			// The row is committed before the changed flag is raised so the grid shows the new
			// value.
			gvPruchody.UpdateCurrentRow();
			gvPruchody.PostEditor();
			this.dataManager.IsPruchodyChanged = true;
			RefreshBarItems();
		}

		/// <summary>
		/// Attached only to RpsMzdovaSlozka, so the focused-column check compares against that same
		/// lazily created instance.
		/// </summary>
		private void RepositoryItem_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			Pruchod pruchod = (Pruchod)((DevExpress.XtraGrid.Views.Grid.GridView)gvPruchody).GetFocusedRow();
			// Only the first button of the wage item editor in the focused wage item column opens
			// the picker.
			if (gvPruchody.FocusedColumn.ColumnEdit == RpsMzdovaSlozka && e.Button == ((ButtonEdit)sender).Properties.Buttons[0])
			{
				// ShowDialog blocks until the picker closes; the choice reaches the row through
				// the OnRecordTransfer handler.
				ListFormMzdovaSlozka.ShowDialog(this);
				ListFormMzdovaSlozka.Focus();
			}
		}

		private BRILAVIO.BriroVio.Client.GlobalWin.frmList listFormMzdovaSlozka;
		/// <summary>
		/// Created on first use with a fixed filter expression and reused for every later pick, so
		/// OnRecordTransfer is attached only once.
		/// </summary>
		private BRILAVIO.BriroVio.Client.GlobalWin.frmList ListFormMzdovaSlozka
		{
			get
			{
				if (this.listFormMzdovaSlozka == null)
				{
					//MUSI BYT ZDE KVULI FILTRU
					this.listFormMzdovaSlozka = new BRILAVIO.BriroVio.Client.GlobalWin.frmList(BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(Client.Global.KodAgenda.MzdovaSlozky), Client.Global.ListFormShowState.AsDialog, "Typ = 2 OR Typ = 5");
					this.listFormMzdovaSlozka.OnRecordTransfer += new GlobalWin.Events.RecordTransferEventHandler(ListFormModPristup_OnRecordTransfer);
				}
				return this.listFormMzdovaSlozka;
			}
		}
		private RepositoryItemButtonEdit rpsMzdovaSlozka;
		/// <summary>
		/// Returns one lazily created editor for the control's lifetime; the reference comparison
		/// in RepositoryItem_ButtonClick depends on there being this single instance.
		/// </summary>
		private RepositoryItemButtonEdit RpsMzdovaSlozka
		{
			get
			{
				if(this.rpsMzdovaSlozka == null)
				{
                    this.rpsMzdovaSlozka = new RepositoryItemButtonEdit();
                    this.rpsMzdovaSlozka.ButtonClick += new ButtonPressedEventHandler(RepositoryItem_ButtonClick);
				}
				return this.rpsMzdovaSlozka;
			}
		}

		private void gvPruchody_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			RefreshBarItems();
		}

		/// <summary>
		/// Recreates the source and rebinds the grid only if the field is null, which the field
		/// initializer normally prevents.
		/// </summary>
		private BindingSource BindingSource
		{
			get
			{
				if (this.bindingSource == null)
				{ 
					this.bindingSource = new BindingSource();
					this.gcPruchody.DataSource = this.bindingSource;
				}
				return this.bindingSource;
			}
		}

		/// <summary>
		/// The getter casts whatever the source holds, so it returns null before the first data
		/// change; the setter rebinds and refreshes the toolbar in one step.
		/// </summary>
		private List<Pruchod> DataSource
		{
			get 
			{ 
				return (List<Pruchod>)this.BindingSource.DataSource; 
			}
			set 
			{
				BindingSource.DataSource = value;
				BindingSource.ResetBindings(false);
				RefreshBarItems();
			}
		}

		/// <summary>
		/// The filter is set before the list is bound, so deleted rows are already hidden on the
		/// first load.
		/// </summary>
		protected void OnPruchodyDataChange(object sender, PruchodyDataChangeEventArgs e)
		{
			// The filter that hides deleted records is set only when the column has no filter yet,
			// so a reload keeps the choice made with the show-deleted toggle.
			if (colSmazany.FilterInfo.FilterCriteria == null)
				colSmazany.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[Smazany] == 0");
			// The caption is set two parents up; if the panel is not hosted that deep, the
			// exception is swallowed and only the title is left unchanged.
			try
			{
				this.Parent.Parent.Text = ResourceManager.ObjectRM.GetString("FormMenuItem_bciZobrazitPruchody") + ": " + dataManager.GetSelectedOsobaName();
			}
			catch
			{ }
			// Assigning the list rebinds the grid and refreshes the toolbar through the DataSource
			// setter.
			DataSource = e.Pruchody;
		}

		/// <summary>
		/// One handler serves all toolbar buttons and dispatches by item reference; only the delete
		/// prompt can leave it early.
		/// </summary>
		private void bbiButton_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (e.Item == bbiAdd)
				this.Add();
			if (e.Item == bbiRemove)
			{
				string caption = string.Empty;
				int rows = gvPruchody.GetSelectedRows().Length;
				if(rows == 1)
				{
					// The single-row text is used as it stands, while the multi-row text receives
					// the row count as its argument, so three selected rows pass 3.
					caption = string.Format(ResourceManager.ObjectRM.GetString("Attendance_Pruchod_DeleteSingle"));
				}
				else
				{
					caption = string.Format(ResourceManager.ObjectRM.GetString("Attendance_Pruchod_DeleteMulti"), rows);
				}				
				// Delete defaults to No, so pressing Enter cancels.
				if (XtraMessageBox.Show(caption, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)					
					return;				
				this.Remove();
			}
			if (e.Item == bbiSaveChanges)
				this.Save();			
			if (e.Item == bbiRefresh)
				RefreshData();
			if (e.Item == bbiObnovitZaznam)
				ObnovitZanam();
			if (e.Item == bbiHistorie)
				ShowHistory();
			// Every toolbar action ends with a rebind and toolbar refresh, even when the delete
			// prompt returns early it skips this.
			bindingSource.ResetBindings(false);
			RefreshBarItems();
		}

		/// <summary>
		/// Shared by the three revert items, which differ only in which records go into
		/// obnovitPruchody; the loop below then overwrites each of them from the server's original.
		/// </summary>
		private void bbiObnovitPuvodniHodnotyZaznam_ItemClick(object sender, ItemClickEventArgs e)
		{
			List<BRILAVIO.BriroVio.Client.Attendance.Pruchod> obnovitPruchody = new List<Pruchod>();

			if (e.Item == bbiObnovitPuvodniHodnotyZaznam)
			{

				var rowHandles = gvPruchody.GetSelectedRows();
				foreach (var rh in rowHandles)
				{
					// Selected handles that are not a Pruchod are left out.
					if (gvPruchody.GetRow(rh) is Pruchod)
						obnovitPruchody.Add((BRILAVIO.BriroVio.Client.Attendance.Pruchod)gvPruchody.GetRow(rh));
				}
			}
			// For the day variant, every record of each selected day is restored, not just the
			// selected ones: selecting one record on each of two days restores all records on
			// those two days.
			if (e.Item == bbiObnovitPuvodniHodnotyDen)
			{
				List<DateTime> obnovitCelyDen = new List<DateTime>();

				var rowHandles = gvPruchody.GetSelectedRows();
				foreach (var rh in rowHandles)
				{
					
					var pruchod = gvPruchody.GetRow(rh) as BRILAVIO.BriroVio.Client.Attendance.Pruchod;
					if (pruchod == null)
						continue;
					DateTime day = pruchod.Den;

					// Days are collected only once, so two selected rows on the same day do not
					// add that day's records twice.
					if (!obnovitCelyDen.Contains(day))
					{
						obnovitCelyDen.Add(day);
					}
				}

				// This reads the whole list behind the grid, so records hidden by the deleted
				// filter are restored too.
				List<Pruchod> dataSourceList = (List<BRILAVIO.BriroVio.Client.Attendance.Pruchod>)((BindingSource)gvPruchody.DataSource).DataSource;

				foreach (var pruchodZDataSource in dataSourceList)
				{
					if (obnovitCelyDen.Contains(pruchodZDataSource.Den))
					{
						obnovitPruchody.Add(pruchodZDataSource);
					}
				}
				
			}
			if (e.Item == bbiObnovitPuvodniHodnotyObdobi)
			{
				// Takes every record in the list, including deleted ones the filter hides.
				List<Pruchod> dataSourceList = (List<BRILAVIO.BriroVio.Client.Attendance.Pruchod>)((BindingSource)gvPruchody.DataSource).DataSource;
				obnovitPruchody.AddRange(dataSourceList);
			}
			// The server is asked once per collected record, so the period variant makes one
			// request for each record in the list.
			AttendanceCommonClient client = new AttendanceCommonClient();
			Pruchod originalPruchod = null;
			foreach( var pruchod in obnovitPruchody)
			{
				originalPruchod = client.GetOriginalPruchod(pruchod, GlobalWin.AppManager.ObjectAM.IdUser);
				// A null reply leaves that record as it was.
				if (originalPruchod != null)
				{
					pruchod.CasUdalosti = originalPruchod.CasUdalosti;
					// The record is re-linked to the original's parent, or to the original itself
					// when it has no parent, so the chain of versions keeps one root.
					pruchod.ID_Parent = originalPruchod.ID_Parent ?? originalPruchod.ID;
					pruchod.IgnorovatLimity = originalPruchod.IgnorovatLimity;
					pruchod.IgnorovatZarovnani = originalPruchod.IgnorovatZarovnani;
					pruchod.MzdovaSlozka = originalPruchod.MzdovaSlozka;
					pruchod.MzdovaSlozkaID = originalPruchod.MzdovaSlozkaID;
					pruchod.MzdovaSlozkaNazev = originalPruchod.MzdovaSlozkaNazev;
					pruchod.Neplatny = false;
					// Restoring original values marks the record deleted exactly when the original
					// was entered by hand, so a manually added record reverts to removed and a
					// terminal record reverts to valid.
					pruchod.Smazany = originalPruchod.Rucni;
					pruchod.Operace = originalPruchod.Operace;
					pruchod.Poznamka = originalPruchod.Poznamka;
					pruchod.Prichod = originalPruchod.Prichod;
					pruchod.Rucni = originalPruchod.Rucni;
					pruchod.Zmenil = originalPruchod.Zmenil;
					pruchod.TypMzdoveSlozky = originalPruchod.TypMzdoveSlozky;
					pruchod.TypPruchodu = originalPruchod.TypPruchodu;

					// Only when the server returned the very same record is it flagged unchanged;
					// a different record means the fields came from an older version and must
					// still be saved.
					if (pruchod.ID == originalPruchod.ID)
					{
						pruchod.Changed = false;
					}
				}
			}
			
			
			// The panel is marked as changed even when no original was found for any record, so
			// Save stays enabled after every restore.
			this.dataManager.IsPruchodyChanged = true;
			bindingSource.ResetBindings(false);
			RefreshBarItems();
		}

		/// <summary>
		/// Changes only the column filter; the records and their Smazany values are untouched.
		/// </summary>
		private void bbiButton_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			if (e.Item == bbchiZobrazitNeplatne)
			{
				if (!this.bbchiZobrazitNeplatne.Checked)
				{
					// Hiding deleted records again restores the same expression
					// OnPruchodyDataChange sets on the first load.
					colSmazany.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[Smazany] == 0");
				}
				else
				{
					// Showing deleted records widens the filter to both values instead of removing
					// it, so OnPruchodyDataChange sees a filter and does not reset it.
					colSmazany.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[Smazany] == 0 OR [Smazany] == 1");
				}
			}
		}

		private void gvPruchody_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
		}

		/// <summary>
		/// Finds the edited record by the row handle from the event, not by the focused row.
		/// </summary>
		private void gvPruchody_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			Pruchod row = gvPruchody.GetRow(e.RowHandle) as Pruchod;
			if (row != null)
			{
				// Any edit in the grid marks the record as manual and the panel as changed.
				this.dataManager.IsPruchodyChanged = true;
				// Setting Rucni drives the row colour condition on [Rucni] set up in
				// InitializeComponent.
				row.Rucni = true;
			}
			RefreshBarItems();
		}
		/// <summary>
		/// True pokud se jedná o groupovací řádek bez dat
		/// </summary>
		/// <param name="rowHandle"></param>
		/// <returns></returns>
		private bool IsEmptyGroupRow(int rowHandle)
		{
			// Invalid handles and data-row handles both give false.
			if (!gvPruchody.IsValidRowHandle(rowHandle))
				return false;
			if (!gvPruchody.IsGroupRow(rowHandle))
				return false;
			// A group row counts as empty when its first data row is a placeholder with an empty
			// ID.
			int dataHandle = gvPruchody.GetDataRowHandleByGroupRowHandle(rowHandle);
			// Maps the group's first data row to its index in the bound list, which DataSource is
			// then indexed with.
			int dataIndex = gvPruchody.GetDataSourceRowIndex(dataHandle);
			return this.DataSource[dataIndex].ID == Guid.Empty;
		}

		private void gvPruchody_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
		{
			// Opens the popup at the cursor wherever the menu was requested. Its items share their
			// enabled state with the toolbar because they are the same bar items.
			ppmPruchody.ShowPopup(System.Windows.Forms.Control.MousePosition);
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer container, which owns barManager and ppmPruchody.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Designer setup: the main view groups by the day column and sorts it ascending, and
		/// disables user sorting, grouping and filtering. It adds two row conditions, one colouring
		/// manual records and one striking out deleted ones, and the toolbar and the popup menu
		/// link the same bar items.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
			DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
			this.colRucni = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSmazany = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvPruchodyHistorie = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colCasHist = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcPruchody = new DevExpress.XtraGrid.GridControl();
			this.gvPruchody = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colDen = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCas = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riTimeCas = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
			this.colIgnLimity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colIgnZarovnani = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSmer = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colOperace = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colMzdovaSlozka = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ribMzdovaSlozka = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.colAktualizace = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAktualizoval = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPoznamka = new DevExpress.XtraGrid.Columns.GridColumn();
			this.barManager = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable(this.components);
			this.bar = new DevExpress.XtraBars.Bar();
			this.bbiSaveChanges = new DevExpress.XtraBars.BarButtonItem();
			this.bbiAdd = new DevExpress.XtraBars.BarButtonItem();
			this.bbiRemove = new DevExpress.XtraBars.BarButtonItem();
			this.bbiObnovitZaznam = new DevExpress.XtraBars.BarButtonItem();
			this.bbiRefresh = new DevExpress.XtraBars.BarButtonItem();
			this.bbchiZobrazitNeplatne = new DevExpress.XtraBars.BarCheckItem();
			this.bbiHistorie = new DevExpress.XtraBars.BarButtonItem();
			this.bbiObnovitPuvodniHodnoty = new DevExpress.XtraBars.BarSubItem();
			this.bbiObnovitPuvodniHodnotyZaznam = new DevExpress.XtraBars.BarButtonItem();
			this.bbiObnovitPuvodniHodnotyDen = new DevExpress.XtraBars.BarButtonItem();
			this.bbiObnovitPuvodniHodnotyObdobi = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.ppmPruchody = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gvPruchodyHistorie)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcPruchody)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvPruchody)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riTimeCas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribMzdovaSlozka)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmPruchody)).BeginInit();
			this.SuspendLayout();
			// 
			// colRucni
			// 
			this.colRucni.Caption = "Ruční";
			this.colRucni.FieldName = "Rucni";
			this.colRucni.Name = "colRucni";
			this.colRucni.OptionsColumn.AllowEdit = false;
			this.colRucni.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// colSmazany
			// 
			this.colSmazany.Caption = "Neplatny";
			this.colSmazany.FieldName = "Smazany";
			this.colSmazany.Name = "colSmazany";
			this.colSmazany.OptionsColumn.AllowEdit = false;
			this.colSmazany.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gvPruchodyHistorie
			// 
			this.gvPruchodyHistorie.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colCasHist});
			this.gvPruchodyHistorie.GridControl = this.gcPruchody;
			this.gvPruchodyHistorie.Name = "gvPruchodyHistorie";
			// 
			// colCasHist
			// 
			this.colCasHist.Caption = "Čas";
			this.colCasHist.FieldName = "Cas";
			this.colCasHist.Name = "colCasHist";
			this.colCasHist.Visible = true;
			this.colCasHist.VisibleIndex = 0;
			// 
			// gcPruchody
			// 
			this.gcPruchody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gcPruchody.Location = new System.Drawing.Point(0, 24);
			this.gcPruchody.MainView = this.gvPruchody;
			this.gcPruchody.Name = "gcPruchody";
			this.gcPruchody.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.riTimeCas,
			this.ribMzdovaSlozka});
			this.gcPruchody.Size = new System.Drawing.Size(1186, 521);
			this.gcPruchody.TabIndex = 4;
			this.gcPruchody.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvPruchody,
			this.gvPruchodyHistorie});
			// 
			// gvPruchody
			// 
			this.gvPruchody.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colDen,
			this.colCas,
			this.colIgnLimity,
			this.colIgnZarovnani,
			this.colSmer,
			this.colOperace,
			this.colMzdovaSlozka,
			this.colAktualizace,
			this.colAktualizoval,
			this.colPoznamka,
			this.colSmazany,
			this.colRucni});
			styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			styleFormatCondition1.Appearance.Options.UseForeColor = true;
			styleFormatCondition1.ApplyToRow = true;
			styleFormatCondition1.Column = this.colRucni;
			styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition1.Expression = "True == [Rucni]";
			styleFormatCondition2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Strikeout);
			styleFormatCondition2.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
			styleFormatCondition2.Appearance.Options.UseFont = true;
			styleFormatCondition2.Appearance.Options.UseForeColor = true;
			styleFormatCondition2.ApplyToRow = true;
			styleFormatCondition2.Column = this.colSmazany;
			styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
			styleFormatCondition2.Expression = "True == [Smazany]";
			this.gvPruchody.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
			styleFormatCondition1,
			styleFormatCondition2});
			this.gvPruchody.GridControl = this.gcPruchody;
			this.gvPruchody.GroupCount = 1;
			this.gvPruchody.Name = "gvPruchody";
			this.gvPruchody.OptionsBehavior.AutoExpandAllGroups = true;
			this.gvPruchody.OptionsCustomization.AllowFilter = false;
			this.gvPruchody.OptionsCustomization.AllowGroup = false;
			this.gvPruchody.OptionsCustomization.AllowSort = false;
			this.gvPruchody.OptionsDetail.AllowExpandEmptyDetails = true;
			this.gvPruchody.OptionsDetail.AllowOnlyOneMasterRowExpanded = true;
			this.gvPruchody.OptionsDetail.SmartDetailExpandButtonMode = DevExpress.XtraGrid.Views.Grid.DetailExpandButtonMode.AlwaysEnabled;
			this.gvPruchody.OptionsFilter.AllowColumnMRUFilterList = false;
			this.gvPruchody.OptionsFilter.AllowFilterEditor = false;
			this.gvPruchody.OptionsFilter.AllowMRUFilterList = false;
			this.gvPruchody.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvPruchody.OptionsSelection.MultiSelect = true;
			this.gvPruchody.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gvPruchody.OptionsView.ShowGroupPanel = false;
			this.gvPruchody.OptionsView.ShowIndicator = false;
			this.gvPruchody.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDen, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gvPruchody.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPruchody_CellValueChanged);
			this.gvPruchody.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gvPruchody_ShowGridMenu);
			// 
			// colDen
			// 
			this.colDen.Caption = "Den";
			this.colDen.DisplayFormat.FormatString = "d";
			this.colDen.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colDen.FieldName = "Den";
			this.colDen.GroupFormat.FormatString = "dd ddd";
			this.colDen.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colDen.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Date;
			this.colDen.Name = "colDen";
			this.colDen.OptionsColumn.AllowEdit = false;
			this.colDen.OptionsColumn.ReadOnly = true;
			this.colDen.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
			this.colDen.Width = 76;
			// 
			// colCas
			// 
			this.colCas.Caption = "Čas";
			this.colCas.ColumnEdit = this.riTimeCas;
			this.colCas.DisplayFormat.FormatString = "HH:mm";
			this.colCas.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colCas.FieldName = "CasUdalosti";
			this.colCas.Name = "colCas";
			this.colCas.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
			this.colCas.Visible = true;
			this.colCas.VisibleIndex = 0;
			this.colCas.Width = 76;
			// 
			// riTimeCas
			// 
			this.riTimeCas.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.riTimeCas.AutoHeight = false;
			this.riTimeCas.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.riTimeCas.Mask.EditMask = "HH:mm";
			this.riTimeCas.Name = "riTimeCas";
			// 
			// colIgnLimity
			// 
			this.colIgnLimity.Caption = "Ignoroval limity";
			this.colIgnLimity.FieldName = "IgnorovatLimity";
			this.colIgnLimity.Name = "colIgnLimity";
			this.colIgnLimity.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			this.colIgnLimity.Visible = true;
			this.colIgnLimity.VisibleIndex = 1;
			this.colIgnLimity.Width = 23;
			// 
			// colIgnZarovnani
			// 
			this.colIgnZarovnani.Caption = "Ignorovat Zarovnání";
			this.colIgnZarovnani.FieldName = "IgnorovatZarovnani";
			this.colIgnZarovnani.Name = "colIgnZarovnani";
			this.colIgnZarovnani.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			this.colIgnZarovnani.Visible = true;
			this.colIgnZarovnani.VisibleIndex = 2;
			this.colIgnZarovnani.Width = 20;
			// 
			// colSmer
			// 
			this.colSmer.Caption = "Směr";
			this.colSmer.FieldName = "Prichod";
			this.colSmer.Name = "colSmer";
			this.colSmer.Visible = true;
			this.colSmer.VisibleIndex = 3;
			this.colSmer.Width = 107;
			// 
			// colOperace
			// 
			this.colOperace.Caption = "Operace";
			this.colOperace.FieldName = "Operace";
			this.colOperace.Name = "colOperace";
			this.colOperace.Width = 107;
			// 
			// colMzdovaSlozka
			// 
			this.colMzdovaSlozka.Caption = "Mzdová složka";
			this.colMzdovaSlozka.ColumnEdit = this.ribMzdovaSlozka;
			this.colMzdovaSlozka.FieldName = "MzdovaSlozka";
			this.colMzdovaSlozka.Name = "colMzdovaSlozka";
			this.colMzdovaSlozka.Visible = true;
			this.colMzdovaSlozka.VisibleIndex = 4;
			// 
			// ribMzdovaSlozka
			// 
			this.ribMzdovaSlozka.AutoHeight = false;
			this.ribMzdovaSlozka.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.ribMzdovaSlozka.Name = "ribMzdovaSlozka";
			// 
			// colAktualizace
			// 
			this.colAktualizace.Caption = "Aktualizace";
			this.colAktualizace.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
			this.colAktualizace.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colAktualizace.FieldName = "CasZmeny";
			this.colAktualizace.Name = "colAktualizace";
			this.colAktualizace.OptionsColumn.AllowEdit = false;
			this.colAktualizace.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
			this.colAktualizace.Visible = true;
			this.colAktualizace.VisibleIndex = 5;
			this.colAktualizace.Width = 107;
			// 
			// colAktualizoval
			// 
			this.colAktualizoval.Caption = "Aktualizoval";
			this.colAktualizoval.DisplayFormat.FormatString = "g";
			this.colAktualizoval.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colAktualizoval.FieldName = "Zmenil";
			this.colAktualizoval.Name = "colAktualizoval";
			this.colAktualizoval.OptionsColumn.AllowEdit = false;
			this.colAktualizoval.UnboundType = DevExpress.Data.UnboundColumnType.String;
			this.colAktualizoval.Visible = true;
			this.colAktualizoval.VisibleIndex = 6;
			this.colAktualizoval.Width = 107;
			// 
			// colPoznamka
			// 
			this.colPoznamka.Caption = "Poznámka";
			this.colPoznamka.FieldName = "Poznamka";
			this.colPoznamka.Name = "colPoznamka";
			this.colPoznamka.Visible = true;
			this.colPoznamka.VisibleIndex = 7;
			this.colPoznamka.Width = 147;
			// 
			// barManager
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.AllowMoveBarOnToolbar = false;
			this.barManager.AllowQuickCustomization = false;
			this.barManager.AllowShowToolbarsPopup = false;
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.bar});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.bbiAdd,
			this.bbiRemove,
			this.bbiSaveChanges,
			this.bbchiZobrazitNeplatne,
			this.bbiRefresh,
			this.bbiObnovitZaznam,
			this.bbiHistorie,
			this.bbiObnovitPuvodniHodnotyDen,
			this.bbiObnovitPuvodniHodnoty,
			this.bbiObnovitPuvodniHodnotyZaznam,
			this.bbiObnovitPuvodniHodnotyObdobi});
			this.barManager.MaxItemId = 17;
			this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemDateEdit1});
			// 
			// bar
			// 
			this.bar.BarName = "Main menu";
			this.bar.DockCol = 0;
			this.bar.DockRow = 0;
			this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiSaveChanges, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiAdd, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiRemove, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiObnovitZaznam, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiRefresh, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbchiZobrazitNeplatne, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiHistorie, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiObnovitPuvodniHodnoty)});
			this.bar.OptionsBar.AllowQuickCustomization = false;
			this.bar.OptionsBar.DisableClose = true;
			this.bar.OptionsBar.DisableCustomization = true;
			this.bar.OptionsBar.DrawDragBorder = false;
			this.bar.OptionsBar.UseWholeRow = true;
			this.bar.Text = "Main menu";
			// 
			// bbiSaveChanges
			// 
			this.bbiSaveChanges.Caption = "Uložit změny";
			this.bbiSaveChanges.Id = 8;
			this.bbiSaveChanges.ImageIndex = 23;
			this.bbiSaveChanges.Name = "bbiSaveChanges";
			this.bbiSaveChanges.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiButton_ItemClick);
			// 
			// bbiAdd
			// 
			this.bbiAdd.Caption = "Přidat";
			this.bbiAdd.Id = 0;
			this.bbiAdd.ImageIndex = 120;
			this.bbiAdd.Name = "bbiAdd";
			this.bbiAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiButton_ItemClick);
			// 
			// bbiRemove
			// 
			this.bbiRemove.Caption = "Odebrat";
			this.bbiRemove.Id = 1;
			this.bbiRemove.ImageIndex = 121;
			this.bbiRemove.Name = "bbiRemove";
			this.bbiRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiButton_ItemClick);
			// 
			// bbiObnovitZaznam
			// 
			this.bbiObnovitZaznam.Caption = "Obnovit odebraný záznam";
			this.bbiObnovitZaznam.Id = 11;
			this.bbiObnovitZaznam.ImageIndex = 143;
			this.bbiObnovitZaznam.Name = "bbiObnovitZaznam";
			this.bbiObnovitZaznam.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiButton_ItemClick);
			// 
			// bbiRefresh
			// 
			this.bbiRefresh.Caption = "Obnovit";
			this.bbiRefresh.Id = 10;
			this.bbiRefresh.ImageIndex = 14;
			this.bbiRefresh.Name = "bbiRefresh";
			this.bbiRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiButton_ItemClick);
			// 
			// bbchiZobrazitNeplatne
			// 
			this.bbchiZobrazitNeplatne.Caption = "Zobrazit odebrané";
			this.bbchiZobrazitNeplatne.Id = 9;
			this.bbchiZobrazitNeplatne.ImageIndex = 22;
			this.bbchiZobrazitNeplatne.Name = "bbchiZobrazitNeplatne";
			this.bbchiZobrazitNeplatne.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiButton_CheckedChanged);
			// 
			// bbiHistorie
			// 
			this.bbiHistorie.Caption = "Historie průchodu";
			this.bbiHistorie.Id = 12;
			this.bbiHistorie.ImageIndex = 26;
			this.bbiHistorie.Name = "bbiHistorie";
			this.bbiHistorie.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiButton_ItemClick);
			// 
			// bbiObnovitPuvodniHodnoty
			// 
			this.bbiObnovitPuvodniHodnoty.Caption = "Obnovit původní hodnoty";
			this.bbiObnovitPuvodniHodnoty.Id = 14;
			this.bbiObnovitPuvodniHodnoty.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiObnovitPuvodniHodnotyZaznam),
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiObnovitPuvodniHodnotyDen),
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiObnovitPuvodniHodnotyObdobi)});
			this.bbiObnovitPuvodniHodnoty.Name = "bbiObnovitPuvodniHodnoty";
			// 
			// bbiObnovitPuvodniHodnotyZaznam
			// 
			this.bbiObnovitPuvodniHodnotyZaznam.Caption = "Obnovit hodnoty u vybraných záznamů";
			this.bbiObnovitPuvodniHodnotyZaznam.Id = 15;
			this.bbiObnovitPuvodniHodnotyZaznam.Name = "bbiObnovitPuvodniHodnotyZaznam";
			this.bbiObnovitPuvodniHodnotyZaznam.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiObnovitPuvodniHodnotyZaznam_ItemClick);
			// 
			// bbiObnovitPuvodniHodnotyDen
			// 
			this.bbiObnovitPuvodniHodnotyDen.Caption = "Obnovit hodnoty celého dne vybraných  záznamů";
			this.bbiObnovitPuvodniHodnotyDen.Id = 13;
			this.bbiObnovitPuvodniHodnotyDen.Name = "bbiObnovitPuvodniHodnotyDen";
			this.bbiObnovitPuvodniHodnotyDen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiObnovitPuvodniHodnotyZaznam_ItemClick);
			// 
			// bbiObnovitPuvodniHodnotyObdobi
			// 
			this.bbiObnovitPuvodniHodnotyObdobi.Caption = "Obnovit hodnoty za celé období";
			this.bbiObnovitPuvodniHodnotyObdobi.Id = 16;
			this.bbiObnovitPuvodniHodnotyObdobi.Name = "bbiObnovitPuvodniHodnotyObdobi";
			this.bbiObnovitPuvodniHodnotyObdobi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiObnovitPuvodniHodnotyZaznam_ItemClick);
			// 
			// repositoryItemDateEdit1
			// 
			this.repositoryItemDateEdit1.AutoHeight = false;
			this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemDateEdit1.DisplayFormat.FormatString = "g";
			this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repositoryItemDateEdit1.Mask.EditMask = "g";
			this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
			this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			// 
			// ppmPruchody
			// 
			this.ppmPruchody.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiRemove),
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiObnovitZaznam),
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiHistorie),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bbiObnovitPuvodniHodnotyZaznam, DevExpress.XtraBars.BarItemPaintStyle.Standard),
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiObnovitPuvodniHodnotyDen),
			new DevExpress.XtraBars.LinkPersistInfo(this.bbiObnovitPuvodniHodnotyObdobi)});
			this.ppmPruchody.Manager = this.barManager;
			this.ppmPruchody.Name = "ppmPruchody";
			// 
			// DockZamestnanecPruchody
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gcPruchody);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "DockZamestnanecPruchody";
			this.Size = new System.Drawing.Size(1186, 545);
			((System.ComponentModel.ISupportInitialize)(this.gvPruchodyHistorie)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcPruchody)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvPruchody)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riTimeCas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribMzdovaSlozka)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmPruchody)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private BRILAVIO.BriroVio.Client.GlobalWin.Controls.BarManagerEnable barManager;
		private DevExpress.XtraBars.Bar bar;
		private DevExpress.XtraBars.BarButtonItem bbiAdd;
		private DevExpress.XtraBars.BarButtonItem bbiRemove;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraGrid.GridControl gcPruchody;
		private DevExpress.XtraGrid.Views.Grid.GridView gvPruchody;
		private DevExpress.XtraGrid.Columns.GridColumn colDen;
		private DevExpress.XtraGrid.Columns.GridColumn colCas;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn colSmer;
		private DevExpress.XtraGrid.Columns.GridColumn colOperace;
		private DevExpress.XtraGrid.Columns.GridColumn colAktualizace;
		private DevExpress.XtraGrid.Columns.GridColumn colAktualizoval;
		private DevExpress.XtraGrid.Columns.GridColumn colPoznamka;
		private DevExpress.XtraGrid.Columns.GridColumn colIgnLimity;
		private DevExpress.XtraGrid.Columns.GridColumn colIgnZarovnani;
		private DevExpress.XtraBars.BarButtonItem bbiSaveChanges;
		private DevExpress.XtraGrid.Columns.GridColumn colSmazany;
		/// <summary>
		/// Check item whose state decides the filter on colSmazany; it starts unchecked.
		/// </summary>
		private DevExpress.XtraBars.BarCheckItem bbchiZobrazitNeplatne;
		private DevExpress.XtraBars.BarButtonItem bbiRefresh;
		private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit riTimeCas;
		/// <summary>
		/// Holds links to the same bar items as the toolbar, so enabling or disabling an item
		/// affects both.
		/// </summary>
		private DevExpress.XtraBars.PopupMenu ppmPruchody;
		private DevExpress.XtraBars.BarButtonItem bbiObnovitZaznam;
		private DevExpress.XtraBars.BarButtonItem bbiHistorie;
		/// <summary>
		/// Registered in the grid's view collection next to gvPruchody but never made the main
		/// view.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gvPruchodyHistorie;
		private DevExpress.XtraGrid.Columns.GridColumn colCasHist;
		private DevExpress.XtraGrid.Columns.GridColumn colRucni;
		private DevExpress.XtraGrid.Columns.GridColumn colMzdovaSlozka;
		/// <summary>
		/// Designer editor for the wage item column, replaced by RpsMzdovaSlozka on Load.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribMzdovaSlozka;
		private DevExpress.XtraBars.BarButtonItem bbiObnovitPuvodniHodnotyDen;
		/// <summary>
		/// Submenu grouping the three revert items on the toolbar; it has no click handler of its
		/// own.
		/// </summary>
		private DevExpress.XtraBars.BarSubItem bbiObnovitPuvodniHodnoty;
		private DevExpress.XtraBars.BarButtonItem bbiObnovitPuvodniHodnotyZaznam;
		private DevExpress.XtraBars.BarButtonItem bbiObnovitPuvodniHodnotyObdobi;
	}
}
