using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// Rozšíření CommonClient o úpravy kopie záznamu na klientovi.
    /// </summary>
    public static class CommonClientExtension
    {
        /// <summary>
        /// Kopie záznamu bez vlastností, které se nekopírují. Služba žádnou takovou vlastnost
        /// nejmenuje (s kopií jdou všechny prvky i datové balíky agendy), kopie tedy zůstává celá.
        /// </summary>
        public static EditRecord FilterDontCopyProperties(this CommonClient client, EditRecord record)
        {
            return record;
        }
    }
}
