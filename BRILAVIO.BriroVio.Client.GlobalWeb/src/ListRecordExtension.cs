/*
 * Extension methods that resolve a list record's agenda through the module register by IdAgenda
 * and ask it for the full edit record, the description and the icon.
 */
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    public static class ListRecordExtension
    {
        public static Agenda Agenda(this ListRecord listRecord)
        {
            return WebModuleRegister.ObjectRegister.GetAgenda((KodAgenda)listRecord.IdAgenda);
        }
        public static EditRecord EditRecord(this ListRecord listRecord)
        {
            EditRecord er = Agenda(listRecord).GetEditRecordFromListRecord(listRecord);
            return er;
        }
        public static string GetDescription(this ListRecord listRecord)
        {
            // The description is computed once and cached in DescriptionBase; an empty string also
            // triggers a recompute.
            if (string.IsNullOrEmpty(listRecord.DescriptionBase))
            {
                listRecord.DescriptionBase = Agenda(listRecord).GetRecordDescriptionFromListRecord(listRecord);
            }
            return listRecord.DescriptionBase;
        }
        public static int GetImageIndex(this ListRecord listRecord)
        {
            // A null ImageIndex falls back to the agenda's default icon.
            if (listRecord.ImageIndex == null)
            {
                return Agenda(listRecord).ImageIndex;
            }
            return listRecord.ImageIndex.Value;
        }
    }
}
