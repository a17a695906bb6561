using System;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// Chybové atributy agendy HwStruktura
    /// </summary>
    [Serializable]
    public class HwStrukturaExecRecordTroubles : ExecRecordTroubles
	{
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="invalidNadstrukturaNazev"></param>
        public HwStrukturaExecRecordTroubles(string invalidNadstrukturaNazev)
        {
            // The only constructor always sets the flag, so every instance reports an invalid
            // parent structure.
            this.invalidNadstrukturaNazev = invalidNadstrukturaNazev;
            isInvalidNadstruktura = true;
        }

        private string invalidNadstrukturaNazev ;
        private bool isInvalidNadstruktura;

        /// <summary>
        /// Neplatna nadstruktura
        /// </summary>
        public string InvalidNadstrukturaNazev {  get { return invalidNadstrukturaNazev; } }

        /// <summary>
        /// Je neplatna nadstruktura
        /// </summary>
        public bool IsInvalidNadstruktura
        {
            get { return isInvalidNadstruktura; }
        }

        /// <summary>
        /// Vrací detail chyby
        /// </summary>
        /// <returns></returns>
        public override string GetErrorDetail()
        {
            if (IsInvalidNadstruktura)
            {
                // A resource key is returned; the parent structure name is carried separately in
                // InvalidNadstrukturaNazev.
                return "Access_AgendaHwStruktura_ExecRecordTroublesSolveEcho";
            }
            return string.Empty;
        }
    }
}
