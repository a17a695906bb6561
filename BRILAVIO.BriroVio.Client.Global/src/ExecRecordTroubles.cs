using System;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Potíže při uložení záznamu, které musí uživatel vyřešit; potomci nesou údaje agendy.
    /// </summary>
    [Serializable]
    public class ExecRecordTroubles
    {
        /// <summary>
        /// Alias textu s popisem potíže (klíč zdroje), prázdný řetězec když popis není.
        /// </summary>
        public virtual string GetErrorDetail()
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Výjimka, kterou služba přenáší potíže z kontroly do odpovědi.
    /// </summary>
    [Serializable]
    public class ExecTroublesException : Exception
    {
        private ExecRecordTroubles troubles;

        public ExecTroublesException(ExecRecordTroubles troubles, string message)
            : base(message)
        {
            this.troubles = troubles;
        }

        protected ExecTroublesException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            troubles = (ExecRecordTroubles)info.GetValue("troubles", typeof(ExecRecordTroubles));
        }

        public ExecRecordTroubles Troubles { get { return troubles; } }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("troubles", troubles);
        }
    }
}
