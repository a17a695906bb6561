/*
 * Groups a Jidelnicek with its meals, add-ons and DruhJidla as plain data: unlike the other
 * classes here its setters store values without comparing or calling PropertyChanged, and neither
 * constructor calls SetChangedFalse or OnConstructor.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;



namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// JidelnicekDetail
    /// </summary>
    [Serializable]
    public class JidelnicekDetail : BaseObject
    {
        #region Fields

        private Guid idRecord;
        private List<Jidlo> jidla;
        private List<DoplnekJidla> doplnkyJidla;
        private DruhJidla druhJidla;
        private Jidelnicek parentRec;
        #endregion Fields

        #region Properies

        /// <summary>
        /// Read-only; it is set only through the Guid constructor, and the parameterless one leaves
        /// it at its default.
        /// </summary>
        public Guid IdJidelnicek
        {
            get { return this.idRecord; }
        }

        /// <summary>
        /// Jidla and DoplnkyJidla start null until assigned.
        /// </summary>
        public List<Jidlo> Jidla
        {
            get { return this.jidla; }
            set { this.jidla = value; }
        }

        public List<DoplnekJidla> DoplnkyJidla
        {
            get { return this.doplnkyJidla; }
            set { this.doplnkyJidla = value; }
        }

        public DruhJidla DruhJidla
        {
            get { return this.druhJidla; }
            set { this.druhJidla = value;  }
        }

        /// <summary>
        /// Parent is a plain reference with no check against IdJidelnicek.
        /// </summary>
        public Jidelnicek Parent
        {
            get { return this.parentRec; }
            set { this.parentRec = value; }

        }

        #endregion Properies

        #region Constructors

        public JidelnicekDetail(Guid id) 
        {
            idRecord = id;
        }
        /// <summary>
        /// Default almost empty constructor
        /// </summary>
        public JidelnicekDetail()
        {
        }
        #endregion Constructors

    }
}
