/*
 * Shows access zones as a tree of structure nodes with entry and exit checkboxes and keeps the
 * checks consistent across the hierarchy. OnDataChange hands the bound list to DataSource, which
 * subscribes to each item's ChangedData and binds the tree. When an item changes, the value is
 * pushed down to its subtree and mirrored onto shared doors, and then each ancestor is recomputed
 * from its address points. Subtrees are found by StructNodeCode prefix and ancestors by IdParent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraEditors;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
	public partial class ZonaPristupControl : EmbeddedControl
	{
		protected override Type Type
		{
			get { return typeof(ZonaPristupControl); }
		}

		private List<ZonaPristupItem> dataSource = null;
		public ZonaPristupControl()
		{
			this.InitializeComponent();
			
			trlZonaPristup.SelectImageList = ResourceManager.ObjectRM.SmallImages;
			// Replaces the key and parent fields set in the designer; with RootValue null, items
			// whose IdParent is null become root nodes.
			trlZonaPristup.KeyFieldName = "IdRecord";
			trlZonaPristup.ParentFieldName = "IdParent";
			trlZonaPristup.RootValue = null;
			this.EditAble = true;

			this.groupEdit = false;
		}

		private List<ZonaPristupItem> DataSource
		{
			get { return this.dataSource; }
			set 
			{
				// Rebinding the same list is skipped, so its items are not subscribed a second
				// time.
				if (ReferenceEquals(this.dataSource, value))
					return;

				this.dataSource = value;

				if (this.dataSource != null)
				foreach (ZonaPristupItem item in this.dataSource)
				{
					item.ChangedData += new BaseObjectPropertyChangeEvent(this.ZonaPristupItem_ChangedData);
				}

				this.trlZonaPristup.DataSource = value;
				// ForceInitialize builds the nodes now so that ExpandAll has nodes to expand.
				this.trlZonaPristup.ForceInitialize();
				this.trlZonaPristup.ExpandAll();
			}
		}

		/// <summary>
		/// An ancestor becomes true only when its subtree has at least one address point and all of
		/// them are checked: 3 of 3 gives true, 2 of 3 gives false, 0 of 0 gives false. The lookup
		/// then expects the IdParent record to be in DataSource.
		/// </summary>
		private void SetParentRows(ZonaPristupItem zonaPristupItem, string propertyName)
		{
			int countOfChildItem = this.GetItems(zonaPristupItem.StructNodeCode, true).Count; //pocet všech potomků

			int countOfCheckedChildItem = this.GetAddressPoints(zonaPristupItem.StructNodeCode, propertyName).Count; //pocet zatrzenych vsech potomku

			if (propertyName == "Vstup")
			{
				zonaPristupItem.Vstup = (countOfCheckedChildItem != 0 && countOfChildItem == countOfCheckedChildItem) ? true : false;
			}
			else if (propertyName == "Vystup")
			{
				zonaPristupItem.Vystup = (countOfCheckedChildItem != 0 && countOfChildItem == countOfCheckedChildItem) ? true : false;						
			}
			
			if (zonaPristupItem.IdParent != null)
			{
				var parentItem = 
					(from item in this.DataSource
					 where item.IdRecord == zonaPristupItem.IdParent
					 select item).ToList();
				this.SetParentRows(parentItem[0], propertyName);
			}
		}

		/// <summary>
		/// GetItems with false returns every item whose StructNodeCode starts with this one's,
		/// including the item itself, so the whole subtree takes the value.
		/// </summary>
		private void SetChildRows(ZonaPristupItem zonaPristupItem, string propertyName)
		{
			List<ZonaPristupItem> childItems = this.GetItems(zonaPristupItem.StructNodeCode, false);

			foreach (ZonaPristupItem item in childItems)
			{
				if (propertyName == "Vstup")
				{
					item.Vstup =zonaPristupItem.Vstup;
				}

				if (propertyName == "Vystup")
				{
					item.Vystup = zonaPristupItem.Vystup;
				}
				if (item.SpolecneDvere)
				{
					this.SetSpolecneDvere(item, propertyName);
				}

			} 
		}

		/// <summary>
		/// Two records with the same IdAdresovyBod form a shared door, where entry through one is
		/// exit through the other. Vstup here sets the twin's Vystup and the reverse, and the
		/// twin's ancestors are recomputed for that opposite column. With no twin, or more than
		/// one, nothing changes.
		/// </summary>
		private void SetSpolecneDvere(ZonaPristupItem zonaPristupItem, string propertyName)
		{
			var sourozenci =
					(from item in this.DataSource
					 where item.IdAdresovyBod == zonaPristupItem.IdAdresovyBod &&
								 item.IdRecord != zonaPristupItem.IdRecord
					 select item).ToList();
			if (sourozenci.Count != 1)
			    return;
			if (propertyName == "Vstup")
			{
				sourozenci[0].Vystup = zonaPristupItem.Vstup;
			}
			else if (propertyName == "Vystup")
			{
				sourozenci[0].Vstup = zonaPristupItem.Vystup;
			}

			this.SetParentRows(sourozenci[0], propertyName == "Vstup" ? "Vystup" : "Vstup");
		}

		private List<ZonaPristupItem> GetItems(string structNodeCode, bool onlyAddressPoints)
		{
			List<ZonaPristupItem> items;
			if (onlyAddressPoints)
			{
				items = (
					from item in this.DataSource
					where item.StructNodeCode.IndexOf(structNodeCode) == 0 && item.IdAdresovyBod != null
					select item).ToList();
			}
			else
			{
				items = (
					from item in this.DataSource
					where item.StructNodeCode.IndexOf(structNodeCode) == 0
					select item).ToList();
					
			}
			return items;
		}

		/// <summary>
		/// Only values equal to true are counted, so an unset value counts as unchecked. A column
		/// name other than Vstup or Vystup yields null.
		/// </summary>
		private List<ZonaPristupItem> GetAddressPoints(string structNodeCode, string trueColumnName)
		{
			List<ZonaPristupItem> items = null;
			if (trueColumnName == "Vstup")
			{
				items = (
					from item in this.DataSource
					where (item.StructNodeCode.IndexOf(structNodeCode) == 0 && item.IdAdresovyBod != null) ?
					item.Vstup == true : false
					select item).ToList();
			}
			else if (trueColumnName == "Vystup")
			{
				items = (
					from item in this.DataSource
					where (item.StructNodeCode.IndexOf(structNodeCode) == 0 && item.IdAdresovyBod != null) ?
					item.Vystup == true : false
					select item).ToList();
			}
				
		return items;
		}

		private void ZonaPristupControl_Load(object sender, EventArgs e)
		{

		}

		private bool groupEdit;

		private void ZonaPristupItem_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
		{
			// The flag makes changes raised by the cascade's own assignments return here at once,
			// so only the first change drives the update.
			if (this.groupEdit)
				return;

			{
				this.groupEdit = true;

				this.trlZonaPristup.BeginUpdate();

				// Children are set first so that the ancestor counts already see the new subtree
				// values.
				this.SetChildRows((ZonaPristupItem)sender, e.PropertyName);
				this.SetParentRows((ZonaPristupItem)sender, e.PropertyName);
				
				this.trlZonaPristup.EndUpdate();

				this.groupEdit = false;
				
				this.ThrowDataChangeEvent();
			}
		}

		private void rpsChePristup_EditValueChanged(object sender, EventArgs e)
		{
			// Commits the checkbox value at once instead of when the cell loses focus, so
			// ChangedData fires on the click.
			this.trlZonaPristup.PostEditor();             
		}

		private void trlZonaPristup_ShownEditor(object sender, EventArgs e)
		{
			// The repository item lets unset values show as grayed, but the active editor
			// disallows that, so a click only toggles between checked and unchecked.
			CheckEdit CheckEdit = (CheckEdit)((TreeList)sender).ActiveEditor;
            CheckEdit.Properties.AllowGrayed = false; 
		}

		protected override string GetPrvekAlias()
		{
			return "ZonaPristup";
		}

		protected override string GetCaption()
		{
			// Falls back to the alias when no localized caption exists under the built key.
			string caption = string.Format("AgendaItemPrvek_Zona_{0}", GetPrvekAlias());

			caption = ResourceManager.ObjectRM.GetString(caption);
			if (caption == null)
				caption = GetPrvekAlias();

			return caption;
		}

		protected override void OnDataChange()
		{
			this.DataSource = (List<ZonaPristupItem>)this.Data;
		}

		public override BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition GetLayout()
		{
			return null;
		}

		public override void SetLayout(BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition layoutDefinition)
		{
		}

		public override bool EditAble
		{
			get { return this.trlZonaPristup.OptionsBehavior.Editable; }
			set { this.trlZonaPristup.OptionsBehavior.Editable = value; }
		}
	}
}
