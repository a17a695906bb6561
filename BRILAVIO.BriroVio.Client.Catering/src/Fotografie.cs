/*
 * Wraps a photo as a byte array with a nullable update time, notifying through PropertyChanged
 * when either is replaced; the parameterless constructor chains to the two-argument one with
 * nulls, so both paths assign the fields directly and then call SetChangedFalse and OnConstructor.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;



namespace BRILAVIO.BriroVio.Client.Catering
{
    /// <summary>
    /// Fotografie
    /// </summary>
    [Serializable]
    public class Fotografie : BaseObject
    {
        #region Fields

        private byte[] foto;
        private DateTime? casAktualizace;

        #endregion Fields

        #region Properies

        public byte[] Foto
        {
            get { return this.foto; }
            set
            {
                // Arrays compare by reference, so editing bytes in place and assigning the same
                // array raises nothing, while a new array counts as a change even when its bytes
                // are equal.
                if (value == this.foto) { return; }
                this.foto = value;
                PropertyChanged("Foto");
            }
        }

        public DateTime? CasAktualizace
        {
            get { return this.casAktualizace; }
            set
            {
                if (value == this.casAktualizace) { return; }
                this.casAktualizace = value;
                PropertyChanged("CasAktualizace");
            }
        }

        #endregion Properies

        #region Constructors

        /// <summary>
        /// Default almost empty constructor.
        /// </summary>
        public Fotografie()
            : this(null, null)
        {
        }

        public Fotografie(byte[] foto, DateTime? casAktualizace)
        {
            this.foto = foto;
            this.casAktualizace = casAktualizace;

            #region User code 8 start
            SetChangedFalse();
            OnConstructor();
            #endregion User code 8 start

        }

        #endregion Constructors
    }
}
