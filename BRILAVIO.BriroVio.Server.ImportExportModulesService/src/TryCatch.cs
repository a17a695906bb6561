using System;
using System.Text;

namespace BRILAVIO.BriroVio.Server.ImportExportModulesService
{
    /// <summary>
    /// Text výjimky pro log importu/exportu.
    /// </summary>
    public static class TryCatch
    {
        /// <summary>
        /// Zprávy výjimky a všech jejích vnitřních výjimek, každá na svém řádku.
        /// </summary>
        public static string GetFullMessage(Exception ex)
        {
            StringBuilder sb = new StringBuilder(ex.Message);
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
            {
                sb.AppendLine().Append(inner.Message);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Řazení sloupce načítaného seznamu (Column.SortOrder).
    /// </summary>
    public static class ConstSoucetE
    {
        /// <summary>
        /// Sloupec se neřadí.
        /// </summary>
        public const int Nic = 0;
    }
}
