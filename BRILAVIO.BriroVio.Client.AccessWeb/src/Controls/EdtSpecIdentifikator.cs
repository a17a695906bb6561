/*
 * Wires together the edit form of an identifier record: the "Stav" combo box, the "Drzitel"
 * transfer editor, the validity and blocking editors, and the embedded control whose alias column
 * is "PristupPravoIdentifikator". After the base creates the controls, a change of Drzitel is
 * hooked. After the base fills them, a change of Stav is hooked with autopostback. From then on,
 * the chosen Stav value decides which Stav options stay in the list, which editors are hidden or
 * cleared, and whether the rights control is shown. The fill step and the selection handler apply
 * the same hide-and-clear rule, so a change to it belongs in both.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
	public class EdtSpecIdentifikator : EditBaseControl
	{
        protected void Page_Load(object sender, EventArgs e)
        {
            base.Page_Load(sender, e);
        }
        #region ovladani pozadavku AUTO

        /// <summary>
        /// Runs after the base has built the editors in phControls; a control found with ID
        /// "Drzitel" is cast to TransferEdit, so it must be one.
        /// </summary>
        protected override void AfterCreateControls()
        {
            Control ctrl = phControls.FindControl("Drzitel");
            if (ctrl != null)
            {
                ((TransferEdit)ctrl).EditRecordChanged += EdtSpecIdentifikator_EditRecordChanged;
            }
            
        }

        

        protected override void AfterFillControls()
        {
            ASPxComboBox cbbox = this.phControls.FindControl("Stav") as ASPxComboBox;
            if (cbbox != null)
            {
                int selIndex = cbbox.SelectedIndex;
                // The selected item's value parsed as an int, or -1 when nothing is selected; for
                // example a selected value "3" gives 3, and a non-numeric value makes int.Parse
                // throw.
                int val = selIndex >= 0 ? int.Parse(cbbox.SelectedItem.Value.ToString()) : -1;
                // AutoPostBack makes each selection change post back, so
                // EdtSpecIdentifikator_SelectedIndexChanged runs on the server.
                cbbox.SelectedIndexChanged += EdtSpecIdentifikator_SelectedIndexChanged;
                cbbox.AutoPostBack = true;
                // Option "1" survives only while it is the current selection; a record loaded with
                // value 2, or with none, loses it and the user cannot choose it.
                if (cbbox.SelectedItem == null || val != 1)
                {
                    /* v pripade, ze polozka Zadost nesplnuje podminky pro tvorbu, pak je minuta */
                    int ix = cbbox.Items.IndexOfValue("1");
                    if (ix >= 0)
                    {
                        cbbox.Items.RemoveAt(ix);
                    }
                }
                
                // nastaveni / resetovani polozek podle typu identifikatoru
                SetVisibleDPPristup(((Identifikator)base.EditRecord).Stav == 3);
                
                // Editors hidden for value 3; each may also have sibling controls named with the
                // prefixes "tdo_" and "tdc_", which follow the same visibility.
                List<string> comboItemEditNames =
                    new List<string>() {"PlatnostOd", "PlatnostDo", "Blokace", "Drzitel"};
                Control ctrlC;
                foreach (var itemName in comboItemEditNames)
                {
                    ctrlC = phControls.FindControl(itemName);
                    if (ctrlC != null)
                    {
                        ((IEditAble)ctrlC).UserControl.Visible = (val != 3);
                        // With value 3 the hidden editors are emptied, and the rights control is
                        // forced visible even if the record's stored Stav is not 3, but only when
                        // at least one listed editor exists.
                        if (val == 3)
                        { 
                            ((IEditAble)ctrlC).EditValue = null;
                            SetVisibleDPPristup(true);
                        }
                    }

                    ctrlC = phControls.FindControl("tdo_" + itemName);
                    if (ctrlC != null)
                    {
                        ctrlC.Visible = val != 3;
                    }
                    ctrlC = phControls.FindControl("tdc_" + itemName);
                    if (ctrlC != null)
                    {
                        ctrlC.Visible = val != 3;
                    }
                }
            }
        }
        #endregion
        #region Implemenation

        /// <summary>
        /// App-relative path of the markup for this control, served from the AccessWeb.dll
        /// resources.
        /// </summary>
        public static string PathOfASCX => "~/App_Resource/AccessWeb.dll/BRILAVIO.BriroVio.Client.AccessWeb.Controls.EdtSpecIdentifikator.ascx";

        /// <summary>
        /// When Drzitel is cleared (its EditValue is null), Stav is set to the option "0" if
        /// present and option "1" is removed; any other Drzitel value leaves Stav alone.
        /// </summary>
        void EdtSpecIdentifikator_EditRecordChanged(object sender, EventArgs e)
        {
            ASPxComboBox cboStav = (ASPxComboBox)phControls.FindControl("Stav");
            if (cboStav != null)
            {
                if (((TransferEdit) sender).EditValue == null)
                {
                    int ix1 = cboStav.Items.IndexOfValue("0");
                    if (ix1 >= 0)
                    {
                        cboStav.SelectedIndex = ix1;
                    }
                    int ix2 = cboStav.Items.IndexOfValue("1");
                    if (ix2 >= 0)
                    {
                        cboStav.Items.RemoveAt(ix2);
                    }
                }                
            }
        }

        void EdtSpecIdentifikator_SelectedIndexChanged(object sender, EventArgs e)
        {
            ASPxComboBox cbbox = (ASPxComboBox)sender;
            int selIndex = cbbox.SelectedIndex;
            int val = selIndex >= 0 ? int.Parse(cbbox.SelectedItem.Value.ToString()) : -1;
            // Option "1" is removed only when the stored Stav is 1 and the user picks a different
            // value; for example stored 1, picked 2 removes it, so the user cannot go back to 1
            // without reloading the record.
            if (((Identifikator)base.EditRecord).Stav == 1 && val != 1)
            {
                /* v pripade, ze polozka Zadost nesplnuje podminky pro tvorbu, pak je minuta */
                int ix = cbbox.Items.IndexOfValue("1");
                if (ix >= 0)
                {
                    cbbox.Items.RemoveAt(ix);
                }
            }
            // The rights control is shown only when both the stored Stav and the new selection are
            // 3; the loop below can still force it visible.
            SetVisibleDPPristup(((Identifikator)base.EditRecord).Stav == 3 && val == 3);
            // Drzitel is cleared on every Stav change, whatever the new value.
            Control ctrl = phControls.FindControl("Drzitel");
            if (ctrl != null)
            {
                ((TransferEdit) ctrl).EditValue = null;
            }
            List<string> comboItemEditNames = new List<string>()
                {"PlatnostOd", "PlatnostDo", "Blokace", "Drzitel"};
            foreach (var itemName in comboItemEditNames)
            {
                Control ctrlC = phControls.FindControl(itemName);
                if (ctrlC != null)
                {
                    ((IEditAble)ctrlC).UserControl.Visible = (val != 3);
                    if (val == 3)
                    {
                        ((IEditAble)ctrlC).EditValue = null;
                        SetVisibleDPPristup(true);
                    }
                }
                ctrlC = phControls.FindControl("tdo_" + itemName);
                if (ctrlC != null)
                {
                    ctrlC.Visible = val != 3;
                }
                ctrlC = phControls.FindControl("tdc_" + itemName);
                if (ctrlC != null)
                {
                    ctrlC.Visible = val != 3;
                }
            }
        }

        /// <summary>
        /// Nastaví viditelnost embedded kontrolu přístupových práv identifikátoru.
        /// </summary>
        /// <param name="visible"></param>
        private void SetVisibleDPPristup(bool visible)
        {
            // Only embedded controls whose AliasColumn is "PristupPravoIdentifikator" are toggled;
            // the others keep their visibility.
            foreach (WebEmbeddedControl wec in base.EmbeddedControls)
            {
                if (wec.AliasColumn == "PristupPravoIdentifikator")
                {
                    wec.Visible = visible;
                }
            }

            // The tab container is hidden only when the rights tab was its single page; with other
            // pages it stays, and it is never shown again here. A new record has no tabs yet.
            if (!visible && tabPageEmbedded != null && tabPageEmbedded.TabPages.Count == 1)
            {
                tabPageEmbedded.Visible = visible;
            }
        }

        #endregion
    }
}
