/*
 * Edits a nullable TimeSpan as "h:mm" text in one masked DevExpress TextEdit that fills the
 * control. The constructor builds the editor, chooses a regex mask through TimeSpanFormat and then
 * tunes the mask options. EditValue reads by parsing the editor text in GetValue and writes by
 * formatting it in SetValue, skipping the write when the value would not change. Each change of
 * the editor value raises the base class's property-changed notification.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRILAVIO.Controls.DevExpr;
using BRILAVIO.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.Controls.DevExpr.XtraEditors;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class TimeSpanControl : GlobalWin.SpecialControl
    {
        private System.ComponentModel.IContainer components = null;
        private BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit txtTime;

        /// <summary>
        /// Write-only. Minutes are always 00–59; Standard allows hours 0–23, Extended allows up to
        /// ten hour digits, and the Signed variants allow a leading minus.
        /// </summary>
        public BRILAVIO.Controls.DevExpr.TimeSpanFormat TimeSpanFormat
        {
            set
            {
                switch (value)
                {
                    case BRILAVIO.Controls.DevExpr.TimeSpanFormat.Standard:
                        this.Mask.EditMask = @"(0?\d|1\d|2[0-3])\:[0-5]\d";
                        break;
                    case BRILAVIO.Controls.DevExpr.TimeSpanFormat.Signed:
                        this.Mask.EditMask = @"-?(0?\d|1\d|2[0-3])\:[0-5]\d";
                        break;
                    case BRILAVIO.Controls.DevExpr.TimeSpanFormat.Extended:
                        this.Mask.EditMask = @"(\d{0,10})\:[0-5]\d";
                        break;
                    case BRILAVIO.Controls.DevExpr.TimeSpanFormat.SignedExtended:
                        this.Mask.EditMask = @"-?(\d{0,10})\:[0-5]\d";
                        break;
                }
            }
        }

        public BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit TextEdit
        {
            get { return txtTime; }
            set { txtTime = value; }
        }

        /// <summary>
        /// Reads through txtTime, so it only works after InitializeComponent has created the
        /// editor.
        /// </summary>
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get { return txtTime.Properties.Mask; } }

        public TimeSpanControl()
            : this(BRILAVIO.Controls.DevExpr.TimeSpanFormat.Standard)
        { }

        public TimeSpanControl(BRILAVIO.Controls.DevExpr.TimeSpanFormat timeSpanFormat)
        {
            // Must run first, because TimeSpanFormat and Mask both go through txtTime; the
            // settings that follow replace the designer's mask pattern and its IgnoreMaskBlank of
            // false.
            InitializeComponent();
            TimeSpanFormat = timeSpanFormat;
            Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            Mask.IgnoreMaskBlank = true;
            Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Strong;
            Mask.UseMaskAsDisplayFormat = true;
            txtTime.EditValueChanged += EditValueChanged;
            Localize();
            EditAble = true;
        }

        public override object EditValue
        {
            get { return GetValue(); }
            set
            {
                // DBNull and null both clear the text. Any other value is cast to TimeSpan?, so a
                // non-TimeSpan value throws InvalidCastException.
                if (value == DBNull.Value)
                {
                    if (GetValue() != null) SetValue(null);
                }
                else if (GetValue() != (TimeSpan?)value) SetValue((TimeSpan?)value);
            }
        }

        private void Localize()
        {
        }

        /// <summary>
        /// Text before the first colon is the hour and the rest is the minute, with later colons
        /// dropped. Empty text or a missing part fails TryParse and gives null. For example,
        /// "27:05" gives TimeSpan(1, 3, 5, 0).
        /// </summary>
        private TimeSpan? GetValue()
        {
            TimeSpan? result;
            string val = txtTime.Text;
            string hour = string.Empty;
            string minute = string.Empty;
            bool inHour = true;
            for (int i = 0; i < val.Length; i++)
            {
                if (val[i] == ':')
                    inHour = false;
                else
                {
                    if (inHour) hour = hour + val[i];
                    else minute = minute + val[i];
                }
            }
            int h = 0;
            int m = 0;
            if (!Int32.TryParse(hour, out h))
                return null;
            if (!Int32.TryParse(minute, out m))
                return null;
            // The sign comes from the text rather than from h, so "-0:30" still gives minus 30
            // minutes although h parses as 0.
            if (hour.TrimStart().StartsWith("-"))
                m = -m;
            result = new TimeSpan(h / 24, h % 24, m, 0);
            
            return result;
        }

        /// <summary>
        /// For example, -1:30 has TotalHours -1.5 and Minutes -30, so it becomes "-1:30"; -0:30
        /// keeps its minus because the sign comes from comparing with zero.
        /// </summary>
        private void SetValue(TimeSpan? Value)
        {
            if (!Value.HasValue)
            {
                txtTime.Text = "";
                return;
            }
           
            // Days are folded into the hours and seconds dropped, in the h:mm form that GetValue reads.
            txtTime.Text = String.Format("{0}{1}:{2:D2}", Value.Value < TimeSpan.Zero ? "-" : "", Math.Abs((int)Value.Value.TotalHours), Math.Abs(Value.Value.Minutes));
        }

        /// <summary>
        /// No layout is stored or restored; GetLayout returns null and SetLayout ignores its
        /// argument.
        /// </summary>
        public override FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }

        private bool editable;
        /// <summary>
        /// The getter returns the stored flag, not txtTime.Enabled.
        /// </summary>
        public override bool EditAble
        {
            get { return editable; }
            set
            {
                txtTime.Enabled = value;
                editable = value;
            }
        }

        private void EditValueChanged(object sender, EventArgs e)
        {
            ThrowPropertyChangedEvent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtTime = new BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTime
            // 
            this.txtTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTime.EditAble = true;
            this.txtTime.EndEditOnTextChange = true;
            this.txtTime.Location = new System.Drawing.Point(0, 0);
            this.txtTime.Name = "txtTime";
            this.txtTime.Properties.Mask.EditMask = @"(0?\d|1\d|2[0-3])\:[0-5]\d";
            this.txtTime.Properties.Mask.IgnoreMaskBlank = false;
            this.txtTime.Size = new System.Drawing.Size(0, 20);
            this.txtTime.TabIndex = 6;
            // 
            // TimeSpanControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.txtTime);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TimeSpanControl";
            this.Size = new System.Drawing.Size(0, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtTime.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
