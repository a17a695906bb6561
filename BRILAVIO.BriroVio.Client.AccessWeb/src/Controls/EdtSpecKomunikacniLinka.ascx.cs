/*
 * Edits a communication line record and enables or disables the rows of the other editors
 * according to the line type chosen in its "Typ" combo box. After the base class fills the
 * controls, the current type is applied once. The combo box is then set to post back, and its
 * change handler runs the same rule again whenever the selection changes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BRILAVIO.WebControls.DevExpr;
using E = BRILAVIO.BriroVio.Client.GlobalWeb;
using Global = BRILAVIO.BriroVio.Client.Global;
using EG = BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using EA = BRILAVIO.BriroVio.Client.Access;
using DevExpress.Web.ASPxGridView;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;


namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class EdtSpecKomunikacniLinka : E.EditBaseControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            base.Page_Load(sender, e);
        }
        protected override void AfterCreateControls()
        {
            
        }

        protected override void AfterFillControls()
        {
            // If the combo box is missing or is of another type, every row keeps the state the
            // base class gave it.
            ASPxComboBox cmb = phControls.FindControl("Typ") as ASPxComboBox;
            if (cmb != null)
            {
                SetControlsByTyp(cmb);
                cmb.SelectedIndexChanged += ctrlTyp_SelectedIndexChanged;
                cmb.AutoPostBack = true;
            }
        }

        private void SetControlsByTyp(ASPxComboBox cmb)
        {
            // With nothing selected, the rows keep whatever editable state they already have.
            if (cmb.SelectedIndex < 0)
                return;

            // sVidit lists every row this method governs and sNeVidit holds the rows to disable;
            // sNeVidit stays empty for any type not matched below, so every row ends up editable.
            string[] sVidit = { "Refresh", "Speed", "Com", "Port", "IpAddress", "IpAddressRouter", "CBC" };
            string[] sNeVidit = new string[] { };

            switch ((EA.KomunikacniLinkaTyp)cmb.EditValue)
            {
                case EA.KomunikacniLinkaTyp.PortCOM:
                    // For a serial line these rows are disabled, so Speed and Com stay editable.
                    sNeVidit = new string[] { "Refresh", "Port", "IpAddress", "IpAddressRouter", "CBC" };
                    break;
                // These two types disable the same three rows, which leaves Port, IpAddress,
                // IpAddressRouter and CBC editable.
                case EA.KomunikacniLinkaTyp.PrevodnikETH485:
                    sNeVidit = new string[] { "Refresh", "Speed", "Com" };
                    break;
                case EA.KomunikacniLinkaTyp.ZarizeniNaETH:
                    sNeVidit = new string[] { "Refresh", "Speed", "Com" };
                    break;
            }

            // All rows are enabled first and the chosen ones disabled afterwards, so no row stays
            // disabled from the previous type; a row is skipped if its control is absent or not
            // IEditAble.
            foreach (string sCtrl in sVidit)
            {
                Control ctrl = phControls.FindControl(sCtrl);
                if (ctrl is IEditAble)
                    SetEditableOfControlRow(sCtrl, true);
            }
            foreach (string sCtrl in sNeVidit)
            {
                Control ctrl = phControls.FindControl(sCtrl);
                if (ctrl is IEditAble)
                    SetEditableOfControlRow(sCtrl, false);
            }
        }

        public static string PathOfASCX
        {
            get
            {
                return "~/App_Resource/AccessWeb.dll/BRILAVIO.BriroVio.Client.AccessWeb.Controls.EdtSpecKomunikacniLinka.ascx";
            }
        }

        /// <summary>
        /// Raised on the postback the combo box triggers; it reapplies the rule for the newly
        /// selected type.
        /// </summary>
        private void ctrlTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            ASPxComboBox cmb = (ASPxComboBox)sender;
            SetControlsByTyp(cmb);
        }
    }
}
