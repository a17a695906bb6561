using System;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// Chybové atributy agendy Identifikator
    /// </summary>
    [Serializable]
    public class IdentifikatorExecRecordTroubles : ExecRecordTroubles
	{
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="invalidInterniCislo"></param>
        public IdentifikatorExecRecordTroubles(string invalidInterniCislo)
        {
            // The only constructor always sets the flag, so every instance reports an invalid
            // internal number.
            this.invalidInterniCislo = invalidInterniCislo;
            isInvalidInterniCislo = true;
        }

        private string invalidInterniCislo ;
        private bool isInvalidInterniCislo;

        /// <summary>
        /// Neplatne interní číslo
        /// </summary>
        public string InvalidInterniCislo {  get { return invalidInterniCislo; } }

        /// <summary>
        /// Je neplatné interní číslo
        /// </summary>
        public bool IsInvalidInterniCislo
        {
            get { return isInvalidInterniCislo; }
        }

        /// <summary>
        /// Vrací detail chyby
        /// </summary>
        /// <returns></returns>
        public override string GetErrorDetail()
        {
            if (IsInvalidInterniCislo)
            {
                // A resource key is returned; the internal number is carried separately in
                // InvalidInterniCislo.
                return "Access_AgendaIdentifikator_ExecRecordTroublesSolveEcho";
            }
            return string.Empty;
        }
    }
}
