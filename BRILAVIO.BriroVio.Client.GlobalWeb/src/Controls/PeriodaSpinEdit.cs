/*
 * Integer spin editor for a time period that shows its value followed by a localized unit name,
 * such as seconds, minutes or hours, and has a units button on its left. The unit text is applied
 * on every load. The button and its client click script are set up again on every pre-render.
 */
using BRILAVIO.WebControls.DevExpr.ASPxEditors;
using DevExpress.Web.ASPxEditors;
using System.Web.UI;
using System;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    public class PeriodaSpinEdit : BRILAVIO.WebControls.DevExpr.ASPxEditors.ASPxSpinEdit
    {
        /// <summary>
        /// Holds the unit code until SetJednotka runs, and the displayed unit text afterwards. It
        /// starts as s, so a control whose unit is never set shows seconds.
        /// </summary>
        string sJednotka = "s";
        public void SetJednotka(string jednotka)
        {
            sJednotka = jednotka;
            // The codes s, m and h are replaced by localized unit names; any other string is used
            // as the suffix literally.
            switch (jednotka)
            {
                case "s":
                    sJednotka = WebResourceManager.GetString("Access_PeriodaEditor_UnitSecond");
                    break;
                case "m":
                    sJednotka = WebResourceManager.GetString("Access_PeriodaEditor_UnitMinute");
                    break;
                case "h":
                    sJednotka = WebResourceManager.GetString("Access_PeriodaEditor_UnitHour");
                    break;
            }

            // The properties and the control get the same format, such as {0} followed by the
            // localized minute text, so a value of 5 shows as 5 and that text.
            Properties.DisplayFormatString = "{0} " + sJednotka;
            DisplayFormatString = "{0} " + sJednotka;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The stored text passes through SetJednotka again. A localized name no longer matches
            // s, m or h and is kept as it is, while the default s is localized here.
            SetJednotka(sJednotka);
            // The integer number type and zero decimal places keep the value whole, and the format
            // with the unit stays visible while editing.
            this.NumberType = SpinEditNumberType.Integer;
            this.Properties.NumberFormat = SpinEditNumberFormat.Number;
            this.Properties.DecimalPlaces = 0;
            this.Properties.DisplayFormatInEditMode = true;
            base.OnLoad(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // The client script needs an instance name, so the server ID is used when none was
            // set.
            if (string.IsNullOrEmpty(ClientInstanceName))
            {
                ClientInstanceName = this.ID;
            }
            // The units button is appended once; a button restored from view state is reused.
            // Only that button posts back to the server.
            string caption = WebResourceManager.GetString("Access_PeriodaEditor_UnitsButtonCaption");
            // The search is by caption, so any button with the same text is treated as the units
            // button.
            int ind = -1;
            for (int i = 0; i < this.Buttons.Count; i++)
            {
                if (this.Buttons[i].Text == caption)
                {
                    ind = i;
                    break;
                }
            }
            if (ind < 0)
            {
                this.Buttons.Add(new DevExpress.Web.ASPxEditors.EditButton(caption));
                ind = this.Buttons.Count - 1;
            }
            // The script compares the clicked index with the units button's index. For example,
            // with one other button at index 0, the units button sits at index 1 and the script
            // becomes function(s,e){e.processOnServer = e.buttonIndex == 1;}.
            this.Buttons[ind].Position = ButtonsPosition.Left;
            this.ClientSideEvents.ButtonClick = "function(s,e){";
            this.ClientSideEvents.ButtonClick += string.Format("e.processOnServer = e.buttonIndex == {0};", ind, ClientInstanceName);
            this.ClientSideEvents.ButtonClick += "}";
        }
    }
}
