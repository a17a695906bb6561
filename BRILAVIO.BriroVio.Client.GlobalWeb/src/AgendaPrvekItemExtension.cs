using System;
using System.Text;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Rozšíření AgendaPrvekItem (pro serverů) o funkce z AgendaPrvekItemu na klientovi K dané instanci se najde objeket agendy a z něj se vezme danou vlastnost.
    /// </summary>
    public static class AgendaPrvekItemExtension
    {
        /// <summary>
        /// Agenda GetAgendaObject(this AgendaPrvekItem prvekItem)
        /// </summary>
        /// <param name="prvekItem"></param>
        /// <returns></returns>
        public static Agenda GetAgendaObject(this AgendaPrvekItem prvekItem)
        {
            // Looks up the registry by the item's Agenda code. The lookup can give null for an
            // unregistered code, as AllowSort checks.
            return WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)prvekItem.Agenda);
        }
        /// <summary>
        /// DevExpress.Data.ColumnSortOrder GetSortOrder(this AgendaPrvekItem prvekItem)
        /// </summary>
        /// <param name="prvekItem"></param>
        /// <returns></returns>
        public static DevExpress.Data.ColumnSortOrder GetSortOrder(this AgendaPrvekItem prvekItem)
        {
            // The stored integer is cast straight to ColumnSortOrder, so stored numbers must match
            // that enum's values. SetSortOrder does the reverse cast.
            return (DevExpress.Data.ColumnSortOrder)prvekItem.SortOrder;
        }
        /// <summary>
        /// void SetSortOrder(this AgendaPrvekItem prvekItem, DevExpress.Data.ColumnSortOrder sortOrder)
        /// </summary>
        /// <param name="prvekItem"></param>
        /// <param name="sortOrder"></param>
        public static void SetSortOrder(this AgendaPrvekItem prvekItem, DevExpress.Data.ColumnSortOrder sortOrder)
        {
            prvekItem.SortOrder = (int)sortOrder;
        }
        /// <summary>
        /// bool AllowSort(this AgendaPrvekItem prvekItem)
        /// </summary>
        /// <param name="prvekItem"></param>
        /// <returns></returns>
        public static bool AllowSort(this AgendaPrvekItem prvekItem)
        {
            // An item whose registry is not registered allows no sorting. The same applies to
            // filtering and grouping.
            Agenda a = WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)prvekItem.Agenda);
            if (a == null)
            {
                return false;
            }
            return a.GetAllowSort(prvekItem.AliasColumn);
        }

        /// <summary>
        /// bool AllowFilter(this AgendaPrvekItem prvekItem)
        /// </summary>
        /// <param name="prvekItem"></param>
        /// <returns></returns>
        public static bool AllowFilter(this AgendaPrvekItem prvekItem)
        {
            Agenda a = WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)prvekItem.Agenda);
            if (a == null)
            {
                return false;
            }
            return a.GetAllowFilter(prvekItem.AliasColumn);
        }
  
        /// <summary>
        /// bool AllowGroup(this AgendaPrvekItem prvekItem)
        /// </summary>
        /// <param name="prvekItem"></param>
        /// <returns></returns>
        public static bool AllowGroup(this AgendaPrvekItem prvekItem)
        {
            Agenda a = WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)prvekItem.Agenda);
            if (a == null)
            {
                return false;
            }
            return a.GetAllowGroup(prvekItem.AliasColumn);
        }

        /// <summary>
        ///  Type ReportMemberDataType(this AgendaPrvekItem prvekItem)
        /// </summary>
        /// <param name="prvekItem"></param>
        /// <returns></returns>
        public static Type ReportMemberDataType(this AgendaPrvekItem prvekItem)
        {
            // Report members are always typed as string.
            return typeof(string);
        }
        /// <summary>
        /// Získá hodnotu pro člena reportu.
        /// </summary>
        /// <param name="prvekItem"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static object GetReportMemberValue(this AgendaPrvekItem prvekItem, object value)
        {
            // The value is returned unchanged.
            object oValue = value;
            return oValue;
        }
        /// <summary>
        /// string GetCaption(this AgendaPrvekItem prvekItem)
        /// </summary>
        /// <param name="prvekItem"></param>
        /// <returns></returns>
        public static string GetCaption(this AgendaPrvekItem prvekItem)
        {
            string captionAlias = null;
            // Items that are not columns show the registry caption. Columns use the user column
            // caption when a user definition exists, else the resource string for their caption
            // alias, or the column's own name where no text stands (as the Windows list shows it).
            if (prvekItem.IsColumn)
            {
                captionAlias = prvekItem.GetCaptionColumn();
            }
            else
            {
                Agenda agenda = prvekItem.GetAgendaObject();
                return agenda == null ? null : agenda.PresentCaption;
            }
            if (prvekItem.UserColumnDefinition != null)
            {
                return prvekItem.UserColumnCaption;
            }
            return WebResourceManager.GetString(captionAlias) ?? prvekItem.AliasColumn;
        }
        /// <summary>
        /// string GetToolTip(this AgendaPrvekItem prvekItem)
        /// </summary>
        /// <param name="prvekItem"></param>
        /// <returns></returns>
        public static string GetToolTip(this AgendaPrvekItem prvekItem)
        {
            // For a column this gives "registry caption - column caption". Otherwise it is the
            // registry caption alone.
            Agenda agenda = prvekItem.GetAgendaObject();
            string toolTip = agenda == null ? null : agenda.PresentCaption;
            if (prvekItem.IsColumn)
            {
                toolTip += " - " + WebResourceManager.GetString(prvekItem.GetCaptionColumn());
            }
            return toolTip;
        }
        /// <summary>
        /// Klíč textu sloupce: AgendaItemPrvek_{agenda}_{alias sloupce}.
        /// </summary>
        public static string GetCaptionColumn(this AgendaPrvekItem prvekItem)
        {
            return string.Format("AgendaItemPrvek_{0}_{1}", ((KodAgenda)prvekItem.Agenda).ToString(), prvekItem.AliasColumn);
        }
    }
}
