/*
 * Holds one record of nine values that are passed to the constructor and exposed through get-only
 * properties. Nothing in the class changes them afterwards.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// Serializable lets the runtime serializer copy the private fields, so renaming or retyping a
    /// field changes the serialized shape.
    /// </summary>
    [Serializable]
    public class MessengerAbRecord : BaseObject
    {
        private Guid idAdresovyBod;
        /// <summary>
        /// The link id, type and address may be null, so callers must check HasValue before reading
        /// Value.
        /// </summary>
        private Guid? idKomunikacniLinka;
        private string nazev;
        private AdresovyBodTyp? typ;
        private int? adresa;
        private bool spolecneDvere;
        private bool snimac1;
        private bool snimac2;
        private bool vvr3;

       
        public Guid IdAdresovyBod { get { return idAdresovyBod; } }
        public Guid? IdKomunikacniLinka { get { return idKomunikacniLinka; } }
        public string Nazev { get { return nazev; } }
        public AdresovyBodTyp? Typ { get { return typ; } }
        public int? Adresa { get { return adresa; } }
        public bool SpolecneDvere { get { return spolecneDvere; } }
        public bool Snimac1 { get { return snimac1; } }
        public bool Snimac2 { get { return snimac2; } }
        public bool Vvr3 { get { return vvr3; } }

        public MessengerAbRecord(Guid idAdresovyBod,
            Guid? idKomunikacniLinka,
            string nazev,
            AdresovyBodTyp? typ,
            int? adresa,
            bool spolecneDvere,
            bool snimac1,
            bool snimac2,
            bool vvr3)
        {
            this.idAdresovyBod = idAdresovyBod;
            this.idKomunikacniLinka = idKomunikacniLinka;
            // No null or empty check is made here, so a null name is stored and returned as given.
            this.nazev = nazev;
            this.typ = typ;
            this.adresa = adresa;
            this.spolecneDvere = spolecneDvere;
            this.snimac1 = snimac1;
            this.snimac2 = snimac2;
            this.vvr3 = vvr3;

            // Called only after all nine fields are assigned, so anything it reads already holds
            // the constructor arguments.
            OnConstructor();
        }
    }
}
