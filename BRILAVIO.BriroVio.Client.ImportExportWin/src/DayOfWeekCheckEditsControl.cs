/*
 * Edits a set of weekdays as seven check boxes and exposes them as an int bit mask through
 * EditValue. Reading builds the mask from the boxes, and writing sets the boxes from the mask.
 * User clicks raise the control's property-changed event; values written from code do not.
 */
using System;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.ImportExportWin
{
    /// <summary>
    /// Dny spouštění dávky (ImpExpDavka.SpousteniDen) jako zaškrtávací pole od pondělí do neděle.
    /// Hodnota je bitová maska: pondělí 1, úterý 2, ... neděle 64.
    /// </summary>
    public class DayOfWeekCheckEditsControl : SpecialControl
    {
        /// <summary>
        /// The array index is the bit position and also forms each box's name and caption resource
        /// key, so the order must stay Monday first.
        /// </summary>
        private static readonly string[] dny = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };

        private Controls.DevExpr.XtraEditors.CheckEdit[] checkEdits = new Controls.DevExpr.XtraEditors.CheckEdit[dny.Length];
        private bool editable = true;
        /// <summary>
        /// True while EditValue is being written, so the box changes that the write causes raise no
        /// changed event.
        /// </summary>
        private bool nastavovani;

        public DayOfWeekCheckEditsControl()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            for (int i = 0; i < dny.Length; i++)
            {
                checkEdits[i] = new Controls.DevExpr.XtraEditors.CheckEdit();
                checkEdits[i].Name = "che" + dny[i];
                checkEdits[i].Properties.Caption = ResourceManager.ObjectRM.GetString("ImportExport_DayOfWeekCheckEditsControl_" + dny[i]);
                checkEdits[i].Width = 80;
                checkEdits[i].CheckedChanged += new EventHandler(checkEdit_CheckedChanged);
                panel.Controls.Add(checkEdits[i]);
            }
            Controls.Add(panel);
            Height = 24;
        }

        public override object EditValue
        {
            get
            {
                // Example: Monday and Wednesday checked set bits 0 and 2, giving 1 + 4 = 5.
                // Nothing checked gives 0.
                int value = 0;
                for (int i = 0; i < checkEdits.Length; i++)
                {
                    if (checkEdits[i].Checked)
                        value |= 1 << i;
                }
                return value;
            }
            set
            {
                // Null and DBNull mean no day. Bits above 64 are ignored, and a non-numeric value
                // makes Convert.ToInt32 throw.
                int mask = (value == null || value == DBNull.Value) ? 0 : Convert.ToInt32(value);
                nastavovani = true;
                for (int i = 0; i < checkEdits.Length; i++)
                {
                    checkEdits[i].Checked = (mask & (1 << i)) != 0;
                }
                nastavovani = false;
            }
        }

        void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (!nastavovani)
                ThrowPropertyChangedEvent();
        }

        public override FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }

        public override bool EditAble
        {
            get { return editable; }
            // Read-only is applied to every box, so a non-editable control still shows the checked
            // days.
            set
            {
                editable = value;
                foreach (Controls.DevExpr.XtraEditors.CheckEdit checkEdit in checkEdits)
                    checkEdit.Properties.ReadOnly = !value;
            }
        }
    }
}
