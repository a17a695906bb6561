/*
 * Holds the three captured samples A, B and C of one finger's print, each with its own integer
 * quality, and picks the best sample on demand. The finger is fixed at construction. Each sample
 * and quality setter ignores an unchanged value and otherwise stores it and calls PropertyChanged
 * with the property's name. BestQualityMark looks only at the three quality fields to choose which
 * stored array to return, so a sample and its quality need to be updated together.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]
    public class FingerMarkItem : BaseObject
    {
        #region Private members

        private FingerType fingerType;
        private byte[] markA;
        private byte[] markB;
        private byte[] markC;
        private int qualityA;
        private int qualityB;
        private int qualityC;

        #endregion

        #region Properties
        /// <summary>
        /// Prst typu otisku
        /// </summary>
        public FingerType FingerType
        {
            get { return fingerType; }
        }

        /// <summary>
        /// Data otisku A
        /// </summary>
        public byte[] MarkA
        {
            get { return markA; }
            set
            {
                // Arrays do not overload ==, so this compares references: assigning a different
                // array with identical bytes still counts as a change and raises the notification.
                if (markA == value) return;
                markA = value;
                PropertyChanged("MarkA");
            }
        }

        /// <summary>
        /// Data otisku B
        /// </summary>
        public byte[] MarkB
        {
            get { return markB; }
            set
            {
                if (markB == value) return;
                markB = value;
                PropertyChanged("MarkB");
            }
        }

        /// <summary>
        /// Data otisku C
        /// </summary>
        public byte[] MarkC
        {
            get { return markC; }
            set
            {
                if (markC == value) return;
                markC = value;
                PropertyChanged("MarkC");
            }
        }

        /// <summary>
        /// Velikost otisku [byte]A
        /// </summary>
        public int QualityA
        {
            get { return qualityA; }
            set
            {
                if (qualityA == value) return;
                qualityA = value;
                PropertyChanged("QualityA");
            }
        }

        /// <summary>
        /// Velikost otisku [byte]B
        /// </summary>
        public int QualityB
        {
            get { return qualityB; }
            set
            {
                if (qualityB == value) return;
                qualityB = value;
                PropertyChanged("QualityB");
            }
        }

        /// <summary>
        /// Velikost otisku [byte]C
        /// </summary>
        public int QualityC
        {
            get { return qualityC; }
            set
            {
                if (qualityC == value) return;
                qualityC = value;
                PropertyChanged("QualityC");
            }
        }

        /// <summary>
        /// Data nejlepšího otisku (z MarkX)
        /// </summary>
        public byte[] BestQualityMark
        {
            get
            {
                // Ties go to the earlier letter, so A beats B and C on equal quality and B beats
                // C. For example, A=70, B=70, C=60 returns markA; A=50, B=80, C=80 returns markB;
                // A=50, B=60, C=90 returns markC. The chosen array is null if that sample was
                // never set.
                if (qualityA >= qualityB)
                {
                    if (qualityA >= qualityC)
                        return markA;
                    else
                        return markC;
                }
                else
                {
                    if (qualityB >= qualityC)
                        return markB;
                    else
                        return markC;
                }
            }
        }
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="fingerType"></param>
        public FingerMarkItem(FingerType fingerType)
        {
            // FingerType has no setter, so this is the only place the finger is assigned.
            this.fingerType = fingerType;
            OnConstructor();
        }
    }
}
