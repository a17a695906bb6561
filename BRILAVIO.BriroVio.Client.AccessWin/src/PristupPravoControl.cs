/*
 * Shows a tree of PristupPravoItem rows in a DevExpress tree list and lets the user edit three
 * option values, a ModPristup reference, validity dates and a mode for each row. DataSource binds
 * the list by IdRecord and IdParent and hooks each item's ChangedData event. In-place editors post
 * every change at once, so that handler sets the matching Direct flag, runs SetByParent down the
 * focused subtree under the groupEdit guard, and then raises DataChanged. Column editors are built
 * lazily and swapped in on Load, which must happen before Localize, because Localize reads their
 * fields directly. When an editor opens, its options and Parent button are trimmed by the parent
 * row, and cells whose Direct flag is off are greyed.
 */
namespace BRILAVIO.BriroVio.Client.AccessWin
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Windows.Forms;
	using System.Drawing;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Columns;
	using DevExpress.XtraTreeList.Nodes;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors;

	using BRILAVIO.Controls.DevExpr;
	using BRILAVIO.Controls.DevExpr.XtraEditors.Repository;

	using BRILAVIO.BriroVio.Client;
	using BRILAVIO.BriroVio.Client.Access;
	using BRILAVIO.BriroVio.Client.GlobalWin;
	using BRILAVIO.BriroVio.Client.BaseObjects;
	using BRILAVIO.BriroVio.Client.Global;
	using BRILAVIO.BriroVio.Client.GlobalWin.Events;
	using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
	using BRILAVIO.BriroVio.Client.GlobalWin.Controls;


	/// <summary>
	/// UserControl - Komponenta pro práci s přístupovými právy.
	/// </summary>
	public partial class PristupPravoControl : UserControl
	{
		#region Instance variables

		/// <summary>
		/// Set while this control writes to items itself; PristupPravoItem_ChangedData returns at
		/// once while it is true, so writes made by SetByParent during propagation do not re-enter
		/// it.
		/// </summary>
		private bool groupEdit = false;
		private bool editAttendance = true;
		private bool editProduction = true;
		private bool editAllColumns = true;

		/// <summary>
		/// Starts false so the constructor's EditAble = true passes the change check in the setter
		/// and reaches the tree.
		/// </summary>
		private bool editable = false;
		/// <summary>
		/// The setter compares by reference, so assigning the same list again does nothing.
		/// </summary>
		private List<PristupPravoItem> dataSource = null;
		/// <summary>
		/// Backing delegate for DataChanged; it is raised only at the end of
		/// PristupPravoItem_ChangedData.
		/// </summary>
		private event EventHandler dataChangedHandler;			// DataChanged

		#endregion // Instance variables

		// 
		// Events
		// 
		/// <summary>
		/// Událost - DataChanged.
		/// </summary>
		public event EventHandler DataChanged
		{
			add { this.dataChangedHandler += value; }
			remove { this.dataChangedHandler -= value; }
		}

		/// <summary>
		/// Vyvoláme událost - DataChanged.
		/// </summary>
		private void ThrowDataChangedEvent()
		{
			// With no subscribers the delegate is null, and invoking it would throw.
			if (this.dataChangedHandler != null)
			{
				this.dataChangedHandler(this, new EventArgs());
			}
		}


		// 
		// Instance properties
		//

		/// <summary>
		/// Povol nebo zakaž editaci dat v komponentě.
		/// </summary>
		public bool EditAble
		{
			get { return this.editable; }
			set
			{
				// Runs only on a real change, so setting the current value touches neither the
				// tree nor the buttons.
				if (value != this.editable)
				{
					this.editable = value;
					this.trlPravoPristup.OptionsBehavior.Editable = value;

					// Uses the backing fields, not the lazy properties. Before Load creates the
					// repository items, these fields are null and only the tree's Editable flag
					// changes.
					if (this.rpsModPristup != null)
					{
						// Index 0 is the button the item already held, 1 is ButtonDelete and 2 is
						// ButtonParent, in the order RpsModPristup adds them. ButtonParent is one
						// shared instance, so hiding it here also hides it in the date and mode
						// items.
						this.rpsModPristup.Buttons[0].Visible =
						this.rpsModPristup.Buttons[1].Visible =
						this.rpsModPristup.Buttons[2].Visible = value;
					}
					if (this.rpsPlatnost != null)
					{
						this.rpsPlatnost.Buttons[0].Visible =
						this.rpsPlatnost.Buttons[1].Visible = value;
					}
					if (this.rpsRezim != null)
					{
						this.rpsRezim.Buttons[0].Visible =
						this.rpsRezim.Buttons[1].Visible = value;
					}
				}
			}
		}

		/// <summary>
		/// Zdrojová data.
		/// </summary>
		public List<PristupPravoItem> DataSource
		{
			get { return this.dataSource; }
			set
			{
				if (value != this.dataSource)
				{
					// The focused node is saved before rebinding and assigned back once the new
					// tree is built and expanded.
					TreeListNode node = this.trlPravoPristup.FocusedNode;

					this.dataSource = value;
					// The value must not be null, because the loop enumerates it before the tree
					// is bound. Hooking each item to PristupPravoItem_ChangedData is how edits
					// reach the propagation logic.
					foreach (PristupPravoItem item in value)
					{
						item.ChangedData += new BaseObjectPropertyChangeEvent(PristupPravoItem_ChangedData);
					}
					this.trlPravoPristup.DataSource = value;
					// Builds the nodes at once, so that ExpandAll and the focus restore below see
					// the full tree.
					this.trlPravoPristup.ForceInitialize();
					this.trlPravoPristup.ExpandAll();

					// Návrat do předchozího řádku
					this.trlPravoPristup.FocusedNode = node;
				}
			}
		}

		/// <summary>
		/// Zobrazit nebo skrýt editační sloupec Docházka.
		/// </summary>
		public bool EditAttendance
		{
			get { return this.editAttendance; }
			set
			{
				this.editAttendance = value;
				this.colDochazka.Visible = this.editAttendance;
			}
		}

		/// <summary>
		/// Zobrazit nebo skrýt editační sloupec Výroba.
		/// </summary>
		public bool EditProduction
		{
			get { return this.editProduction; }
			set
			{
				this.editProduction = value;
				this.colVyroba.Visible = this.editProduction;
			}
		}

		/// <summary>
		/// Zobrazit nebo skrýt další editační sloupce. Např.: Režim přístupu.
		/// </summary>
		public bool EditAllColumns
		{
			get { return this.editAllColumns; }
			set
			{
				this.editAllColumns = value;
				// The four columns that carry Direct flags are shown or hidden together.
				this.colModPristup.Visible =
				this.colPlatnostOd.Visible =
				this.colPlatnostDo.Visible =
				this.colRezim.Visible = this.editAllColumns;
			}
		}

		#region ListFormModPristup

		private frmList listFormModPristup;
		private frmList ListFormModPristup
		{
			get
			{
				// Created on first use and then kept, so the OnRecordTransfer handler is attached
				// once and the same list dialog is reused on every select click.
				if (this.listFormModPristup == null)
				{
					Agenda ro = ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.ModPristup);
					this.listFormModPristup = new frmList(ro, ListFormShowState.None);
					this.listFormModPristup.OnRecordTransfer += new RecordTransferEventHandler(ListFormModPristup_OnRecordTransfer);
				}
				return this.listFormModPristup;
			}
		}

		#endregion ListFormModPristup

		#region Buttons

		private EditorButton buttonParent;
		private EditorButton ButtonParent
		{
			get
			{
				if (this.buttonParent == null)
				{
					// One instance shared by RpsModPristup, RpsPlatnost and RpsRezim;
					// RepositoryItem_ButtonClick recognises it by its position in each item's
					// button list.
					this.buttonParent = new EditorButton(ButtonPredefines.Plus);
				}
				return this.buttonParent;
			}
		}

		private EditorButton buttonDelete;
		private EditorButton ButtonDelete
		{
			get
			{
				if (this.buttonDelete == null)
				{
					// Added only to RpsModPristup, where it ends up at index 1.
					this.buttonDelete = new EditorButton(ButtonPredefines.Delete);
				}
				return this.buttonDelete;
			}
		}

		#endregion Buttons

		#region Repositories

		private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox rpsImageBoxPravo;
		private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox RpsImageBoxPravo
		{
			get
			{
				if (this.rpsImageBoxPravo == null)
				{
					// Shared by the access, attendance and production columns. The items hold
					// values 0 to 3, each with the image of the same index from RightImages and a
					// placeholder text; trlPravoPristup_ShownEditor trims this list for each row.
					this.rpsImageBoxPravo = new BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox();
					this.rpsImageBoxPravo.AutoHeight = false;
					this.rpsImageBoxPravo.CycleOnDblClick = false;
					// A single click cycles to the next value, and EditValueChanged then posts it
					// at once.
					this.rpsImageBoxPravo.CycleOnSingleClick = true;
					this.rpsImageBoxPravo.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
					this.rpsImageBoxPravo.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
																													new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 0, 0),
																													new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 1, 1),
																													new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 2, 2),
																													new DevExpress.XtraEditors.Controls.ImageComboBoxItem("_", 3, 3)
																													});
					this.rpsImageBoxPravo.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
					this.rpsImageBoxPravo.SmallImages = ResourceManager.ObjectRM.RightImages;
					// Buttons are cleared so the cell shows only the image.
					this.rpsImageBoxPravo.Buttons.Clear();
					this.rpsImageBoxPravo.EditValueChanged += new EventHandler(RepositoryItem_EditValueChanged);
				}
				return this.rpsImageBoxPravo;
			}
		}

		private RepositoryItemButtonEdit rpsModPristup;
		private RepositoryItemButtonEdit RpsModPristup
		{
			get
			{
				if (this.rpsModPristup == null)
				{
					this.rpsModPristup = new RepositoryItemButtonEdit();

					// The button this item already holds stays at index 0, Delete becomes 1 and
					// Parent becomes 2; RepositoryItem_ButtonClick and Localize rely on this
					// order.
					this.rpsModPristup.Buttons.Add(this.ButtonDelete);
					this.rpsModPristup.Buttons.Add(this.ButtonParent);

					this.rpsModPristup.EditValueChanged += new EventHandler(RepositoryItem_EditValueChanged);
					this.rpsModPristup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(RepositoryItem_ButtonClick);
				}
				return this.rpsModPristup;
			}
		}

		private RepositoryItemDateEdit rpsPlatnost;
		private RepositoryItemDateEdit RpsPlatnost
		{
			get
			{
				if (this.rpsPlatnost == null)
				{
					this.rpsPlatnost = new RepositoryItemDateEdit();
					// The date editor's own button stays at index 0 and ButtonParent becomes index
					// 1.
					this.rpsPlatnost.Buttons.Add(this.ButtonParent);
					this.rpsPlatnost.EditValueChanged += new EventHandler(RepositoryItem_EditValueChanged);
					this.rpsPlatnost.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(RepositoryItem_ButtonClick);
				}
				return this.rpsPlatnost;
			}
		}

		private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox rpsRezim;
		private BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox RpsRezim
		{
			get
			{
				if (this.rpsRezim == null)
				{
					this.rpsRezim = new BRILAVIO.Controls.DevExpr.XtraEditors.Repository.RepositoryItemImageComboBox();
					// The item values are PristupPravoRezim members, not ints, and there are no
					// images; Localize sets the descriptions again.
					this.rpsRezim.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
																													new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_0"), PristupPravoRezim.DlePasmaCtecky, -1),
																													new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_1"), PristupPravoRezim.IdentifikatorAndOtisk, -1),
																													new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_2"), PristupPravoRezim.PouzeOtisk, -1),
																													new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_3"), PristupPravoRezim.IdentifikatorOrOtisk, -1)
																													});
					this.rpsRezim.SmallImages = null;
					// ButtonParent becomes index 1 after the combo's own button.
					this.rpsRezim.Buttons.Add(this.ButtonParent);
					this.rpsRezim.EditValueChanged += new EventHandler(RepositoryItem_EditValueChanged);
					this.rpsRezim.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(RepositoryItem_ButtonClick);
				}
				return this.rpsRezim;
			}
		}

		#endregion Repositories

		#region Constructor & Initialize

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public PristupPravoControl()
		{
			InitializeComponent();

			this.trlPravoPristup.SelectImageList = ResourceManager.ObjectRM.SmallImages;
			// Overrides the key and parent fields set in InitializeComponent, so the hierarchy is
			// built from IdRecord and IdParent. With RootValue null, items whose IdParent is null
			// become root nodes.
			this.trlPravoPristup.KeyFieldName = "IdRecord";
			this.trlPravoPristup.ParentFieldName = "IdParent";
			this.trlPravoPristup.RootValue = null;
			// Reaches only the tree here, because the repository items do not exist yet.
			this.EditAble = true;
		}

		#region Localize

		/// <summary>
		/// Localizuje Controls.
		/// </summary>
		private void Localize()
		{
			// Must run after Load has created the three repository items, because it reads their
			// fields directly and would fail on null.
			this.rpsModPristup.NullText = this.rpsPlatnost.NullText = this.rpsRezim.NullText =
				ResourceManager.ObjectRM.GetString("Access_PristupPravoControl_RepositoryItemNullText");
			// Overrides the shared null text for the mode column with the first mode's
			// description.
			this.rpsRezim.NullText = ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_0");

			// Index 0 is the select button that opens the ModPristup list.
			this.rpsModPristup.Buttons[0].ToolTip = ResourceManager.ObjectRM.GetString("Access_PristupPravoControl_ButtonSelectToolTip");
			// Tooltips set on the shared button instances apply in every item that holds them.
			this.ButtonParent.ToolTip = ResourceManager.ObjectRM.GetString("Access_PristupPravoControl_ButtonParentToolTip");
			this.ButtonDelete.ToolTip = ResourceManager.ObjectRM.GetString("Access_PristupPravoControl_ButtonDeleteToolTip");

			this.rpsRezim.Items[0].Description = ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_0");
			this.rpsRezim.Items[1].Description = ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_1");
			this.rpsRezim.Items[2].Description = ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_2");
			this.rpsRezim.Items[3].Description = ResourceManager.ObjectRM.GetString("Access_PristupPravoRezim_3");

			// Aktuální nastavení editačního prvku - nebylo aktualizováno.
			this.trlPravoPristup.Refresh();
		}

		#endregion Localize

		#endregion Constructor & Initialize

		#region Methods

		/// <summary>
		/// Opravní přístupové údaje pro podřízené.
		/// </summary>
		/// <param name="node">Uzel nástrojového prvku TrreeList.</param>
		private void SetPravoNode(TreeListNode node)
		{
			// Each child is updated from its parent's item, and recursion goes into a child's
			// subtree only when SetByParent returns true. Example: for A, B, C in a chain, if
			// B.SetByParent(A) returns false, C is not visited.
			PristupPravoItem itemParent = (PristupPravoItem)this.trlPravoPristup.GetDataRecordByNode(node);
			PristupPravoItem itemChildren = null;
			bool result;

			foreach (TreeListNode nod in node.Nodes)
			{
				itemChildren = (PristupPravoItem)this.trlPravoPristup.GetDataRecordByNode(nod);
				result = itemChildren.SetByParent(itemParent);
				if (result) this.SetPravoNode(nod);
			}
		}

		#endregion Methods

		#region Events

		// 
		// Controls
		// 

		#region PristupPravoControl_Load

		/// <summary>
		/// UserControl - Událost Load.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PristupPravoControl_Load(object sender, EventArgs e)
		{
			// Replaces the editors assigned in InitializeComponent with the lazily built ones: the
			// three option columns share one image combo, and both date columns share one date
			// editor.
			this.colPristup.ColumnEdit =
				this.colDochazka.ColumnEdit =
				this.colVyroba.ColumnEdit = this.RpsImageBoxPravo;
			this.colModPristup.ColumnEdit = this.RpsModPristup;
			this.colPlatnostOd.ColumnEdit =
				this.colPlatnostDo.ColumnEdit = this.RpsPlatnost;
			this.colRezim.ColumnEdit = this.RpsRezim;

			// Called only after the getters above have created the fields Localize reads.
			this.Localize();
		}
		#endregion PristupPravoControl_Load

		#region RepositoryItem_EditValueChanged

		/// <summary>
		/// Událost - EditValueChanged.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RepositoryItem_EditValueChanged(object sender, EventArgs e)
		{
			// Commits the editor's value to the bound item at once, so the item's ChangedData
			// handler runs on each click or pick, not when the cell loses focus.
			this.trlPravoPristup.PostEditor();
		}

		#endregion RepositoryItem_EditValueChanged

		#region PristupPravoItem_ChangedData

		private void PristupPravoItem_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
		{
			// Ignores notifications caused by this control's own writes.
			if (this.groupEdit) return;

			PristupPravoItem itemChanged = (PristupPravoItem)sender, itemParent = null;
			// Root items have no IdParent and keep itemParent null, which is passed to SetByParent
			// as it is.
			if (itemChanged.IdParent.HasValue)
			{
				itemParent = (PristupPravoItem)this.trlPravoPristup.GetDataRecordByNode(this.trlPravoPristup.FindNodeByKeyID(itemChanged.IdParent));
			}

			// A direct edit of one of these four values sets the row's matching Direct flag; other
			// property names leave the flags alone.
			switch (e.PropertyName)
			{
				case "ModPristup":
					itemChanged.DirectModPristup = true;
					break;
				case "PlatnostOd":
					itemChanged.DirectPlatnostOd = true;
					break;
				case "PlatnostDo":
					itemChanged.DirectPlatnostDo = true;
					break;
				case "Rezim":
					itemChanged.DirectRezim = true;
					break;
			}

			// The guard goes on before propagation so that SetByParent writes do not call back
			// into this handler, and BeginUpdate holds repaints until all nodes are updated.
			this.groupEdit = true;
			Cursor.Current = Cursors.WaitCursor;
			this.trlPravoPristup.BeginUpdate();
			// A change to a Direct flag itself, such as DirectRezim, first derives this item again
			// from its parent.
			if (e.PropertyName.IndexOf("Direct") >= 0)
			{
				itemChanged.SetByParent(itemParent);
			}
			// Propagation starts from the focused node, not from the node of itemChanged.
			this.SetPravoNode(this.trlPravoPristup.FocusedNode);
			this.trlPravoPristup.EndUpdate();
			this.groupEdit = false;
			// Raised once per handled change, after the guard is cleared.
			this.ThrowDataChangedEvent();

			// Reopens the in-place editor on the focused cell after the tree update.
			this.trlPravoPristup.ShowEditor();
		}

		#endregion PristupPravoItem_ChangedData

		#region RepositoryItem_ButtonClick

		private void RepositoryItem_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Clicks within half a second of a row change are ignored. Example: if focus moves at
			// t and the click comes at t+0.3 s, then t+0.5 is later than the click and the handler
			// returns.
			if (this.lastFocusChangeTime.AddSeconds(0.5) > DateTime.Now) return;

			// Every branch below acts on the focused row's item.
			PristupPravoItem itemData = this.trlPravoPristup.GetFocusedRecord<PristupPravoItem>();

			// ------------------------------------------
			//  ModPristup
			// ----------
			if (this.trlPravoPristup.FocusedColumn.ColumnEdit == this.RpsModPristup)
			{
				// Button 0 opens the ModPristup list modally; a chosen record comes back through
				// ListFormModPristup_OnRecordTransfer.
				if (e.Button == ((DevExpress.XtraEditors.ButtonEdit)sender).Properties.Buttons[0])
				{
					this.ListFormModPristup.ShowDialog(this);
					this.ListFormModPristup.Focus();
				}
				if (e.Button == ((DevExpress.XtraEditors.ButtonEdit)sender).Properties.Buttons[1])
				{
					// Any ChangedData this raises goes through PristupPravoItem_ChangedData like a
					// typed edit.
					itemData.ModPristup = null;
				}
				// On a root row, trlPravoPristup_ShownEditor removes the Parent button and leaves
				// two buttons; returning here keeps index 2 from being read.
				if (((DevExpress.XtraEditors.ButtonEdit)sender).Properties.Buttons.Count == 2) return;

				if (e.Button == ((DevExpress.XtraEditors.ButtonEdit)sender).Properties.Buttons[2])
				{
					// Button 2 flips whether the value is set on this row.
					itemData.DirectModPristup = !itemData.DirectModPristup;
				}
			}

			// ------------------------------------------
			//  Platnost
			// ----------
			if (this.trlPravoPristup.FocusedColumn.ColumnEdit == this.RpsPlatnost)
			{
				// A single button means a root row whose Parent button was removed.
				if (((DevExpress.XtraEditors.DateEdit)sender).Properties.Buttons.Count == 1) return;

				if (e.Button == ((DevExpress.XtraEditors.DateEdit)sender).Properties.Buttons[1])
				{
					// Both date columns share this editor, so the focused column picks which flag
					// flips.
					if (this.trlPravoPristup.FocusedColumn == this.colPlatnostOd)
					{
						itemData.DirectPlatnostOd = !itemData.DirectPlatnostOd;
					}
					if (this.trlPravoPristup.FocusedColumn == this.colPlatnostDo)
					{
						itemData.DirectPlatnostDo = !itemData.DirectPlatnostDo;
					}
				}
			}

			// ------------------------------------------
			//  Režim
			// -------
			if (this.trlPravoPristup.FocusedColumn.ColumnEdit == this.RpsRezim)
			{
				// A single button means a root row whose Parent button was removed.
				if (((DevExpress.XtraEditors.ImageComboBoxEdit)sender).Properties.Buttons.Count == 1) return;

				if (e.Button == ((DevExpress.XtraEditors.ImageComboBoxEdit)sender).Properties.Buttons[1])
				{
					itemData.DirectRezim = !itemData.DirectRezim;
				}
			}
		}

		#region ListFormModPristup_OnRecordTransfer

		private void ListFormModPristup_OnRecordTransfer(object sender, RecordTransferEventArgs e)
		{
			// Anything other than exactly one selected record is ignored.
			if (e.Records.Count == 1)
			{
				PristupPravoItem itemData = this.trlPravoPristup.GetFocusedRecord<PristupPravoItem>();
				// Under the guard, the new value and the cleared flag are written without
				// PristupPravoItem_ChangedData reacting. The flag is then set to true with the
				// guard off, so that last write is a change from false to true and is the only one
				// that can reach the handler.
				this.groupEdit = true;
				itemData.ModPristup = (ModPristup)e.Records[0].EditRecord();
				itemData.DirectModPristup = false;
				this.groupEdit = false;
				itemData.DirectModPristup = true;
			}
		}

		#endregion ListFormModPristup_OnRecordTransfer

		#endregion RepositoryItem_ButtonClick

		#region PristupPravoControl - Nástrojový prvek TreeList

		#region TreeList_ShownEditor

		private void trlPravoPristup_ShownEditor(object sender, EventArgs e)
		{
			// Runs each time an in-place editor opens and trims that editor to what the row
			// allows.
			PristupPravoItem itemData = this.trlPravoPristup.GetFocusedRecord<PristupPravoItem>();
			PristupPravoItem itemParent = null;
			// Root nodes have no parent node, which leaves itemParent null.
			if (this.trlPravoPristup.FocusedNode.ParentNode != null)
			{
				itemParent = (PristupPravoItem)this.trlPravoPristup.GetDataRecordByNode(this.trlPravoPristup.FocusedNode.ParentNode);
			}

			// Práva
			// -----
			#region colPristup

			if (this.trlPravoPristup.FocusedColumn == this.colPristup)
			{
				DevExpress.XtraEditors.ImageComboBoxEdit cbx = (DevExpress.XtraEditors.ImageComboBoxEdit)((TreeList)sender).ActiveEditor;
				if (itemParent == null)
				{
					// The items are values 0 to 3 in order; removing index 2 twice drops values 2
					// and 3, leaving 0 and 1 for a root row.
					cbx.Properties.Items.RemoveAt(2);
					cbx.Properties.Items.RemoveAt(2);
				}
				else if (itemData.EnabledAccess)
				{
					// The parent's value is folded onto 0 or 1, so 2 becomes 0 and 3 becomes 1.
					// For 0, value 3 is removed, leaving 0, 1, 2; otherwise value 2 is removed,
					// leaving 0, 1, 3. Example: a parent with 3 gives index 1, and the list
					// becomes 0, 1, 3.
					int index = itemParent.OptionAccess;
					if (index > 1) index -= 2;
					cbx.Properties.Items.RemoveAt(index == 0 ? 3 : 2);
				}
				else
				{
					// Removing index 3 first keeps index 1 pointing at value 1, so values 1 and 3
					// go and values 0 and 2 remain.
					cbx.Properties.Items.RemoveAt(3);
					cbx.Properties.Items.RemoveAt(1);
				}
			}
			#endregion colPristup

			#region colDochazka

			// Same trimming as the access column, driven by EnabledAttendance and the parent's
			// OptionAttendance.
			if (this.trlPravoPristup.FocusedColumn == this.colDochazka)
			{
				DevExpress.XtraEditors.ImageComboBoxEdit cbx = (DevExpress.XtraEditors.ImageComboBoxEdit)((TreeList)sender).ActiveEditor;
				if (itemParent == null)
				{
					cbx.Properties.Items.RemoveAt(2);
					cbx.Properties.Items.RemoveAt(2);
				}
				else if (itemData.EnabledAttendance)
				{
					int index = itemParent.OptionAttendance;
					if (index > 1) index -= 2;
					cbx.Properties.Items.RemoveAt(index == 0 ? 3 : 2);
				}
				else
				{
					cbx.Properties.Items.RemoveAt(3);
					cbx.Properties.Items.RemoveAt(1);
				}
			}

			#endregion colDochazka

			#region colVyroba

			// Same trimming as the access column, driven by EnabledProduction and the parent's
			// OptionProduction.
			if (this.trlPravoPristup.FocusedColumn == this.colVyroba)
			{
				DevExpress.XtraEditors.ImageComboBoxEdit cbx = (DevExpress.XtraEditors.ImageComboBoxEdit)((TreeList)sender).ActiveEditor;
				if (itemParent == null)
				{
					cbx.Properties.Items.RemoveAt(2);
					cbx.Properties.Items.RemoveAt(2);
				}
				else if (itemData.EnabledProduction)
				{
					int index = itemParent.OptionProduction;
					if (index > 1) index -= 2;
					cbx.Properties.Items.RemoveAt(index == 0 ? 3 : 2);
				}
				else
				{
					cbx.Properties.Items.RemoveAt(3);
					cbx.Properties.Items.RemoveAt(1);
				}
			}

			#endregion colVyroba

			// Root rows lose the Parent button, which is index 2 in the ModPristup editor and
			// index 1 in the date and mode editors; these are the button counts
			// RepositoryItem_ButtonClick checks.
			if (itemParent == null)
			{
				if (this.trlPravoPristup.FocusedColumn == this.colModPristup)
				{
					((DevExpress.XtraEditors.ButtonEdit)((TreeList)sender).ActiveEditor).Properties.Buttons.RemoveAt(2);
				}
				if (this.trlPravoPristup.FocusedColumn == this.colPlatnostOd ||
					this.trlPravoPristup.FocusedColumn == this.colPlatnostDo)
				{
					((DevExpress.XtraEditors.DateEdit)((TreeList)sender).ActiveEditor).Properties.Buttons.RemoveAt(1);
				}
				if (this.trlPravoPristup.FocusedColumn == this.colRezim)
				{
					((DevExpress.XtraEditors.ImageComboBoxEdit)((TreeList)sender).ActiveEditor).Properties.Buttons.RemoveAt(1);
				}
			}
			// The editor background follows the Direct flag: white when the value is set on this
			// row, light grey otherwise.
			if (this.trlPravoPristup.FocusedColumn == this.colModPristup ||
				this.trlPravoPristup.FocusedColumn == this.colPlatnostDo ||
				this.trlPravoPristup.FocusedColumn == this.colPlatnostOd ||
				this.trlPravoPristup.FocusedColumn == this.colRezim)
			{
				((TreeList)sender).ActiveEditor.BackColor = this.DefinedValue(this.trlPravoPristup.FocusedNode, this.trlPravoPristup.FocusedColumn) ? Color.White : Color.Gainsboro;
			}
		}

		#endregion TreeList_ShownEditor

		#region trlPravoPristup_CustomDrawCell

		private void trlPravoPristup_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			// Only the four Direct-flag columns are recoloured, with text drawn black when the
			// flag is set and light grey when it is not.
			if (e.Column != this.colModPristup && e.Column != this.colPlatnostDo &&
				e.Column != this.colPlatnostOd && e.Column != this.colRezim) return;

			e.Appearance.ForeColor = this.DefinedValue(e.Node, e.Column) ? Color.Black : Color.Gainsboro;
		}

		/// <summary>
		/// Maps a column to its Direct flag on the node's item; any other column gives false.
		/// </summary>
		private bool DefinedValue(TreeListNode node, TreeListColumn column)
		{
			PristupPravoItem itemData = (PristupPravoItem)this.trlPravoPristup.GetDataRecordByNode(node);

			if (column == this.colModPristup) return itemData.DirectModPristup;
			if (column == this.colPlatnostOd) return itemData.DirectPlatnostOd;
			if (column == this.colPlatnostDo) return itemData.DirectPlatnostDo;
			if (column == this.colRezim) return itemData.DirectRezim;
			return false;
		}

		#endregion trlPravoPristup_CustomDrawCell

		#region trlPravoPristup_FocusedRecordChanged

		/// <summary>
		/// Starts at construction time, so button clicks in the first half second after the control
		/// is created are ignored as well.
		/// </summary>
		private DateTime lastFocusChangeTime = DateTime.Now;
		private void trlPravoPristup_FocusedRecordChanged(object sender, EventArgs e)
		{
			// Read by RepositoryItem_ButtonClick to ignore clicks within half a second of a row
			// change.
			this.lastFocusChangeTime = DateTime.Now;
		}

		#endregion trlPravoPristup_FocusedRecordChanged

		#endregion PristupPravoControl - Nástrojový prvek TreeList

		#endregion Events
	}
}
