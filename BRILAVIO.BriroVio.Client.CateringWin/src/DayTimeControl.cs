/*
 * Edits a DayTime as two parts, a whole number of days from 0 to 365 and a time of day, with a
 * label between them. The EditValue getter builds a new DayTime from both editors on each read.
 * The setter fills the editors while the loading flag keeps the change handler from reporting its
 * own writes.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.CateringWin
{
    /// <summary>
    /// Editor lhůty druhu jídla (objednání, rušení): počet dnů předem a čas (DayTime).
    /// </summary>
    public class DayTimeControl : SpecialControl
    {
        private BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit speDny;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TimeEdit tmeCas;
        private DevExpress.XtraEditors.LabelControl lblDny;
        private bool editable = true;
        /// <summary>
        /// True only while the EditValue setter writes the two editors.
        /// </summary>
        private bool loading;

        public DayTimeControl()
        {
            speDny = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            tmeCas = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeEdit();
            lblDny = new DevExpress.XtraEditors.LabelControl();
            speDny.Properties.IsFloatValue = false;
            speDny.Properties.MinValue = 0;
            speDny.Properties.MaxValue = 365;
            speDny.SetBounds(0, 0, 60, 20);
            lblDny.SetBounds(64, 3, 64, 20);
            lblDny.Text = ResourceManager.ObjectRM.GetString("Catering_DayTimeControl_DnuPredem");
            tmeCas.SetBounds(132, 0, 80, 20);
            tmeCas.Properties.EditMask = "t";
            speDny.EditValueChanged += new EventHandler(Value_Changed);
            tmeCas.EditValueChanged += new EventHandler(Value_Changed);
            Controls.Add(speDny);
            Controls.Add(lblDny);
            Controls.Add(tmeCas);
            Size = new System.Drawing.Size(214, 20);
            EditValue = new DayTime(0);
        }

        public override object EditValue
        {
            get
            {
                // With no time entered, today's date at midnight stands in, so an empty time with
                // 2 days reads as DayTime(today 00:00, 2).
                DateTime cas = tmeCas.EditValue is DateTime ? (DateTime)tmeCas.EditValue : DateTime.Now.Date;
                return new DayTime(cas, Convert.ToInt32(speDny.EditValue ?? 0));
            }
            set
            {
                // Accepts a DayTime as is and an int through the DayTime(int) constructor;
                // anything else, null included, becomes DayTime(0).
                DayTime dayTime = value as DayTime ?? (value is int ? new DayTime((int)value) : new DayTime(0));
                loading = true;
                speDny.EditValue = dayTime.PocetDnu;
                tmeCas.EditValue = dayTime.Cas;
                loading = false;
            }
        }

        void Value_Changed(object sender, EventArgs e)
        {
            // Only user edits raise the property change. Writes from the setter, including the
            // initial DayTime(0) in the constructor, stay silent.
            if (!loading) ThrowPropertyChangedEvent();
        }

        public override bool EditAble
        {
            get { return editable; }
            set
            {
                editable = value;
                speDny.Properties.ReadOnly = !value;
                tmeCas.Properties.ReadOnly = !value;
            }
        }

        public override FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }
    }
}
