using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Attendance;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Zaškrtnutí dnů; hodnota je int s bitem na den (bit 0 pondělí ... bit 6 neděle, bit 7 svátek),
    /// jak ji drží PreskocitDenVTydnu a VynechatDenVTydnu šablony kalendáře.
    /// </summary>
    public class DayOfWeekCheckerControl : SpecialControl
    {
        private readonly DevExpress.XtraEditors.CheckEdit[] checks;
        private bool editable = true;
        private bool setting;

        public DayOfWeekCheckerControl()
            : this("Attendance_DayOfWeekControl_Monday", "Attendance_DayOfWeekControl_Tuesday", "Attendance_DayOfWeekControl_Wenesday",
                "Attendance_DayOfWeekControl_Thursday", "Attendance_DayOfWeekControl_Friday", "Attendance_DayOfWeekControl_Saturday",
                "Attendance_DayOfWeekControl_Sunday", "Attendance_DayOfWeekControl_Holiday")
        {
        }

        protected DayOfWeekCheckerControl(params string[] captionKeys)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            checks = new DevExpress.XtraEditors.CheckEdit[captionKeys.Length];
            for (int i = 0; i < checks.Length; i++)
            {
                checks[i] = new DevExpress.XtraEditors.CheckEdit();
                checks[i].Text = ResourceManager.ObjectRM.GetString(captionKeys[i]);
                checks[i].Width = 110;
                checks[i].CheckedChanged += delegate { if (!setting) ThrowPropertyChangedEvent(); };
                panel.Controls.Add(checks[i]);
            }
            Controls.Add(panel);
            Height = 25 * ((checks.Length + 3) / 4) + 6;
        }

        public override object EditValue
        {
            get
            {
                int value = 0;
                for (int i = 0; i < checks.Length; i++)
                    if (checks[i].Checked)
                        value |= 1 << i;
                return value;
            }
            set
            {
                int days = value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
                setting = true;
                for (int i = 0; i < checks.Length; i++)
                    checks[i].Checked = (days & (1 << i)) != 0;
                setting = false;
            }
        }

        /// <summary>
        /// Odškrtne dny, které má zaškrtnuté druhý prvek (den nelze přeskočit i vynechat).
        /// </summary>
        public void ValueCheckChange(int daysOfPartner)
        {
            int days = (int)EditValue;
            EditValue = days & ~daysOfPartner;
            if ((days & daysOfPartner) != 0)
                ThrowPropertyChangedEvent();
        }

        public override bool EditAble
        {
            get { return editable; }
            set
            {
                editable = value;
                foreach (DevExpress.XtraEditors.CheckEdit check in checks)
                    check.Enabled = value;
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

    /// <summary>
    /// Dny směny (Dny): dny v týdnu, pracovní den, svátek, den pracovního volna a klidu v pořadí
    /// bitů TypZapocitaniDne.
    /// </summary>
    public class DayOfWeekExtCheckerControl : DayOfWeekCheckerControl
    {
        public DayOfWeekExtCheckerControl()
            : base("Attendance_DayOfWeekControl_Monday", "Attendance_DayOfWeekControl_Tuesday", "Attendance_DayOfWeekControl_Wenesday",
                "Attendance_DayOfWeekControl_Thursday", "Attendance_DayOfWeekControl_Friday", "Attendance_DayOfWeekControl_Saturday",
                "Attendance_DayOfWeekControl_Sunday", "Attendance_DayOfWeekControl_WorkDay", "Attendance_DayOfWeekControl_Holiday",
                "Attendance_DayOfWeekControl_WorkFreeDay", "Attendance_DayOfWeekControl_WorkSilentDay")
        {
        }
    }

    /// <summary>
    /// Platnost nastavení mzdové složky: dny (TypZapocitaniDne) jako int a typy směn se dny, ke
    /// kterým se složka započítává (ZapocitaniTypuSmeny, drží se beze změny).
    /// </summary>
    public class PlatnostControl : DayOfWeekExtCheckerControl
    {
        public Dictionary<Guid, TypZapocitaniDne> ZapocitaniTypuSmeny { get; set; }
    }
}
