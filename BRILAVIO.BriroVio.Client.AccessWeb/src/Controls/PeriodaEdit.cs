/*
 * Edits a period as a number plus a unit of seconds, minutes or hours, and exposes both through
 * the IEditAble contract as one EA.Perioda value. The number lives in a spin editor. The unit
 * lives in a hidden field under the key "Jednotka", stored as "s", "m" or "h". Both child controls
 * are created with the object but are only named and added during load, when the spin editor also
 * receives the current unit and its button is wired to step through the units. Most other
 * IEditAble members pass straight through to the spin editor.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using BRILAVIO.WebControls.DevExpr;
using EG = BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using EA = BRILAVIO.BriroVio.Client.Access;
using DevExpress.Web.ASPxHiddenField;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class PeriodaEdit : PlaceHolder, IEditAble
    {
        public EA.PeriodaJednotka Jednotka 
        { 
            get
            {
                // A missing key, an empty string or any text other than the three codes falls back
                // to seconds.
                if (hdnJednotka.Contains("Jednotka"))
                {
                    string s = (string)hdnJednotka.Get("Jednotka");
                    if (!string.IsNullOrEmpty(s))
                        switch (s)
                        {
                            case "s": return EA.PeriodaJednotka.s;
                            case "m": return EA.PeriodaJednotka.m;
                            case "h": return EA.PeriodaJednotka.h;
                        }

                }
                return EA.PeriodaJednotka.s;
            }

            set
            {
                // Only the three known units are written; any other value leaves the stored code
                // unchanged.
                switch (value)
                {
                    case EA.PeriodaJednotka.s: hdnJednotka.Set("Jednotka", "s"); break;
                    case EA.PeriodaJednotka.m: hdnJednotka.Set("Jednotka", "m"); break;
                    case EA.PeriodaJednotka.h: hdnJednotka.Set("Jednotka", "h"); break;
                }
            }
        }

        private ASPxHiddenField hdnJednotka = new ASPxHiddenField();
        private EG.PeriodaSpinEdit spinEdit = new EG.PeriodaSpinEdit();

        public PeriodaEdit()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            // The IDs are suffixed with AliasColumn, so AliasColumn has to be set before load for
            // the suffix to take effect.
            hdnJednotka.ID = "hdnJednotka" + this.AliasColumn;
            this.Controls.Add(hdnJednotka);
            spinEdit.ID = "spinJednotka" + this.AliasColumn;
            this.Controls.Add(spinEdit);
            // Shows the unit read back from the hidden field, which is seconds when nothing is
            // stored yet.
            spinEdit.SetJednotka(Jednotka.ToString());
            spinEdit.ButtonClick += PeriodaSpinEdit_ButtonClick;
        }

        #region IEditAble Members

        public bool EditAble
        {
            get
            {
                return spinEdit.ClientEnabled;
            }
            set
            {
                spinEdit.ClientEnabled = value;
            }
        }

        public bool Required
        {
            get
            {
                return spinEdit.Required;
            }
            set
            {
                spinEdit.Required = value;
            }
        }
        #endregion

        #region IEditAble Members

        public System.Web.UI.Control UserControl
        {
            get { return this; }
        }

        #endregion

        #region IEditAble Members


        public object EditValue
        {
            get
            {
                // A blank spin editor reads as no period; otherwise the number is converted to int
                // and paired with the stored unit, so 90 with unit m gives Perioda(90, m).
                if (spinEdit.Value == null)
                    return null;

                return new EA.Perioda(Convert.ToInt32(spinEdit.Value), Jednotka); 
            }
            set
            {
                // Null clears only the number and keeps the current unit; a non-null value that is
                // not a Perioda is ignored.
                if (value != null)
                {
                    if (value is EA.Perioda)
                    {
                        EA.Perioda p = value as EA.Perioda;
                        spinEdit.Value = p.Hodnota;
                        // The unit is written to the hidden field first, and the spin editor's
                        // unit display is then refreshed from it.
                        Jednotka = p.Jednotka;
                        spinEdit.SetJednotka(Jednotka.ToString());
                    }
                }
                else
                    spinEdit.Value = null;
            }
        }

        #endregion

        #region IEditAble Members

        public string AliasColumn { get; set; }

        #endregion

        #region IEditAble Members

        public bool ValidateControl()
        {
            // Validate runs the spin editor's own validation rules, and IsValid reports their
            // result.
            spinEdit.Validate();
            return spinEdit.IsValid;
        }


        #endregion

        #region IEditAble Members

        public Unit Width
        {
            get
            {
                return spinEdit.Width;
            }
            set
            {
                spinEdit.Width = value;
            }
        }
        #endregion
        #region IEditAble Members


        public string ValidationGroupName
        {
            get
            {
                return spinEdit.ValidationSettings.ValidationGroup;
            }
            set
            {
                spinEdit.ValidationSettings.ValidationGroup = value;
            }
        }

        #endregion

        void PeriodaSpinEdit_ButtonClick(object source, ButtonEditClickEventArgs e)
        {
            // Each click moves the unit one step through the cycle s, m, h and back to s without
            // changing the number, so 5 seconds becomes 5 minutes.
            switch (Jednotka)
            {
                case EA.PeriodaJednotka.s:
                    {
                        spinEdit.SetJednotka(EA.PeriodaJednotka.m.ToString());
                        this.Jednotka = EA.PeriodaJednotka.m;
                    }
                    break;
                case EA.PeriodaJednotka.m:
                    {
                        spinEdit.SetJednotka(EA.PeriodaJednotka.h.ToString());
                        this.Jednotka = EA.PeriodaJednotka.h;
                    }
                    break;
                case EA.PeriodaJednotka.h:
                    {
                        spinEdit.SetJednotka(EA.PeriodaJednotka.s.ToString());
                        this.Jednotka = EA.PeriodaJednotka.s;
                    }
                    break;
            }
        }
    }
}
