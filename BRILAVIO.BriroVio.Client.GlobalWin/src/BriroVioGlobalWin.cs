/*
 * Builds DevExpress bar and layout items whose effective enabled, editable and visible state is
 * the AND of several independent flags kept per item, plus containers that push one flag to every
 * such item they hold. BarButtonEnableItem combines system, agenda and record enable flags with
 * system and agenda visibility, and BarManagerEnable passes each setter on to the
 * BarButtonEnableItem entries in its Items. LayoutControlEditItem likewise combines four
 * editability flags and two visibility flags, and it pushes editability to its attached IEditAble
 * control. EditLayoutControl passes its three editability setters on to those items and saves or
 * restores its arrangement as a byte array. Both containers also apply localized resources looked
 * up by each item's Name.
 */
using System;
using System.ComponentModel;
using System.Resources;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;
using System.IO;


namespace BRILAVIO.BriroVio.Client.GlobalWin
{
	/// <summary>
	/// Plain holder pairing a layout group with a splitter item; the constructor sets both public
	/// fields.
	/// </summary>
	internal class ApplicationNavigatorTreeInfo
	{
		public LayoutControlGroup layoutGroup;
        public SplitterItem bottomSplitter;

        public ApplicationNavigatorTreeInfo(LayoutControlGroup layoutGroup, SplitterItem bottomSplitter)
		{
			this.layoutGroup = layoutGroup;
            this.bottomSplitter = bottomSplitter;
		}
	}
}

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
	/// <summary>
	/// The five flag fields are written only by the constructor and the setters, and every write
	/// recomputes the base Enabled or Visibility at once, so the base state does not lag the flags.
	/// </summary>
	public class BarButtonEnableItem : BarButtonItem
	{
		private bool enabledSystem;
		private bool enabledAgenda;
		private bool enabledRecord;
		private BarItemVisibility visibilitySystem;
		private BarItemVisibility visibilityAgenda;

		private OptionTypeAgenda optionTypeAgenda;
		private OptionTypeRecord optionTypeRecord;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Hides the base setter, so through a reference of this type Enabled can only be read; it
		/// changes through SetEnabledSystem, SetEnabledAgenda or SetEnabledRecord.
		/// </summary>
		public new bool Enabled
		{
			get { return base.Enabled; }
		}
		public bool EnabledSystem
		{
			get { return this.enabledSystem; }
		}
		public bool EnabledAgenda
		{
			get { return this.enabledAgenda; }
		}
		public bool EnabledRecord
		{
			get { return this.enabledRecord; }
		}
		/// <summary>
		/// Hodnota vlastnosti Visibility je určena podle nastavené 
		/// hodnoty na BarManageru a agendě
		/// </summary>
		public new BarItemVisibility Visibility
		{
			get { return base.Visibility; }
		}
		/// <summary>
		/// Zda je button viditelný na barmanagerovi
		/// </summary>
		public BarItemVisibility VisibilitySystem
		{
			get { return this.visibilitySystem; }
		}
		/// <summary>
		/// Zda je button viditelný na agendě
		/// </summary>
		public BarItemVisibility VisibilityAgenda
		{
			get { return this.visibilityAgenda; }
		}

		/// <summary>
		/// Na kterých kartách evidence v editačním režimu je přípustná akce spojená s tlačítkem
		/// </summary>
		public OptionTypeAgenda OptionTypeAgenda
		{
			get { return this.optionTypeAgenda; }
			set { this.optionTypeAgenda = value; }
		}
		/// <summary>
		/// Na kterých kartách detailu v editačním režimu je přípustná akce spojená s tlačítkem
		/// </summary>
		public OptionTypeRecord OptionTypeRecord
		{
			get { return this.optionTypeRecord; }
			set { this.optionTypeRecord = value; }
		}

		/// <summary>
		/// Every flag starts permissive (enabled, Always, option types Ok) and is then applied, so
		/// base Enabled is true and base Visibility is Always before any setter runs.
		/// </summary>
		public BarButtonEnableItem()
		{
			InitializeComponent();

			this.optionTypeAgenda = OptionTypeAgenda.Ok;
			this.optionTypeRecord = OptionTypeRecord.Ok;

			this.enabledSystem = true;
			this.enabledAgenda = true;
			this.enabledRecord = true;
			this.visibilitySystem = BarItemVisibility.Always;
			this.visibilityAgenda = BarItemVisibility.Always;

            this.RefreshEnabled();
            this.RefreshVisibility();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		private void RefreshEnabled()
		{
			// Enabled only when all three flags are true; e.g. system true, agenda false, record
			// true gives false, and turning agenda back on restores true only because the other
			// two are still true.
			base.Enabled = this.enabledRecord && this.enabledAgenda && this.enabledSystem;
		}
		private void RefreshVisibility()
		{
            // Always only when both sources say Always; system Always with agenda Never gives
            // Never. The setters admit only Always and Never, so no other value reaches this line.
            base.Visibility = this.visibilitySystem == BarItemVisibility.Always  &&  this.visibilityAgenda == BarItemVisibility.Always  ?  BarItemVisibility.Always  :  BarItemVisibility.Never;
		}

		public void SetEnabledSystem( bool enabled )
		{
			this.enabledSystem = enabled;
            this.RefreshEnabled();
		}
		public void SetEnabledAgenda( bool enabled )
		{
			this.enabledAgenda = enabled;
            this.RefreshEnabled();
		}
		public void SetEnabledRecord( bool enabled )
		{
			this.enabledRecord = enabled;
            this.RefreshEnabled();
		}


		public void SetVisibilitySystem( BarItemVisibility visibility )
		{
            // An unchanged value returns before validation and refresh; the stored value was
            // already checked, so skipping the check loses nothing.
            if (this.visibilitySystem == visibility)
				return;
            if (this.CheckVisibilityValue(visibility))
			{
				this.visibilitySystem = visibility;
                this.RefreshVisibility();
			}
		}

		public void SetVisibilityAgenda( BarItemVisibility visibility )
		{
            if (this.visibilityAgenda == visibility)
				return;
            if (this.CheckVisibilityValue(visibility))
			{
				this.visibilityAgenda = visibility;
                this.RefreshVisibility();
			}
		}

		/// <summary>
		/// Accepts only Always and Never, and any other value throws with the item's Name in the
		/// message; when the method returns, the result is true and the caller's branch runs.
		/// </summary>
		private bool CheckVisibilityValue( BarItemVisibility visibility )
		{
            bool retVal = visibility == BarItemVisibility.Always || visibility == BarItemVisibility.Never;
			if (!retVal)
				throw new Exception(String.Format("Hodnota [{0}] vlastnosti 'visibility' není pro položku [{1}] ribbon controlu přípustná!", visibility.ToString(), this.Name));
			return retVal;
		}

	}

	public class BarManagerEnable : BarManager, ILocalize
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BarManagerEnable()
		{
		}
		public BarManagerEnable(System.ComponentModel.IContainer container)
			: base(container)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Applies the system flag to every BarButtonEnableItem in Items, and other bar items are
		/// left unchanged. The agenda and record variants below follow the same pattern.
		/// </summary>
		public void SetEnabledSystem( bool enabled )
		{
			foreach(BarItem item in this.Items)
			{
				if (item is BarButtonEnableItem)
				{
					((BarButtonEnableItem)item).SetEnabledSystem(enabled);
				}
			}
		}
		public void SetEnabledAgenda( bool enabled )
		{
			foreach(BarItem item in this.Items)
			{
				if (item is BarButtonEnableItem)
				{
					((BarButtonEnableItem)item).SetEnabledAgenda(enabled);
				}
			}
		}
		public void SetEnabledRecord( bool enabled )
		{
			foreach(BarItem item in this.Items)
			{
				if (item is BarButtonEnableItem)
				{
					((BarButtonEnableItem)item).SetEnabledRecord(enabled);
				}
			}
		}

		/// <summary>
		/// A value other than Always or Never throws from the first BarButtonEnableItem whose
		/// current value differs, which ends the loop and leaves the later items unchanged.
		/// </summary>
		public void SetVisibilitySystem( BarItemVisibility visibility )
		{
			foreach(BarItem item in this.Items)
			{
				if (item is BarButtonEnableItem)
				{
					((BarButtonEnableItem)item).SetVisibilitySystem(visibility);
				}
			}
		}
		public void SetVisibilityAgenda( BarItemVisibility visibility )
		{
			foreach(BarItem item in this.Items)
			{
				if (item is BarButtonEnableItem)
				{
					((BarButtonEnableItem)item).SetVisibilityAgenda(visibility);
				}
			}
		}

		#region ILocalize Members

		/// <summary>
		/// Resources are looked up by each item's Name; unlike EditLayoutControl.Localize, an
		/// exception from ApplyResources stops the loop and reaches the caller.
		/// </summary>
		public void Localize( ComponentResourceManager resources )
		{
            foreach (BarItem item in this.Items)
			{
				resources.ApplyResources(item, item.Name);
			}
		}
		#endregion
	}

	public class EditLayoutControl : LayoutControl, ILocalize
	{
		private System.ComponentModel.IContainer components = null;

		public EditLayoutControl()
			: base()
		{
		}

		public void SetLayout( FormLayoutDefinition layoutDefinition )
		{
			// Rebuilds the item arrangement from the stored bytes, which must be in the format
			// SaveLayoutToStream writes in GetLayout.
			MemoryStream stream = new MemoryStream( layoutDefinition.Value );
			this.RestoreLayoutFromStream( stream );
		}

		public FormLayoutDefinition GetLayout()
		{
			MemoryStream stream = new MemoryStream();
			this.SaveLayoutToStream( stream );
			// ToArray returns only the bytes written, without the unused part of the buffer.
			byte[] layout = stream.ToArray();
			// The returned definition carries this control's Name together with the saved bytes.
			return new FormLayoutDefinition( this.Name, layout );
		}

		/// <summary>
		/// Only LayoutControlEditItem entries are affected. Each item recomputes its combined
		/// editability from all four flags, so this call can make an item read-only but cannot make
		/// it editable while another of its flags is false.
		/// </summary>
		public void SetEditAbleRecord(bool editable)
		{
			foreach (BaseLayoutItem item in this.Items)
			{
				if (item is LayoutControlEditItem)
				{
					((LayoutControlEditItem)item).SetEditAbleRecord(editable);
				}
			}
		}
		public void SetEditAbleAgenda(bool editable)
		{
			foreach (BaseLayoutItem item in this.Items)
			{
				if (item is LayoutControlEditItem)
				{
					((LayoutControlEditItem)item).SetEditAbleAgenda(editable);
				}
			}
		}
		public void SetEditAbleSystem(bool editable)
		{
			foreach (BaseLayoutItem item in this.Items)
			{
				if (item is LayoutControlEditItem)
				{
					((LayoutControlEditItem)item).SetEditAbleSystem(editable);
				}
			}
		}

		#region ILocalize Members

		public void Localize(ComponentResourceManager resources)
		{
			foreach (BaseLayoutItem item in this.Items)
			{
				// A failure for one item is swallowed so that the remaining items are still
				// localized.
				try
				{
					resources.ApplyResources(item, item.Name);
				}
				catch (Exception)
				{
				}
			}
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// EditLayoutControl
			// 
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

	public class LayoutControlEditItem : LayoutControlItem
	
	{
		private AgendaPrvekItem prvek;

		/// <summary>
		/// The getter casts the hosted control to IEditAble. The setter hosts the wrapper's
		/// UserControl and immediately pushes the current combined editability to it.
		/// </summary>
		public new BRILAVIO.Controls.DevExpr.Interface.IEditAble Control
		{
			get { return (BRILAVIO.Controls.DevExpr.Interface.IEditAble)base.Control; }
			set { base.Control = value.UserControl; this.SetEditAble(); }
		}
		public bool EditAbleSystem
		{
			get { return this.bEditAbleSystem; }
		}
		public bool EditAbleAgenda
		{
			get { return this.bEditAbleAgenda; }
		}
		public bool EditAbleRecord
		{
			get { return this.bEditAbleRecord; }
		}
		public bool EditAbleAgendaPrvek
		{
			get { return this.bEditAbleAgendaPrvek; }
		}
		public bool EditAble
		{
			// Editable only when all four flags are true; any single false flag makes the control
			// read-only.
			get { return 
				this.bEditAbleRecord && 
				this.bEditAbleAgenda && 
				this.bEditAbleSystem && 
				this.bEditAbleAgendaPrvek; }
		}
		public AgendaPrvekItem Prvek
		{
			get { return this.prvek; }
		}

		public bool VisibleSystem
		{
			get { return this.bVisibleSystem; }
		}
		public bool VisibleAgendaPrvek
		{
			get { return this.bVisibleAgendaPrvek; }
		}
		public LayoutVisibility Visibility
		{
			// Never if either the system flag or the agenda element flag is false, otherwise
			// Always; SetVisibleSystem and SetVisibleAgendaPrvek copy this value into the base
			// Visibility.
			get { return (!this.bVisibleSystem || !this.bVisibleAgendaPrvek) ? 
				LayoutVisibility.Never : 
				LayoutVisibility.Always; }
		}

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Prvky pro pouití v designeru
		/// </summary>
		public LayoutControlEditItem()
			: this(null)
		{
		}

        /// <summary>
        /// All six flags start true, so a new item is editable and visible until a setter clears
        /// one.
        /// </summary>
        private bool bEditAbleSystem = true;
        private bool bEditAbleAgenda = true;
        private bool bEditAbleRecord = true;
        private bool bEditAbleAgendaPrvek = true;
        private bool bVisibleSystem = true;
        private bool bVisibleAgendaPrvek = true;

		/// <summary>
		/// Prvky 
		/// </summary>
		public LayoutControlEditItem(AgendaPrvekItem prvek)
		{
			InitializeComponent();
			this.prvek = prvek;

			// When the item is built, no control is attached yet and this call does nothing; the
			// flags are applied when Control is set.
			this.SetEditAble();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		public void SetEditAbleSystem(bool EditAble)
		{
			this.bEditAbleSystem = EditAble;
			this.SetEditAble();
		}
		public void SetEditAbleAgenda(bool EditAble)
		{
			this.bEditAbleAgenda = EditAble;
			this.SetEditAble();
		}
		public void SetEditAbleRecord(bool EditAble)
		{
			this.bEditAbleRecord = EditAble;
			this.SetEditAble();
		}
		public void SetEditAbleAgendaPrvek(bool EditAble)
		{
			this.bEditAbleAgendaPrvek = EditAble;
			this.SetEditAble();
		}

		private void SetEditAble()
		{
			if (this.Control == null)
				return;
			// Writes the combined flag rather than the one just changed. For example, setting
			// system back to true while record is still false keeps the control read-only.
			this.Control.EditAble = this.EditAble;
		}

		public void SetVisibleAgendaPrvek(bool visible)
		{
			this.bVisibleAgendaPrvek = visible;
			base.Visibility = this.Visibility;
		}
		public void SetVisibleSystem(bool visible)
		{
			this.bVisibleSystem = visible;
			base.Visibility = this.Visibility;
		}
	}

	public class LayoutEmbeddedControlGroup : LayoutControlGroup
	{
		private EmbeddedControl embeddedControl;

		public EmbeddedControl EmbeddedControl
		{
			get{ return this.embeddedControl; }
		}

		/// <summary>
		/// Counts the edit items in this group's Items whose flag-derived Visibility, not the base
		/// one, is Always, and items of other types are not counted. E.g. three edit items, one
		/// hidden by its system flag, give 2.
		/// </summary>
		public int CountOfAlwaysVisibleLayoutControlEditItems
		{
			get
			{
				int retVal = 0;
				foreach (BaseLayoutItem item in this.Items)
				{
					if (item is LayoutControlEditItem && ((LayoutControlEditItem)item).Visibility == LayoutVisibility.Always)
						++retVal;
				}
				return retVal;
			}
		}

		private System.ComponentModel.Container components = null;
		public LayoutEmbeddedControlGroup(EmbeddedControl embeddedControl)
			: base()
		{
			InitializeComponent();
			this.embeddedControl = embeddedControl;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
