using System;
using System.Collections.Generic;
using System.Resources;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraNavBar;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraLayout;


namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
	/// <summary>
	/// Control zobrazující stromovou strukturu hlavního navigátoru.
	/// </summary>
	public class ApplicationNavigatorTree : TreeList
	{
		private int idGroup;
		private int indexInGroup;
		private LayoutControlGroup layoutControlGroup;
		private SplitterItem bottomSplitter;
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Poslední splitter skupiny.
        /// </summary>
        public SplitterItem BottomSplitter
        {
            get { return bottomSplitter; }
        }

        /// <summary>
        /// Layoutovací grupa asociovaná s tímto stromem navigátoru.
        /// </summary>
        public LayoutControlGroup LayoutControlGroup
        {
            get { return layoutControlGroup; }
        }

		/// <summary>
		/// ID skupiny tohoto stromu navigátoru.
		/// </summary>
		public int IdGroup
		{
			get { return idGroup; }
		}

		/// <summary>
		/// Index v navigačním nastavení pro skupinu daného navigátoru.
		/// </summary>
		public int IndexInGroup
		{
			get { return indexInGroup; }
		}

		/// <summary>
		/// Jedinečný identifikátor tohoto stromu v rámci navigátoru.
		/// </summary>
		public string Identifier
		{
			// Example: group 7 at index 2 gives "7|2", so a tree is told apart by both its group
			// and its place in that group.
			get { return String.Format("{0}|{1}", this.IdGroup, this.IndexInGroup); }
		}

        /// <summary>
        /// Budou se u stromu odlišovat jednotlivé položky na základě vlastní konfigurace pro skupinu?
        /// </summary>
        /// <remarks>
        /// Odlišovat lze pouze položky v aplikačních skupinách ( naplněné uživatelem ), systémová nastavení jsou společná pro celý systém.
        /// </remarks>
        public bool CustomItems
        {
            // Only group 102 and the slot at index 0 of a group with ID below 100 keep their own
            // expansion and order per item; for example group 50 at index 1 and group 101 at index
            // 0 both return false.
            get { return this.idGroup == 102 || this.idGroup < 100 && this.IndexInGroup == 0; }
        }

		/// <summary>
		/// Standardní konstruktor stromu navigátoru.
		/// </summary>
		/// <param name="idGroup">ID skupiny tohoto stromu navigátoru.</param>
		/// <param name="indexInGroup">Index v navigačním nastavení pro skupinu daného navigátoru.</param>
		/// <param name="layoutControlGroup">Layoutovací grupa asociovaná s tímto stromem navigátoru.</param>
        /// <param name="bottomSplitter">Poslední splitter skupiny.</param>
		public ApplicationNavigatorTree(int idGroup, int indexInGroup, LayoutControlGroup layoutControlGroup, SplitterItem bottomSplitter)
		{
			InitializeComponent();
			
			// setup externího image listu pro SelectImage
			this.GetSelectImage += new GetSelectImageEventHandler(ApplicationNavigatorTree_GetSelectImage);

            this.idGroup = idGroup;
			this.indexInGroup = indexInGroup;
			this.layoutControlGroup = layoutControlGroup;
            this.bottomSplitter = bottomSplitter;
		}

		private void ApplicationNavigatorTree_GetSelectImage(object sender, GetSelectImageEventArgs e)
		{
			NavigatorItem navigatorItem = (NavigatorItem)this.GetDataRecordByNode(e.Node);
			// GetImageIndex can be empty, and then .Value throws, so every item shown in this tree
			// must supply an image index.
			e.NodeImageIndex = navigatorItem.GetImageIndex().Value;
		}

		/// <summary>
		/// Získá konkrétní NavigatorItem dle koncového uzlu.
		/// </summary>
		/// <param name="node">Koncový uzel, k němuž se hledá odpovídající položka.</param>
		/// <returns>Nalezená položka.</returns>
		public NavigatorItem GetNavigatorItemByNode(TreeListNode node)
		{
			// Stays null when the tree has no data source, so callers must handle a null item.
			NavigatorItem item = null;
			try
			{
				item = (NavigatorItem)this.GetDataRecordByNode(node);
			}
			catch (Exception)
			{
                // pokud TreeList nemá DataSource, lze volat jen metodu GetNodeIdByKeyValue, metoda GetDataRecordByNode vyhodí exceptionu
			}
			return item;
		}

		/// <summary>
		/// Vlastnosti položek navigátoru předá jejich koncovým uzlům ve stromu.
		/// </summary>
		public void PropertiesFromItemsToNodes()
		{
			// pokud není datový zdroj, pak nelze ani mapování, protože to je na něm závislé
			if (this.DataSource == null) return;

			// Setting node values and expansion can move the focus, so it is taken here and set
			// back after the pass.
			TreeListNode focusedNode = this.FocusedNode;
			// The root nodes are taken into a list first, so each one is visited exactly once even
			// when their order changes during the pass.
			List<TreeListNode> rootNodes = new List<TreeListNode>();
			foreach (TreeListNode rootNode in this.Nodes)
				rootNodes.Add(rootNode);
			foreach (TreeListNode rootNode in rootNodes)
			{
				this.PropertiesFromItemToNode(rootNode);
			}
			this.FocusedNode = focusedNode; // po syncu odpovídající node nastavím jako current
		}

		/// <summary>
		/// Pro daný node a všechny jeho Child Nody převede příslušné vlastnosti z datového záznamu do node.
		/// </summary>
		/// <param name="node">Node, kam se mají přenést vlastnosti</param>
		public void PropertiesFromItemToNode(TreeListNode node)
		{
			NavigatorItem item = (NavigatorItem)this.GetDataRecordByNode(node);
			if (item == null)
				return;

			// Expansion is applied before the children are walked, so the nested nodes are set
			// after their parent is open or closed.
			node.Expanded = item.Expand;
			node.SetValue("Nazev", item.Nazev());
			node.ImageIndex = (int)item.GetImageIndex();
			// Order is applied only for trees whose items keep their own configuration; the shared
			// system groups keep the order they already have.
			if (this.CustomItems)
				this.SetNodeIndex(node, item.Index);

			List<TreeListNode> childNodes = new List<TreeListNode>();
			foreach (TreeListNode childNode in node.Nodes)
				childNodes.Add(childNode);
			foreach (TreeListNode childNode in childNodes)
			{
				this.PropertiesFromItemToNode(childNode);
			}
		}

		/// <summary>
		/// Vlastnosti koncových uzlů navigátoru předá jejich datovým záznamům.
		/// </summary>
		public void PropertiesFromNodesToItems()
		{
			// pokud není datový zdroj, pak nelze ani mapování, protože to je na něm závislé
			if (this.DataSource == null) return;

			TreeListNode focusedNode = this.FocusedNode;
			for (int ii = 0; ii < this.Nodes.Count;)
			{
				this.PropertiesFromNodeToItem(this.Nodes[ii++]);
			}
			this.FocusedNode = focusedNode; // po syncu odpovídající node nastavím jako current
		}

		/// <summary>
		/// Pro daný node a všechny jeho Child Nody převede příslušné vlastnosti z nodu do datového záznamu .
		/// </summary>
		/// <param name="node">Node, kterého vlastnosti se mají přenést do datového záznamu</param>
		private void PropertiesFromNodeToItem(TreeListNode node)
		{
			NavigatorItem item = (NavigatorItem)this.GetDataRecordByNode(node);
			if (item == null)
				return;

			// Mirrors PropertiesFromItemToNode: expansion always, index only when CustomItems, so
			// a round trip keeps both.
			item.Expand = node.Expanded;
			if (this.CustomItems)
				item.Index = this.GetNodeIndex(node);

			foreach (TreeListNode childNode in node.Nodes)
			{
				this.PropertiesFromNodeToItem(childNode);
			}
		}

		/// <summary>
		/// Vrací bezprostředně sousední Node. 
		/// Metoda GetNodeNext bere RootNody jako jeden plochý seznam, zde se to bere jako Childy aktuálního nodu
		/// </summary>
		public TreeListNode GetVisibleNodeNext(TreeListNode node)
		{
			if (node == null)
				return null;

            TreeListNode retval = null;
            // Walks visible nodes in display order and skips the children of expanded siblings
            // until a node with the same parent is found. It returns null when the next such
            // sibling is hidden under a collapsed node or none is left.
            for (TreeListNode nextNode = node.NextVisibleNode; nextNode != null; nextNode = nextNode.NextVisibleNode)
			{
				if (nextNode.ParentNode == node.ParentNode)
				{
					retval = nextNode;
					break;
				}
			}
			return retval;
		}


		/// <summary>
		/// Vrací bezprostředně sousední Node. 
		/// Metoda GetNodePrev bere RootNody jako jeden plochý seznam, zde se to bere jako Childy aktuálního nodu
		/// </summary>
		public TreeListNode GetVisibleNodePrev(TreeListNode node)
		{
			if (node == null)
				return null;

            TreeListNode retval = null;
			// Same rule going backwards: the first visible node before this one that shares its
			// parent, or null.
			for(TreeListNode prevNode = node.PrevVisibleNode; prevNode != null; prevNode = prevNode.PrevVisibleNode)
			{
				if (prevNode.ParentNode == node.ParentNode)
				{
                    retval = prevNode;
					break;
				}
			}
			return retval;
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
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// ApplicationNavigatorTree
			// 
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
