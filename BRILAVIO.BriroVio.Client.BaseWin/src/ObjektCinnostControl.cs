/*
 * Embedded grid that lists, read-only, the activities of one person, vehicle or structure node as
 * ObjektCinnost rows. The constructor builds the grid with fixed columns bound by property name.
 * OnDataChange binds whatever list the host has put into Data, and the caption is looked up per
 * parent agenda.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    /// <summary>
    /// Prvek "ObjektCinnost" osoby, vozidla nebo organizační struktury: činnosti, ke kterým objekt
    /// patří, se stornem (jen ke čtení; objekty činnosti se mění v editaci činnosti).
    /// </summary>
    public class ObjektCinnostControl : EmbeddedControl
    {
        private readonly GridControl gdcList;
        private readonly GridView gdvList;
        private bool editable;

        public ObjektCinnostControl()
        {
            gdvList = new GridView();
            gdcList = new GridControl();
            gdcList.MainView = gdvList;
            gdcList.Dock = DockStyle.Fill;
            // Editing is switched off in the view itself, and the EditAble flag below is only
            // stored, so the grid stays read-only either way.
            gdvList.OptionsBehavior.Editable = false;
            gdvList.OptionsView.ShowGroupPanel = false;
            gdvList.OptionsView.ColumnAutoWidth = false;
            // These field names must match ObjektCinnost property names exactly, because the grid
            // binds columns by name.
            AddColumn("CinnostCislo", "AgendaItemPrvek_Cinnost_Cislo");
            AddColumn("CinnostPopis", "AgendaItemPrvek_Cinnost_Popis");
            AddColumn("StornoCas", "AgendaItemPrvek_Cinnost_Storno");
            AddColumn("StornoDuvod", "Base_ObjektCinnostControl_DialogStornoLabel");
            Controls.Add(gdcList);
        }

        private void AddColumn(string fieldName, string captionKey)
        {
            GridColumn c = new GridColumn();
            c.FieldName = fieldName;
            c.Name = "col" + fieldName;
            // Falls back to the field name when the resource key is missing.
            c.Caption = ResourceManager.ObjectRM.GetString(captionKey) ?? fieldName;
            c.Visible = true;
            // Taken from the current column count, so columns appear in the order of the AddColumn
            // calls.
            c.VisibleIndex = gdvList.Columns.Count;
            gdvList.Columns.Add(c);
        }

        protected override string GetPrvekAlias()
        {
            return "ObjektCinnost";
        }

        protected override string GetCaption()
        {
            // Agenda is the parent's, e.g. "AgendaItemPrvek_Osoba_ObjektCinnost".
            string result = ResourceManager.ObjectRM.GetString(String.Format("AgendaItemPrvek_{0}_{1}", Agenda.ToString(), GetPrvekAlias()));
            return result ?? GetPrvekAlias();
        }

        protected override void OnDataChange()
        {
            // The as-cast gives null for any other data type, which leaves the grid empty instead
            // of throwing.
            gdcList.DataSource = Data as List<ObjektCinnost>;
        }

        public override FormLayoutDefinition GetLayout()
        {
            // No layout is stored: GetLayout returns null and SetLayout ignores its argument.
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }

        public override bool EditAble
        {
            get { return editable; }
            set { editable = value; }
        }
    }
}
