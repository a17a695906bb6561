/*
 * Extends the DevExpress MDI children list item so that it works only with the visible MDI
 * children of its form. MdiChildren builds that visible-only list. ItemIndex reads the position of
 * the form's active child in the list. Setting ItemIndex activates the child at the given position
 * and then calls CreateItems. Because the same filtered list is used for reading and for setting,
 * an index always refers to a visible child.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
   public class BarMdiChildrenListItem : DevExpress.XtraBars.BarMdiChildrenListItem
   {
      public BarMdiChildrenListItem()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Initializes a new instance of the <b>BarListItem</b> class with the specified container.
      /// </summary>
      /// <param name="container"></param>
      public BarMdiChildrenListItem(IContainer container)
      {
         // The item is added to the container before InitializeComponent runs, so disposing the
         // container also disposes this item.
         container.Add(this);
         InitializeComponent();
      }

      public override int ItemIndex
      {
         get
         {
            if (MdiChildren == null) return -1;
            // Array.IndexOf gives -1 when the active child is not in the visible list, for example
            // when it is hidden, so a hidden active child reads as no selection.
            return Array.IndexOf(MdiChildren, Form.ActiveMdiChild);
         }
         set
         {
            // Any negative value is treated as -1, meaning no selection. Setting the index that is
            // already current returns without activating or rebuilding anything.
            if (value < 0) value = -1;
            if (ItemIndex == value) return;

            // An index at or past the number of visible children is ignored. With 3 visible
            // children, a value of 3 returns here.
            if (Form == null || MdiChildren == null || MdiChildren.Length <= value) return;

            if (value != -1)
            {
               (MdiChildren[value] as frmList).Activate();
            }
            // CreateItems is reached both after an activation and for -1.
            CreateItems();
         }
      }

      #region Internal
      /// <summary>
      /// Returns null when there is no form or it has no MDI children. When no child is hidden, the
      /// form's own array is returned. Otherwise a new array holds the visible children in their
      /// original order.
      /// </summary>
      internal Form[] MdiChildren
      {
         get
         {
            Form[] children = Form == null ? null : Form.MdiChildren;
            if (children == null) return null;

            if (Form == null || Form.MdiChildren == null) return null;
            ArrayList list = new ArrayList();
            for (int i = 0; i < children.Length; i++)
            {
               Form currentChild = children[i];
               if (currentChild.Visible)
               {
                  list.Add(currentChild);
               }
            }
            if (list.Count == children.Length) return children;
            return list.ToArray(typeof(Form)) as Form[];
         }
      }
      #endregion

      #region Component Designer generated code
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      #endregion

      #region Component Designer generated code
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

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
