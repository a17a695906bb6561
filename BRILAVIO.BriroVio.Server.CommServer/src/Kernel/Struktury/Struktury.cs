using System.Security.Cryptography;
using BRILAVIO.BriroVio.Server.CommServer.Kernel;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury
{
    //7-68
    public enum Smer { Nic, Prichod, Odchod }

    //ztexty
    public enum TypTextu : byte
    {
        /// <summary>
        /// Name of card holder. (název držitele karty)
        /// Name of currently open access point. (název aktuálně otevřeného vstupního prostoru)
        /// Name of reader. (název čtečky)
        /// </summary>
        /// <remarks>K software je odeslán event 67 typu text (součástí je celý text, tedy i titulek). Zde automaticky není odeslán příkaz BZ, ukonči prezentaci nahrávaného textu. Zároveň je odeslán i event 11-2 Detail of event Text.</remarks>
        Text_na_treti_radek = 1,

        /// <remarks> Message stored before event 10-2 Transport to OFF-line mode is sent to software. Zde automaticky není odeslán příkaz BZ, ukonči prezentaci nahrávaného textu.</remarks>
        Text_pro_rezim_Off_Line = 44
    }
}
