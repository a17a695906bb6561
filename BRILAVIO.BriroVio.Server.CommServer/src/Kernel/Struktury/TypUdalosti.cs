using System.Security.Cryptography;
using BRILAVIO.BriroVio.Server.CommServer.Kernel;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury
{
    //7-35
    public enum TypUdalosti : byte
    {
        /// <summary>
        /// Jednotka se právě připojila k AB. Nastává, jestli se jednotka připojila na straně HB i VB.
        /// Pokud se jednotka připojila jen na jedné straně, pro druhou strany je odeslán event 12-1.
        /// </summary>
        Odkryti_uzlu = 35,

        /// <summary>
        /// Je zajištěna napájecí (pohotovostní) baterie. Nastává, jestli na straně HB i VB.
        /// Pokud zajištěna na jedné straně, pro druhou strany je odeslán event 12-2.
        /// </summary>
        Zapnuti_uzlu = 36,

        /// <summary>
        /// Je aktivována nouzová funkce. Pokles napájecího napětí ve Felio systému. Nastává, jestli na straně HB i VB.
        /// Pokud aktivováno na jedné straně, pro druhou strany je odeslán event 12-4.
        /// </summary>
        Pokles_napajeciho_napeti = 42,

        /// <summary>
        /// Průchod je (za omezených podmínek) povolen. Vysvětlení významů bitů B3, B2, B1, B0:
        /// B3= 1: Rosa XT (čtečka bez klávesnice), 0: Rosa X (čtečka s klávesnicí)
        /// B2 = 1: přímé otevírání vstupu v IN, 0: založit žádost v IN, (nemůže být 0 při dávce 68)
        /// B1,B0: 0: Free Access Temporary - průchod trvale povolen po dobu nastavenou vTFA_Timeout,
        /// 1: vstupní strana IN, kde je čtečka umístěna,
        /// 2: vstupní strana OUT, kde čtečka není,
        /// 3: oběma stranami najednou.
        /// </summary>
        Pruchod = 67,

        /// <summary>
        /// V systému není vydaná karta. V tomto případě je rovněž odeslán event 11-18
        /// (číslo karty) a 11-6 (jméno posledního držitele karty).
        /// veškeré informace se musí ukládat pro další použití v případných dalších událostech – jméno
        /// posledního držitele karty, název karty atd. Při každé nekompatibilní kartě přijde tato URC událost
        /// i když je zařízení off-line – komunikace se Z-5000 neprobíhá, není vyžadována žádná akce ze strany
        /// zařízení na PC.
        /// </summary>
        Neplatna_karta = 73,

        /// <summary>
        /// The values are not in numeric order; the device sends codes, so the numbers must match
        /// the protocol and must not be renumbered.
        /// </summary>
        Sejmuti_nezname_karty = 69,

        /// <summary>
        /// Vstup je aktuálně omezen časovým plánem.
        /// Přístup je omezen.
        /// </summary>
        Vstup_omezen = 70,

        /// <summary>
        /// Diagnostic events from the device share this byte range with the other device events.
        /// </summary>
        Diagnosticka_udalost = 109,

        //navazujici eventy
        KomunikaceSeZarizenim_Ztracena = 1,
        /// <summary>
        /// Paired with the Ztracena value and raised when the link to the device comes back.
        /// </summary>
        KomunikaceSeZarizenim_Obnovena = 2,
        /// <summary>
        /// Update results come in partial and full pairs, each with an error value and an OK value.
        /// </summary>
        CastecnaAktualizace_Chyba = 3,
        PlnaAktualizace_Chyba = 4,
        CastecnaAktualizace_OK = 5,
        PlnaAktualizace_OK = 6,
        /// <summary>
        /// Reports the link to the central server, not to a device.
        /// </summary>
        KomunikaceSAplikacnimServerem_Ztracena = 7,
        KomunikaceSAplikacnimServerem_Obnovena = 8,
    }
}
