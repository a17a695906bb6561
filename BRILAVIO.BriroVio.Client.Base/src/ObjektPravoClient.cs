/*
 * Declares permission lookups by role, user or record, each as a virtual method that throws
 * NotImplementedException, so a derived class must override every one it expects callers to use.
 */
using System;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;


namespace BRILAVIO.BriroVio.Client.Base
{
    /// <summary>
    /// Empty remoting base. Calls go through a reference across the remoting boundary.
    /// </summary>
    public class ObjektPravoClient : MarshalByRefObject
    {
        public virtual ObjektPravo GetObjektPravo(Role role, PravoObjektType objektPravoType) { throw new NotImplementedException(); }
        public virtual ObjektPravo GetObjektPravo(Uzivatel uzivatel, PravoObjektType objektPravoType) { throw new NotImplementedException(); }
        /// <summary>
        /// Unlike GetObjektPravo, these overloads return a list of ObjektPravoItem values for the
        /// same role or user input.
        /// </summary>
        public virtual List<ObjektPravoItem> GetObjektPravoReal(Role role, PravoObjektType objektPravoType) { throw new NotImplementedException(); }
        public virtual List<ObjektPravoItem> GetObjektPravoReal(Uzivatel uzivatel, PravoObjektType objektPravoType) { throw new NotImplementedException(); }
        /// <summary>
        /// Takes the user as a Guid rather than a Uzivatel, together with the record being
        /// evaluated.
        /// </summary>
        public virtual ObjektPravoResult GetObjektPravoResult(Guid idUzivatel, EditRecord objekt) { throw new NotImplementedException(); }
    }
}
