using System;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// Třída dědicí od ExecRecordTroubles, umožňuje vyřešit problémy při odkládání záznamu pro objednací místo
    /// </summary>
    [Serializable]
    public class ObjednaciMistoExecRecordTroubles : ExecRecordTroubles
    {
        /// <summary>
        /// This keeps the ordering point whose save ran into trouble, so the problem can be
        /// reported or resolved.
        /// </summary>
        private ObjednaciMisto objednaciMisto;

        /// <summary>
        /// Vytvoří nový objekt
        /// </summary>
        /// <param name="objednaciMisto"></param>
        public ObjednaciMistoExecRecordTroubles(ObjednaciMisto objednaciMisto)
        {
            this.objednaciMisto = objednaciMisto;
        }
        /// <summary>
        /// Objednací misto
        /// </summary>
        public ObjednaciMisto ObjednaciMisto
        {
            get
            {
                return objednaciMisto;
            }
        }
        /// <summary>
        /// Vrací textový detail chyby
        /// </summary>
        /// <returns></returns>
        public override string GetErrorDetail()
        {
            // The result is a text alias rather than the message itself, and it is an empty string
            // when no ordering point is set.
            string aliasTextu = string.Empty;
            if (this.ObjednaciMisto != null)
                aliasTextu = "Catering_AgendaObjednaciMisto_ExecRecordTroublesSolveEcho";
            return aliasTextu;
        }
    }
}
