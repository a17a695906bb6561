using System;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// Chybové atributy demagenty Demo
    /// </summary>
    [Serializable]
    public class DemoExecRecordTroubles : ExecRecordTroubles
	{ 

        /// <summary>
        /// The error detail depends only on isWrongNumber; wrongNumber is only shown as text
        /// through WrongNumber.
        /// </summary>
        private bool isWrongNumber;
        private int wrongNumber;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="isWrongNumber"></param>
        /// <param name="wrongNumber"></param>
        public DemoExecRecordTroubles(bool isWrongNumber, int wrongNumber)
        {
            this.isWrongNumber = isWrongNumber;
            this.wrongNumber = wrongNumber;
        }

        /// <summary>
        /// Neplatné číslo
        /// </summary>
        public string WrongNumber
        {
            get { return wrongNumber.ToString(); }
        }

        /// <summary>
        /// Vrací detail chyby
        /// </summary>
        /// <returns></returns>
        public override string GetErrorDetail()
        {
            if (isWrongNumber)
            {
                // A resource key is returned, not display text; with the flag unset the detail is
                // an empty string.
                return "Access_AgendaDemo_ExecRecordTroublesWrongNumber";
            }
            return "";
        }
    }
}
