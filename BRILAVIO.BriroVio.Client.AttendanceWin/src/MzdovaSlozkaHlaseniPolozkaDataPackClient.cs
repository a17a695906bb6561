/*
 * Serializable subclass of EmbeddedDataPackClient that supplies a fixed alias string through its
 * GetPrvekAlias override.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    [Serializable]
    public class MzdovaSlozkaHlaseniPolozkaDataPackClient : EmbeddedDataPackClient
    {
        /// <summary>
        /// Returns the same literal on every call.
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "DpMzdovaSlozkaHlaseniPolozka";
        }
    }
}
