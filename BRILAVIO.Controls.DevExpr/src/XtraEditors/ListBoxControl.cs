/*
 * Wraps the DevExpress list box, adding a snapshot of the current selection and the IEditAble
 * contract. EditAble stores its value and forwards it to child controls that implement IEditAble.
 * It does not disable the list or make it read-only, so the list itself stays selectable.
 */
namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
    using BRILAVIO.Controls.DevExpr.Interface;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ListBoxControl : DevExpress.XtraEditors.ListBoxControl, IEditAble
    {
        private bool editable;
        private Container components;

        public ListBoxControl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Copies SelectedItems into a new list, so later selection changes do not alter the
        /// returned list; no selection gives an empty list, not null.
        /// </summary>
        public List<object> GetSelection()
        {
            List<object> list = new List<object>();
            foreach (object item in base.SelectedItems)
            {
                list.Add(item);
            }
            return list;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        public bool EditAble
        {
            get
            {
                // Returns the stored flag, which is false until first set.
                return this.editable;
            }
            set
            {
                this.editable = value;
                foreach (Control control in base.Controls)
                {
                    if (control is IEditAble)
                    {
                        ((IEditAble) control).EditAble = value;
                    }
                }
            }
        }

        public Control UserControl
        {
            get
            {
                return this;
            }
        }
    }
}
