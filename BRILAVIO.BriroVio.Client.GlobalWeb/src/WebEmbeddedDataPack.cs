using BRILAVIO.BriroVio.Client.BaseObjects;
using System;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Web variant of the embedded data pack. It has its own alias, and LoadData yields no data.
    /// </summary>
    [Serializable]
    public class WebEmbeddedDataPack : EmbeddedDataPack
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public WebEmbeddedDataPack()
        {
        }

        #endregion

        #region Overriden

        /// <summary>
        /// Vraci klicovou hodnotu prvku. Pokud je specialni vrati null.
        /// </summary>
        protected override string GetPrvekAlias()
        {
            return "WebEmbeddedDataPack";
        }

        /// <summary>
        /// Načte data
        /// </summary>
        protected override object LoadData(Guid idUser)
        {
            return null;
        }

        #endregion
    }
}
