/*
 * Pairs a PristupPravoObjektInfo with a PristupPravoObjektData in one serializable object. Either
 * part can be replaced through a setter that skips a value equal to the current one and otherwise
 * reports the property by name. The constructor stores its arguments directly, null included,
 * without any report.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region PristupPravoObjekt
    [Serializable]
    public class PristupPravoObjekt : BaseObject
    {
        #region Properties
        private PristupPravoObjektInfo info;

        public PristupPravoObjektInfo Info
        {
            get { return info; }
            set
            {
                if (info == value) return;
                info = value;
                this.PropertyChanged("Info");
            }
        }

        private PristupPravoObjektData data;

        public PristupPravoObjektData Data
        {
            get { return data; }
            set
            {
                if (data == value) return;
                data = value;
                this.PropertyChanged("Data");
            }
        }
        #endregion

        #region Constructor
        public PristupPravoObjekt(PristupPravoObjektInfo info, PristupPravoObjektData data)
        {
            this.info = info;
            this.data = data;

            this.OnConstructor();
        }
        #endregion
    }
    #endregion
}
