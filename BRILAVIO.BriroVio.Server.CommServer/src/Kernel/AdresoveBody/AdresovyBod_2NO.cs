using System.Security.Cryptography;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.AdresoveBody;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.AdresoveBody
{
    /// <summary>
    /// Decides how the reader treats a pass: terminal-like lets the user choose arrival or
    /// departure, the other two fix the direction.
    /// </summary>
    public enum ModyDochazky
    {
        /// <summary>
        /// Čtečka pracuje jako terminál - příchod nebo odchod se určuje ručním výběrem. (klávesnice připojena)
        /// </summary>
        Terminal_like,

        /// <summary>
        /// Čtečka je IN - režim příchod (7-68-2,68,69)
        /// </summary>
        Arrival,
        /// <summary>
        /// Čtečka je OUT - režim odchod (7-68-3,68,69)
        /// </summary>
        Departure
    }

    /// <summary>
    /// Access mode of the reader; the numbers in brackets are device command codes named in the
    /// comments.
    /// </summary>
    public enum ModyOtevirani
    {
        /// <summary>
        /// Čtečka pracuje v režimu Temporary Free Access po dobu stanovenou v TFA_Timeout. (2001)
        /// </summary>
        Free,
        /// <summary>
        /// (2001)
        /// </summary>
        Restriction,
        /// <summary>
        /// Režim je nastaven obvyklým způsobem prostřednictvím ovládacího programu.
        /// Karta je po připojení napájení ihned aktivní. (2001-1)
        /// </summary>
        IdentificationCard,
        /// <summary>
        /// Před custom message (0-6-0) musí následovat command OperatorLimit (0-3),nebo
        /// OperatorPIN (0-7),podle typu omezení. (2001-2)
        /// </summary>
        PIN,
        /// <summary>
        /// Použito speciální služby relevantní jen pro ústřednu. V tomto režimu je čtečka aktivní jen na straně IN.
        /// Uživatel k otevření dveří může použít kartu nebo biometrický snímač. (2001-3)
        /// </summary>
        IdentificationCard_Or_FingerPrint,
        /// <summary>
        /// Použito speciální služby relevantní jen pro ústřednu. V tomto režimu je čtečka aktivní jen na straně IN.
        /// Uživatel k otevření dveří musí použít kartu i biometrický snímač. (2001-4)
        /// </summary>
        IdentificationCard_And_FingerPrint,
        /// <summary>
        /// V tomto režimu se čtečka chová stejně jako v režimu Free s tím rozdílem,
        /// že povinně vyžaduje prstovou identifikaci s použitím dříve nahraných prstových šablon.
        /// </summary>
        FingerPrint
    }
}
