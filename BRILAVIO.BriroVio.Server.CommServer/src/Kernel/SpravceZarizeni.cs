/*
 * Keeps a table of communication links keyed by Guid and makes it match a device manager
 * description. Synchronize sets the remote admin network, disposes and drops links whose Id is
 * gone from the description, creates a link for each new Id by the type of its info object, and
 * then has every listed link sync its own parameters. Disposal and address point lookup walk the
 * same table under the same SyncRoot lock as Synchronize.
 */
using System;
using System.Linq;
using BRILAVIO.BriroVio.Server.CommServer.Api;
using System.Collections;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.KomunikacniLiky.BRILAVIO;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.KomunikacniLiky.BRILAVIO.UdpLinky;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Database;
using BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky;
using BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky.UdpLinky;
using BRILAVIO.BriroVio.Server.CommServer.KomunikacniLinky;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel
{
    internal class SpravceZarizeni : IDisposable
    {
        #region PROMENNE
        /// <summary>
        /// Keys are link Ids (Guid) and values are KomunikacniLinka objects. Every access in this
        /// class is made under linky.SyncRoot.
        /// </summary>
        private Hashtable linky = new Hashtable();
        public readonly Sluzba sluzba;
        #endregion PROMENNE

        #region KONSTRUKTOR
        public SpravceZarizeni(Sluzba sluzba)
        {
            this.sluzba = sluzba;
        }
        #endregion //KONSTRUKTOR

        #region METODY
        public void Synchronize(SpravceZarizeniInfo spravceInfo)
        {
            lock (linky.SyncRoot)
            {
                LocalhostFilterSink.RemoteAdminNet = spravceInfo.RemoteAdminNet;

                //odeber smazane linky
                //toto se musi udelat pred pridanim linky nebo zmenou serioveho cisla
                var uzBuhouciLinky = new System.Collections.Generic.List<Guid>();
                foreach (DictionaryEntry item in linky)
                {
                    Guid id = (Guid)item.Key;
                    // Count of zero means no link in the new description has this Id, so the link
                    // is disposed here and removed after the loop.
                    if (spravceInfo.KomunikacniLinky.Count(l => l.Id == id) == 0)
                    {
                        uzBuhouciLinky.Add(id);
                        ((KomunikacniLinka)item.Value).Dispose();
                    }
                }
                // Removal runs as a second pass because changing a Hashtable while enumerating it
                // throws InvalidOperationException.
                foreach (Guid item in uzBuhouciLinky)
                {
                    linky.Remove(item);
                }

                //aktualizace aktualnich linek
                foreach (KomunikacniLinkaInfo linkaInfo in spravceInfo.KomunikacniLinky)
                {
                    //nejdrive pridej novou linku
                    KomunikacniLinka linka = (KomunikacniLinka)linky[linkaInfo.Id];
                    // The Hashtable indexer returns null for a missing key, so null marks an Id
                    // that has no link yet.
                    if (linka == null)
                    {
                        // An unknown info type throws and ends the pass. Links created earlier in
                        // the same pass stay in the table, and later links are not synchronized.
                        if (linkaInfo is SeriovaLinkaInfo) linka = new SeriovaLinka();
                        else if (linkaInfo is EthernetLinkaInfo) linka = new EthernetLinka();
                        else if (linkaInfo is EthernetConvertorLinkaInfo) linka = new EthernetConvertorLinka();
                        else if (linkaInfo is AperioConvertorLinkaInfo) linka = new AperioConvertorLinka();
                        else throw new NotImplementedException(linkaInfo.ToString());
                        linky.Add(linkaInfo.Id, linka);
                    }
                    //vzdy se synchronizuji vsechny parametry a modifikuji vsechy navazne struktury
                    linka.Synchronize(linkaInfo);
                }
            }
        }

        public void Dispose()
        {
            // This locks SyncRoot, as Synchronize does, so the two calls are serialized against
            // each other by these locks.
            lock (linky.SyncRoot)
                foreach (KomunikacniLinka linka in linky.Values)
                    linka.Dispose();
        }

        /// <summary>
        /// Collects the matching address points from every link into one list. Several Ids can be
        /// passed at once, and the list is empty when nothing matches.
        /// </summary>
        internal System.Collections.Generic.List<AdresovyBod> NajdiAdresovyBod(params Guid[] adresovyBodId)
        {
            var res = new System.Collections.Generic.List<AdresovyBod>();
            lock (linky.SyncRoot)
                foreach (KomunikacniLinka linka in linky.Values)
                    res.AddRange(linka.NajdiAdresovyBod(adresovyBodId));
            return res;
        }
        #endregion //METODY
    }
}
