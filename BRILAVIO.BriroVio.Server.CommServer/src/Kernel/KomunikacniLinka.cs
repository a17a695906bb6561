using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Server.CommServer.Api;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.AdresoveBody;
using BRILAVIO.BriroVio.Server.CommServer.KomunikacniLinky;
using System.Collections;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel
{
    /// <summary>
    /// Reprezentuje jednu fyzickou komunikační linku.
    /// </summary>
    abstract class KomunikacniLinka:IDisposable
    {
        /// <summary>
        /// Id linky.
        /// </summary>
        public Guid Id
        {
            get { return id; }
        }
        Guid id;

        /// <summary>
        /// Připojení na serveru. Pro přístup k instanci třídy DataProSpravce.
        /// </summary>
        public IDataProSpravce ServerConnector
        {
            get { return serverConnector; }
        }
        private IDataProSpravce serverConnector;

        /// <summary>
        /// Info o lince.
        /// </summary>
        public KomunikacniLinkaInfo Info
        {
            get { return info; }
        }
        private KomunikacniLinkaInfo info;

        /// <summary>
        /// Adresové body na lince. Klíčem je Id.
        /// </summary>
        private Hashtable adresoveBody = new Hashtable();

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public KomunikacniLinka()
        {
            this.serverConnector = (IDataProSpravce)Activator.GetObject(typeof(IDataProSpravce), OvladaniSpravce.DataProSpravceRemUrl);
        }
        
        /// <summary>
        /// Synchronizuje obsah kolekce adresových bodů s parametrem.
        /// </summary>
        /// <param name="linkaInfo"></param>
        public virtual void Synchronize(KomunikacniLinkaInfo linkaInfo)
        {
            // The whole synchronisation runs under the same lock as every reader of adresoveBody,
            // so readers never see the collection half-updated. Info and Id are replaced inside
            // that lock as well.
            lock (adresoveBody.SyncRoot)
            {
                this.info = linkaInfo;
                this.id = linkaInfo.Id;

                //Zjistí neaktivní adrrovoé body a ty odebere
                List<Guid> guidDeleted = new List<Guid>();
                // Missing ids are collected first and removed afterwards, because removing from a
                // Hashtable while enumerating it makes the enumerator throw.
                foreach (DictionaryEntry de in adresoveBody)
                {
                    Guid abGuid = (Guid)de.Key;
                    // An address point whose id is no longer in linkaInfo is dropped. Points that
                    // are still listed keep their existing object and its state.
                    if (linkaInfo.AdresoveBody.Count(delegate(AdresovyBodInfo b) { return b.Id == abGuid; }) == 0)
                    {
                        //Adr.Bod již není v seznamu, znamená to že byl deaktivován nebo smazán
                        //označí ho ke smazání
                        guidDeleted.Add(abGuid);
                    }
                }
                //...a poté je ze seznamu odebere
                foreach (Guid g in guidDeleted)
                {
                    adresoveBody.Remove(g);
                }
                
                //Pro všechny adresové body..
                foreach (AdresovyBodInfo abInfo in linkaInfo.AdresoveBody)
                {
                    //Zjistí, zda adresový bod má v této lince svůj protějšek
                    AdresovyBod ab = (AdresovyBod)adresoveBody[abInfo.Id];
                    // A point is created only the first time its id appears. After that the same
                    // instance is reused and only resynchronised.
                    if (ab == null)
                    {
                        //Pokud je typ adresového bodu Aperio
                        if(abInfo.TypAdresovehoBodu == TypAdresovehoBodu.Aperio)
                            ab = new BRILAVIO.BriroVio.Server.CommServer.AdresoveBody.AperioAdresovyBod((AperioConvertorLinka)this);
                        else
                            //Jinak je to elektonický adresový bod
                            ab = new BRILAVIOAdresovyBod((BRILAVIOKomunikacniLinka)this);
                        //a přidá ho do této lince
                        adresoveBody.Add(abInfo.Id, ab);
                    }
                    // Runs for both new and existing points, so every point always receives the
                    // current settings from linkaInfo.
                    ab.Synchonize(abInfo);

                }
            }
        }

        /// <summary>
        /// Vrátí seznam všech adresových bodů na lince v daném typu.
        /// </summary>
        /// <typeparam name="TAdresovyBod"></typeparam>
        /// <returns></returns>
        public List<TAdresovyBod> DejVsechnyBodyNaLince<TAdresovyBod>()
        {
            // The list is a snapshot built under the lock. Callers can iterate it without holding
            // the lock while Synchronize changes the collection.
            List<TAdresovyBod> l = new List<TAdresovyBod>();
            lock (adresoveBody.SyncRoot)
            {
                foreach (AdresovyBod ab in adresoveBody.Values)
                {
                    // The cast through object lets any TAdresovyBod be requested. A point that is
                    // not of that type throws InvalidCastException here.
                    l.Add((TAdresovyBod)(object)ab);
                }
            }

            return l;
        }

        /// <summary>
        /// Vrátí adresový bod podle adresy.
        /// </summary>
        /// <typeparam name="TAdresovyBod"></typeparam>
        /// <param name="hwAddress"></param>
        /// <returns></returns>
        public TAdresovyBod DejBodSAdresou<TAdresovyBod>(byte hwAddress)
        {
            lock (adresoveBody.SyncRoot)
            {
                foreach (AdresovyBod ab in adresoveBody.Values)
                {
                    // A point with no hardware address never matches. The first match found in
                    // hashtable order is returned.
                    if (ab.Info.Parametry_HWAdresa == hwAddress && ab.Info.Parametry_HWAdresa.HasValue)
                        return (TAdresovyBod)(object)ab;
                }
            }

            // With no match, the result is null for reference types.
            return default(TAdresovyBod);
        }

        /// <summary>
        /// Vrací objekt případného mastera.
        /// </summary>
        /// <param name="hwAdresa">Adresa osoby nebo mastera pro který se hledá master.</param>
        /// <returns>Objekt mastera, je-li to master ve správné adrese a je-li opravdu aktivní. V opačném
        /// případě je vrácen null.</returns>
        public AdresovyBod GetMaster(int hwAdresa)
        {
            // Clears the low four bits to get the first address of the 16-address group. For
            // example, 0x27 gives 0x20.
            byte hwAdresaMastera = (byte)((hwAdresa / 16) * 16);
            AdresovyBod master = this.DejBodSAdresou<AdresovyBod>(hwAdresaMastera);
            // An inactive master is treated as having no master.
            if (master != null && master.Info.Aktivni)
                return master;

            return null;
        }

        /// <summary>
        /// Vrací seznam existujících (aktivních) adresových bodů v jednom adresním okruhu (nejsou uvažováni mastři)
        /// </summary>
        /// <param name="hwAdresa">Adresa v daném adresním okruhu</param>
        /// <returns>Seznam adresových bodů</returns>
        public IEnumerable<BRILAVIOAdresovyBod> GetAddressPointSlaveList(int hwAdresa)
        {
            // The group covers 16 addresses. For example, hwAdresa 0x35 gives the range 0x30 to
            // 0x3F, with endAdresa 0x40 being exclusive.
            int startAdresa=(hwAdresa/16)*16;
            int endAdresa=startAdresa+16;

            // This is an iterator, so the lock is taken when enumeration starts, not at the call.
            // It is held until enumeration finishes or the enumerator is disposed.
            lock (adresoveBody.SyncRoot)
            {
                foreach (BRILAVIOAdresovyBod bod in adresoveBody.Values)
                {
                    //je to slave bod?
                    if (bod.Info.TypAdresovehoBodu == TypAdresovehoBodu.Ext8 ||
                        bod.Info.TypAdresovehoBodu == TypAdresovehoBodu.Server36 ||
                        bod.Info.TypAdresovehoBodu == TypAdresovehoBodu.Ext16 ||
                        bod.Info.TypAdresovehoBodu == TypAdresovehoBodu.Mod4 ||
                        bod.Info.TypAdresovehoBodu == TypAdresovehoBodu.Ext32 ||
                        bod.Info.TypAdresovehoBodu == TypAdresovehoBodu.Mod8 ||
                        bod.Info.TypAdresovehoBodu == TypAdresovehoBodu.ClusterDDMS ||
                        bod.Info.TypAdresovehoBodu == TypAdresovehoBodu.ClusterDDMS32)
                    {

                        //je to ještě aktivní adresní bod?
                        if (bod.Info.Aktivni && 
                            bod.Info.Parametry_HWAdresa.HasValue &&
                            bod.Info.Parametry_HWAdresa.Value >=startAdresa &&
                            bod.Info.Parametry_HWAdresa.Value<endAdresa)
                        {
                            // The lock stays held across each yield. Callers should not do lengthy
                            // work or wait on another thread that needs this lock while iterating.
                            yield return bod;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Určuje, jestli je v adresním okruhu se zadanou adresou přítomen snímač otisků.
        /// </summary>
        /// <param name="hwAddresa">Zadaná adresa.</param>
        /// <returns>True, je-li v adresním okruhu přítomen aspoň jeden snímač otisků.</returns>
        internal bool JePritomenSnimacOtisku(int hwAddresa)
        {
            // An early return disposes the iterator, which releases the collection lock.
            foreach (AdresovyBod ab in GetAddressPointSlaveList(hwAddresa))
            {
                // Checks both readers of each slave point, at indexes 0 and 1.
                if (ab.Info.Snimac[0].FingerPrint || ab.Info.Snimac[1].FingerPrint)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Určuje, jestli jsou v adresním okruhu se zadanou adresou přítomen
        /// změny podmíněných karet.
        /// </summary>
        /// <param name="hwAddresa">Zadaná adresa.</param>
        /// <returns>True, je-li v adresním okruhu přítomena aspoň jedna z těchto změn.</returns>
        internal bool JsouPodmineneKarty(int hwAddresa)
        {
            // Uses the same 16-address group and the same slave filter as JePritomenSnimacOtisku.
            foreach (AdresovyBod ab in GetAddressPointSlaveList(hwAddresa))
            {
                if (ab.Info.Snimac[0].PodmineneKarty || ab.Info.Snimac[1].PodmineneKarty)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Určuje, jestli v adresním okruhu se zadanou adresou přítomen
        /// nějaký snímač načítající jména.
        /// </summary>
        /// <param name="hwAddresa">Zadaná adresa.</param>
        /// <returns>True, je-li v adresním okruhu přítomena aspoň jedna z těchto změn.</returns>
        internal bool JsouNahravanaJmena(int hwAddresa)
        {
            // One slave point that loads names is enough to return true for the whole group.
            foreach (AdresovyBod ab in GetAddressPointSlaveList(hwAddresa))
            {
                if (ab.Info.Parametry_NahravatJmena)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Najde adresové body podle id.
        /// </summary>
        /// <param name="adresovyBodId"></param>
        /// <returns></returns>
        internal List<AdresovyBod> NajdiAdresovyBod(params Guid[] adresovyBodId)
        {
            // Ids that are not found are skipped silently. The result can therefore be shorter
            // than the input, or empty.
            List<AdresovyBod> l = new List<AdresovyBod>();
            lock (adresoveBody.SyncRoot)
            {
                foreach (Guid g in adresovyBodId)
                {
                    AdresovyBod ab = (AdresovyBod)(adresoveBody[g]);
                    if (ab != null)
                        l.Add(ab);
                }
            }
            return l;
        }

        /// <summary>
        /// Zjistí, zda daný adresní bod je s adresou 0x00, 0x10, 0x20... tedy s nejnižší adresou v
        /// dané lince.
        /// </summary>
        /// <param name="adresovyBod"></param>
        /// <returns></returns>
        internal bool JePrvniNaLince(AdresovyBod adresovyBod)
        {
            // Returns true when no point on the whole line has a lower hardware address than the
            // given one.
            lock (adresoveBody.SyncRoot)
            {
                foreach (AdresovyBod ab in adresoveBody.Values)
                {
                    if (ab.Info.Parametry_HWAdresa < adresovyBod.Info.Parametry_HWAdresa)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The base class has nothing to release. Derived lines override this method to stop their
        /// own resources.
        /// </summary>
        public virtual void Dispose()
        { }
    }
}
