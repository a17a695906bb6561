/*
 * Wraps the DevExpress checked list so its check states read and write as one string of '1' and
 * '0' characters, one per item in list order, through EditValue. The string is cached in
 * editValue; the ItemCheck handler clears the cache and raises PropertyChanged for EditValue so
 * bound code rereads it, and the getter rebuilds the string on demand. EditAble maps straight onto
 * Enabled.
 */
namespace BRILAVIO.Controls.DevExpr.XtraEditors
{
    using BRILAVIO.Controls.DevExpr.Interface;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class CheckedListBoxControl : DevExpress.XtraEditors.CheckedListBoxControl, IEditAble, INotifyPropertyChanged
    {
        /// <summary>
        /// Cached flag string; null means stale and makes the next EditValue get rebuild it from
        /// the items.
        /// </summary>
        private string editValue;
        private Container components;

        // Events
        public event PropertyChangedEventHandler PropertyChanged;

        public CheckedListBoxControl()
        {
            this.InitializeComponent();
            base.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.CheckedListBoxControl_ItemCheck);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public string EditValue
        {
            get
            {
                if (this.editValue == null)
                {
                    this.editValue = string.Empty;
                    foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in base.Items)
                    {
                        // Only Checked counts as '1'; Unchecked and Indeterminate both give '0'.
                        // Example: items checked, unchecked, checked give "101", and an empty list
                        // gives an empty string.
                        this.editValue = this.editValue + ((item.CheckState == CheckState.Checked) ? "1" : "0");
                    }
                }
                return this.editValue;
            }
            set
            {
                if (this.editValue != value)
                {
                    this.editValue = value;
                    foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in base.Items)
                    {
                        // Each item reads the character at its own index, so value needs at least
                        // one character per item or Substring throws ArgumentOutOfRangeException;
                        // any character other than '1' unchecks the item.
                        item.CheckState = (value.Substring(base.Items.IndexOf(item), 1) == "1") ? CheckState.Checked : CheckState.Unchecked;
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        private void CheckedListBoxControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            this.editValue = null;
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs("EditValue"));
            }
        }

        public bool EditAble
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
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
