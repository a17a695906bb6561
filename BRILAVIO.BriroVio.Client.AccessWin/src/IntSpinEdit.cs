/*
 * Wraps the spin editor so callers work with a plain int. Input is limited to whole numbers up to
 * int.MaxValue, the editor starts at 0, and every change to the base editor's value is copied into
 * an int field.
 */
namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class IntSpinEdit : BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit
    {
        private int editValue;
        public int EditValue
        {
            get
            {
                return editValue;
            }
            set
            {
                // This equality check breaks the loop with the change handler: that handler
                // assigns back through this setter, and an equal value returns here before
                // base.EditValue is written again.
                if (editValue == value)
                    return;

                editValue = value;


                base.EditValue = value;
            }
        }


        public IntSpinEdit()
            : base()
        {
            this.EndEditOnTextChange = true;
            this.Properties.IsFloatValue = false;
            this.Properties.MaxValue = int.MaxValue;
            base.EditValue = 0;

            this.EditValueChanged += new System.EventHandler(this.IntSpinEdit_EditValueChanged);
        }

        private void IntSpinEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            // The base value is unboxed to decimal before it is narrowed to int, so 5m becomes 5.
            this.EditValue = (int)(decimal)base.EditValue;
        }
    }
}
