/*
 * Drives a communication-line editor in which the line type and CBC flag decide which fields can
 * be edited. The constructor looks up the layout items once and keeps them by property name.
 * Loading a record and every data change both end in RefreshEnabled, which toggles editability and
 * then re-reads each bound editor so the form shows values the record itself changed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Edit form for a communication line; which fields are editable depends on the line type.
    /// </summary>
    public class frmEditKomunikacniLinka : frmEdit
    {
        KomunikacniLinka komunikacniLinka = null;
        /// <summary>
        /// Keys are the record's property names; a value can be null when the layout has no item
        /// for that property, which is why each use checks for null.
        /// </summary>
        Dictionary<string, LayoutControlEditItem> items = null;
        IContainer components = null;

        public frmEditKomunikacniLinka(Agenda agenda, EditRecord lastHistoryRecord)
            : base(agenda, lastHistoryRecord)
        {
            InitializeComponent();

            // Lookups run once, after InitializeComponent, and every later refresh reuses them.
            items = new Dictionary<string, LayoutControlEditItem>();
            items.Add("Com", GetLayoutControlEditItemByPropertyName("Com"));
            items.Add("Speed", GetLayoutControlEditItemByPropertyName("Speed"));
            items.Add("IpAddress", GetLayoutControlEditItemByPropertyName("IpAddress"));
            items.Add("Port", GetLayoutControlEditItemByPropertyName("Port"));
            items.Add("IpAddressRouter", GetLayoutControlEditItemByPropertyName("IpAddressRouter"));
            items.Add("PortRouter", GetLayoutControlEditItemByPropertyName("PortRouter"));
            items.Add("CBC", GetLayoutControlEditItemByPropertyName("CBC"));
            items.Add("Refresh", GetLayoutControlEditItemByPropertyName("Refresh"));
        }

        protected override void OnEditRecordChange(EditRecord editRecord)
        {
            // The record is stored before refreshing because RefreshEnabled reads its type and CBC
            // flag.
            komunikacniLinka = (KomunikacniLinka)editRecord;

            RefreshEnabled();
        }

        /// <summary>
        /// Re-run on every data change so switching the type or CBC flag updates the fields at
        /// once.
        /// </summary>
        protected override void OnEditRecordDataChange()
        {
            RefreshEnabled();
        }

        private void RefreshEnabled()
        {
            // History records stay read-only in layout, so they are skipped.
            if (komunikacniLinka.History == true) return;

            // Definice editovatelných položk
            if (items["Com"] != null) items["Com"].SetEditAbleSystem(komunikacniLinka.Typ == KomunikacniLinkaTyp.PortCOM);
            // The LPT type uses port and speed; every other type uses the network address fields
            // instead.
            if (items["Speed"] != null) items["Speed"].SetEditAbleSystem(komunikacniLinka.Typ == KomunikacniLinkaTyp.PortCOM);

            // Worked case: with Typ PortCOM, Com and Speed are editable and these four network
            // fields are locked; any other type gives the reverse.
            if (items["IpAddress"] != null) items["IpAddress"].SetEditAbleSystem(komunikacniLinka.Typ != KomunikacniLinkaTyp.PortCOM);
            if (items["Port"] != null) items["Port"].SetEditAbleSystem(komunikacniLinka.Typ != KomunikacniLinkaTyp.PortCOM);
            if (items["IpAddressRouter"] != null) items["IpAddressRouter"].SetEditAbleSystem(komunikacniLinka.Typ != KomunikacniLinkaTyp.PortCOM);
            if (items["PortRouter"] != null) items["PortRouter"].SetEditAbleSystem(komunikacniLinka.Typ != KomunikacniLinkaTyp.PortCOM);
            
            // CBC applies only to non-LPT lines, and Refresh is editable only while CBC is set.
            if (items["CBC"] != null) items["CBC"].SetEditAbleSystem(komunikacniLinka.Typ != KomunikacniLinkaTyp.PortCOM);

            // Refresh follows only CBC, not the type: a PortCOM line whose CBC is already true
            // keeps Refresh editable while CBC itself is locked.
            if (items["Refresh"] != null) items["Refresh"].SetEditAbleSystem((komunikacniLinka.CBC == true));

            // typ a CBC mění hodnoty těchto položek v záznamu: prvky je znovu načtou
            foreach (LayoutControlEditItem item in items.Values)
                if (item != null && item.Control.UserControl.DataBindings["EditValue"] != null)
                    item.Control.UserControl.DataBindings["EditValue"].ReadValue();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disabled items and group captions are painted in GrayText, so the fields that
        /// RefreshEnabled locks show greyed out.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.layoutControl)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.layoutControl.Appearance.DisabledLayoutItem.ForeColor = SystemColors.GrayText;
            this.layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.layoutControl.Size = new Size(792, 404);
            // 
            // frmEditKomunikacniLinka
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(792, 573);
            this.Name = "frmEditKomunikacniLinka";
            this.Text = "frmEditKomunikacniLinka";
            ((ISupportInitialize)(this.layoutControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
