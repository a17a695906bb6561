using System;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraEditors.Repository;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// Rozšíření AgendaPrvekItem o vlastnosti, které dává agenda klienta WinForms: text, popis,
    /// formát, editační prvek a povolení řazení, filtru a seskupení sloupce.
    /// </summary>
    public static class AgendaPrvekItemExtension
    {
        /// <summary>
        /// Agenda prvku z registru modulů (null, když agenda není zaregistrovaná).
        /// </summary>
        public static Agenda GetAgendaObject(this AgendaPrvekItem prvekItem)
        {
            return ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda((KodAgenda)prvekItem.Agenda);
        }

        public static DevExpress.Data.ColumnSortOrder GetSortOrder(this AgendaPrvekItem prvekItem)
        {
            return (DevExpress.Data.ColumnSortOrder)prvekItem.SortOrder;
        }

        public static bool AllowSort(this AgendaPrvekItem prvekItem)
        {
            Agenda a = prvekItem.GetAgendaObject();
            return a != null && a.GetAllowSort(prvekItem.AliasColumn);
        }

        public static bool AllowFilter(this AgendaPrvekItem prvekItem)
        {
            Agenda a = prvekItem.GetAgendaObject();
            return a != null && a.GetAllowFilter(prvekItem.AliasColumn);
        }

        public static bool AllowGroup(this AgendaPrvekItem prvekItem)
        {
            Agenda a = prvekItem.GetAgendaObject();
            return a != null && a.GetAllowGroup(prvekItem.AliasColumn);
        }

        /// <summary>
        /// Členy reportu jsou textové; hodnotu převede GetReportMemberValue.
        /// </summary>
        public static Type ReportMemberDataType(this AgendaPrvekItem prvekItem)
        {
            return typeof(string);
        }

        public static object GetReportMemberValue(this AgendaPrvekItem prvekItem, object value)
        {
            return value == null || value is DBNull ? (object)DBNull.Value : Convert.ToString(value);
        }

        /// <summary>
        /// Text sloupce: uživatelský název, jinak text "AgendaItemPrvek_{agenda}_{alias sloupce}"
        /// ze zdrojů (alias, když text chybí).
        /// </summary>
        public static string GetCaptionColumn(this AgendaPrvekItem prvekItem)
        {
            if (prvekItem.UserColumnDefinition != null && prvekItem.UserColumnCaption != null)
                return prvekItem.UserColumnCaption;
            string caption = ResourceManager.ObjectRM.GetString(string.Format("AgendaItemPrvek_{0}_{1}", ((KodAgenda)prvekItem.Agenda).ToString(), prvekItem.AliasColumn));
            return caption ?? prvekItem.AliasColumn;
        }

        /// <summary>
        /// Sloupec má text sloupce, jiný prvek název své agendy.
        /// </summary>
        public static string GetCaption(this AgendaPrvekItem prvekItem)
        {
            if (prvekItem.IsColumn)
                return prvekItem.GetCaptionColumn();
            Agenda a = prvekItem.GetAgendaObject();
            return a == null ? prvekItem.Alias : a.PresentCaption;
        }

        /// <summary>
        /// "název agendy - text sloupce", u prvku, který není sloupcem, jen název agendy.
        /// </summary>
        public static string GetToolTip(this AgendaPrvekItem prvekItem)
        {
            Agenda a = prvekItem.GetAgendaObject();
            string toolTip = a == null ? string.Empty : a.PresentCaption;
            if (prvekItem.IsColumn)
                toolTip += " - " + prvekItem.GetCaptionColumn();
            return toolTip;
        }

        /// <summary>
        /// Formát sloupce s datem a časem podle agendy; ostatní sloupce formát nemají.
        /// </summary>
        public static DevExpress.Utils.FormatInfo Format(this AgendaPrvekItem prvekItem)
        {
            Agenda a = prvekItem.GetAgendaObject();
            if (a == null || prvekItem.Type != (int)BaseObjects.Enums.EAttrTyp.DATETIME)
                return null;
            return a.GetFormat(prvekItem.AliasColumn);
        }

        public static RepositoryItem ColumnEdit(this AgendaPrvekItem prvekItem)
        {
            Agenda a = prvekItem.GetAgendaObject();
            return a == null ? null : a.GetRepository(prvekItem.AliasColumn);
        }
    }
}
