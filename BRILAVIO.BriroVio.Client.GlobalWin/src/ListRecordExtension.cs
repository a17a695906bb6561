/*
 * Finds a ListRecord's agenda from its agenda id through the object register, then lets that
 * agenda supply the record's edit record, its description or a fallback image index.
 */
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public static class ListRecordExtension
    {
        /// <summary>
        /// vrací objekt Agendy, ke kterému patří specifikovaný ListRecord
        /// </summary>
        /// <param name="listRecord"></param>
        /// <returns>Agenda</returns>
        public static Agenda Agenda(this ListRecord listRecord)
        {
            // The integer agenda id is cast to KodAgenda without checking that it is a defined
            // value.
            return ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda((KodAgenda)listRecord.IdAgenda);
        }
        public static EditRecord EditRecord(this ListRecord listRecord)
        {
            return Agenda(listRecord).GetEditRecordFromListRecord(listRecord);
        }

        public static string GetDescription(this ListRecord listRecord)
        {
            // A null or empty description is built once by the agenda and stored back on the
            // record, so later calls reuse it; an empty result is rebuilt on every call.
            if (string.IsNullOrEmpty(listRecord.DescriptionBase))
                listRecord.DescriptionBase = Agenda(listRecord).GetRecordDescriptionFromListRecord(listRecord);
            return listRecord.DescriptionBase;
        }
        public static int GetImageIndex(this ListRecord listRecord)
        {
            // A record with no image index of its own uses its agenda's index.
            if (listRecord.ImageIndex == null)
                return Agenda(listRecord).ImageIndex;
            return listRecord.ImageIndex.Value;
        }
    }
}
