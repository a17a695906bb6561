/*
 * Holds a record whose integer Stav and holder Drzitel are kept consistent by their setters,
 * together with two numbers, a technology, a type, validity dates and a block flag. Stav 1 goes
 * with a holder and 0 with none. Setting Drzitel while Stav is 0 or 1 moves Stav to match. Setting
 * Stav to anything other than 1 clears Drzitel, and Stav 3 also clears both dates and Blokace.
 * SetByRecord copies another instance through these same setters, so the order of its assignments
 * decides which side effects survive.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Access
{
    #region Identifikator: data class

    /// <summary>
    /// Daty třídy Identifikator
    /// </summary>
    /// <remarks>
    /// 
    /// <para>Každá změna dat vyvolá událost <c>PropertyChanged</c>.</para>
    /// </remarks>
    [Serializable]
    public class Identifikator: EditRecord
    {
        private EditRecord drzitel;
        private string interniCislo;
        private string evidencniCislo;
        private int technologie;
        private int stav;
        private int typ;
        private DateTime? platnostOd;
        private DateTime? platnostDo;
        private bool blokace;

        /// <summary>
        /// Stav atributu
        /// </summary>
        public virtual int Stav
        {
            get { return stav; }
            set {
                // Side effects run only after the new value is stored and announced, so the nested
                // Drzitel setter sees the new Stav. Trace for Stav 1 to 2: Drzitel is cleared, and
                // its setter leaves Stav alone because 2 is neither 0 nor 1. Trace for Stav to 0:
                // Drzitel is cleared, its setter assigns 0 again, and the equality check here
                // stops the recursion.
                if (stav != value)
                {
                    stav = value;
                    this.PropertyChanged("Stav");
                    //nastaveni atributu v zavislosti na stavu identifikatoru
                    if (stav == 3)
                    {
                        // After this, the check below also clears Drzitel, since 3 is not 1.
                        PlatnostOd = PlatnostDo = null;
                        Blokace = false;
                    }
                    if (stav != 1)
                    {
                        Drzitel = null;
                    }
                }
            }
        }

        /// <summary>
        /// Držitel
        /// </summary>
        public virtual EditRecord Drzitel
        {
            get { return drzitel; }
            set
            {
                if (drzitel != value)
                {
                    drzitel = value;
                    this.PropertyChanged("Drzitel");
                    // Only states 0 and 1 follow the holder; every other state keeps its value.
                    // With Stav 0, assigning a holder gives Stav 1. With Stav 1, setting the
                    // holder to null gives Stav 0; that setter clears Drzitel again, which is
                    // already null, so the chain ends.
                    if (Stav == 1 || Stav == 0)
                    {
                        Stav = drzitel == null ? 0 : 1;
                    }
                }
            }
        }

        public void SetByRecord(Identifikator record)
        {
            // A null record throws NullReferenceException on this first read.
            InterniCislo = record.InterniCislo;
            EvidencniCislo = record.EvidencniCislo;
            Technologie = record.Technologie;
            // Stav is copied before the dates, Blokace and Drzitel. If Stav is 3 or not 1 and
            // clears those fields, the record's own values then overwrite them. Copying Drzitel
            // after Stav also lets a copied holder move a Stav of 0 to 1.
            Stav = record.Stav;
            Typ = record.Typ;
            PlatnostOd = record.PlatnostOd;
            PlatnostDo = record.PlatnostDo;
            Blokace = record.Blokace;
            Drzitel = record.Drzitel;
            this.Poznamka = record.Poznamka;
        }
        

        /// <summary>
        /// Text na combu
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns EvidencniCislo, which is null if it was never set. GetDescription uses
            // InterniCislo instead.
            return EvidencniCislo;
        }

        /// <summary>
        /// Konstruktor pro vytvoření záznamu.
        /// </summary>
        /// <param name="id">Unikátní ID záznamu.</param>
        public Identifikator(Guid id) : 
            base(21, id)
        {
            this.OnConstructor();
        }

        /// <summary>
        /// Konstruktor pro načtení záznamu.
        /// </summary>
        /// <param name="id">Unikátní ID záznamu.</param>
        /// <param name="casZmeny">Datum nejnovější verze.</param>
        /// <param name="idZmenil">Poslední zprácovatel.</param>
        /// <param name="zmenil">Jméno posledního zpracovatele.</param>
        /// <param name="history">Je platný pouze pro historickou verzi záznamu.</param>
        public Identifikator(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history) : 
            base(21, id, casZmeny, idZmenil, zmenil, history)
        {
            this.OnConstructor();
        }

        #region Gettery a Settery

        /// <summary>
        /// Držitel interní číslo
        /// </summary>
        public virtual string InterniCislo
        {
            get { return interniCislo; }
            set
            {
                if (interniCislo != value)
                {
                    interniCislo = value;
                    this.PropertyChanged("InterniCislo");
                }
            }
        }

        /// <summary>
        /// Držitel evidenční číslo
        /// </summary>
        public virtual string EvidencniCislo
        {
            get { return evidencniCislo; }
            set
            {
                if (evidencniCislo != value)
                {
                    evidencniCislo = value;
                    this.PropertyChanged("EvidencniCislo");
                }
            }
        }

        /// <summary>
        /// Technologie
        /// </summary>
        public virtual int Technologie
        {
            get { return technologie; }
            set
            {
                if (technologie != value)
                {
                    technologie = value;
                    this.PropertyChanged("Technologie");
                }
            }
        }

        /// <summary>
        /// Typ čipu
        /// </summary>
        public virtual int Typ
        {
            get { return typ; }
            set
            {
                if (typ != value)
                {
                    typ = value;
                    this.PropertyChanged("Typ");
                }
            }
        }

        /// <summary>
        /// Platnost od (datum)
        /// </summary>
        public virtual DateTime? PlatnostOd
        {
            get { return platnostOd; }
            set
            {
                if (platnostOd != value)
                {
                    platnostOd = value;
                    this.PropertyChanged("PlatnostOd");
                }
            }
        }

        /// <summary>
        /// Platnost do (datum)
        /// </summary>
        public virtual DateTime? PlatnostDo
        {
            get { return platnostDo; }
            set
            {
                if (platnostDo != value)
                {
                    platnostDo = value;
                    this.PropertyChanged("PlatnostDo");
                }
            }
        }

        /// <summary>
        /// Blokace
        /// </summary>
        public virtual bool Blokace
        {
            get { return blokace; }
            set
            {
                if (blokace != value)
                {
                    blokace = value;
                    this.PropertyChanged("Blokace");
                }
            }
        }

        /// <summary>
        /// Vrací stringovou reprezentaci objektu
        /// </summary>
        /// <returns></returns>
        public override string GetDescription()
        {
            // InterniCislo is the text handed to SpecialDescription, whose result is returned.
            string result = string.Format("{0}", InterniCislo);
            return SpecialDescription(result);
        }
        #endregion
    }
    #endregion
}
