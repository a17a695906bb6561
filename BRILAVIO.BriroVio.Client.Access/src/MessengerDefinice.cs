/*
 * Holds one Messenger definition on the client: a required global part plus item lists for events,
 * input logic links, objects, zones, hardware, address points and device managers, each read from
 * the server through MessengerClient the first time its property is read. Every change that an
 * item or the global part reports is raised again from this object as one ChangedData event, with
 * the name prefixed by its area (such as "Zona.Pocet"), and is recorded in LastChanges and
 * TotalChanges. From these lists and Global the object builds one pipe-delimited summary string
 * per area and caches it. A cached summary is rebuilt only after RefreshChanges has cleared it, so
 * an edit shows in a summary once RefreshChanges runs and the summary is read again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Access.Events;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Access
{
    /// <summary>
    /// datová třída objektu - definice v Messengeru
    /// </summary>
    [Serializable]
    public class MessengerDefinice : BaseObject
    {
        /// <summary>
        /// událost jménem MessengeDefinicePropertyChangedEventHandler, na kterou se lze navěsit pro zjištění přidání/ubrání/změny vlastnosti v datové třídě
        /// </summary>
        [field: NonSerialized]
        public event MessengeDefinicePropertyChangedEventHandler ChangedData;

        /// <summary>
        /// ID objektu - definice
        /// </summary>
        Guid idMessenger;

        /// <summary>
        /// definice globálních nastavení v Messengeru
        /// </summary>
        MessengerDefiniceGlobal global;

        /// <summary>
        /// The processing mode as its integer value, read from Global on every call, so it is never
        /// cached.
        /// </summary>
        public int DefiniceZpusobZpracovani
        {
            get
            {
                return (int)this.Global.ZpusobZpracovaniPodminek;
            }
        }

        /// <summary>
        /// Cached event summary; null means not built yet. The constructor may seed it, and
        /// RefreshChanges sets it back to null after an event, logic-link or mode change.
        /// </summary>
        string definiceUdalost;
        public string DefiniceUdalost
        {
            get
            {
                // Building on first read may fetch Udalosti or LogickeVazbyVstupu, and in the
                // non-global modes also the address point records, from the server here.
                if (definiceUdalost == null)
                    definiceUdalost = GetDefiniceUdalost();

                return definiceUdalost;
            }
        }

        /// <summary>
        /// Cached object summary. GetDefiniceObjekt returns null outside the global mode or when no
        /// object event is selected; the field then stays null and every read runs the builder
        /// again.
        /// </summary>
        string definiceObjekt;
        public string DefiniceObjekt
        {
            get
            {
                if (definiceObjekt == null)
                    definiceObjekt = GetDefiniceObjekt();

                return definiceObjekt;
            }
        }

        /// <summary>
        /// Cached zone summary, seeded by the constructor or built on demand; the null rule of the
        /// object summary holds here too.
        /// </summary>
        string definiceZona;
        public string DefiniceZona
        {
            get
            {
                if (definiceZona == null)
                    definiceZona = GetDefiniceZona();

                return definiceZona;
            }
        }

        /// <summary>
        /// Cached address point summary, with the same seeding and null rule as the object summary.
        /// </summary>
        string definiceAdresovyBod;
        public string DefiniceAdresovyBod
        {
            get
            {
                if (definiceAdresovyBod == null)
                    definiceAdresovyBod = GetDefiniceAdresovyBod();

                return definiceAdresovyBod;
            }
        }

        /// <summary>
        /// Cached device manager summary, with the same seeding and null rule as the object
        /// summary.
        /// </summary>
        string definiceSpravceZarizeni;
        public string DefiniceSpravceZarizeni
        {
            get
            {
                if (definiceSpravceZarizeni == null)
                    definiceSpravceZarizeni = GetDefiniceSpravceZarizeni();

                return definiceSpravceZarizeni;
            }
        }

        /// <summary>
        /// Cached time limit summary. The constructor never seeds it, so it is built from Global on
        /// first read and again after RefreshChanges clears it.
        /// </summary>
        string definiceCasoveOmezeni;
        public string DefiniceCasoveOmezeni
        {
            get
            {
                if (definiceCasoveOmezeni == null)
                    definiceCasoveOmezeni = GetDefiniceCasoveOmezeni();

                return definiceCasoveOmezeni;
            }
        }

        /// <summary>
        /// Cached action summary, also never seeded by the constructor. Only changes whose name
        /// starts with "Global.Akce" clear it; a mode change does not.
        /// </summary>
        string definiceAkce;
        public string DefiniceAkce
        {
            get
            {
                if (definiceAkce == null)
                    definiceAkce = GetDefiniceAkce();

                return definiceAkce;
            }
        }

        /// <summary>
        /// Never null: the constructor rejects a null global, and nothing here replaces the field.
        /// </summary>
        public MessengerDefiniceGlobal Global
        {
            get
            {
                return global;
            }
        }

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="idMessenger"></param>
        public MessengerDefinice(Guid idMessenger, MessengerDefiniceGlobal global, string definiceUdalost, string definiceObjekt, string definiceZona, string definiceAdresovyBod, string definiceSpravceZarizeni)
        {
            // A null global is rejected before any field is set, because the summaries,
            // DefiniceZpusobZpracovani and the event hookup below all dereference it.
            if (global == null)
                throw (new Exception("Value of 'global' param can't be null."));

            this.idMessenger = idMessenger;
            this.global = global;
            // The summary strings passed in seed the caches and are returned as given until
            // RefreshChanges clears them. Passing null makes the matching property build its
            // summary on first read.
            this.definiceUdalost = definiceUdalost;
            this.definiceObjekt = definiceObjekt;
            this.definiceZona = definiceZona;
            this.definiceAdresovyBod = definiceAdresovyBod;
            this.definiceSpravceZarizeni = definiceSpravceZarizeni;

            // propojení eventu
            this.global.ChangedData += new BaseObjectPropertyChangeEvent(Global_ChangedData);

            // Runs only after every field is set and the forwarding of Global's changes is in
            // place.
            this.OnConstructor();
        }

        /// <summary>
        /// Event handlers do not travel with the record (the definition is built on the server), so
        /// the forwarding of the global part's and the read items' changes is hooked up again.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void PoDeserializaci(System.Runtime.Serialization.StreamingContext context)
        {
            // The global part is always hooked up again. Each list is hooked up only if it was
            // read before serialization, because a list that was never read is still null.
            this.global.ChangedData += new BaseObjectPropertyChangeEvent(Global_ChangedData);
            if (udalosti != null) foreach (var item in udalosti) item.ChangedData += new BaseObjectPropertyChangeEvent(UdalostItem_ChangedData);
            if (logickeVazbyVstupu != null) foreach (var item in logickeVazbyVstupu) item.ChangedData += new BaseObjectPropertyChangeEvent(LogickeVazbyVstupuItem_ChangedData);
            if (objekty != null) foreach (var item in objekty) item.ChangedData += new BaseObjectPropertyChangeEvent(ObjektItem_ChangedData);
            if (zony != null) foreach (var item in zony) item.ChangedData += new BaseObjectPropertyChangeEvent(ZonaItem_ChangedData);
            if (hw != null) foreach (var item in hw) item.ChangedData += new BaseObjectPropertyChangeEvent(HwItem_ChangedData);
            if (adresoveBody != null) foreach (var item in adresoveBody) item.ChangedData += new BaseObjectPropertyChangeEvent(AdresovyBodItem_ChangedData);
            if (spravciZarizeni != null) foreach (var item in spravciZarizeni) item.ChangedData += new BaseObjectPropertyChangeEvent(SpravceZarizeniItem_ChangedData);
        }

        /// <summary>
        /// Each forwarder prefixes the reported property name with its area, so a reported "Akce"
        /// becomes "Global.Akce". RefreshChanges chooses the summaries to rebuild by these
        /// prefixes.
        /// </summary>
        void Global_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            this.RaiseChangedDataEvent(
                string.Format("Global.{0}", e.PropertyName),
                sender
            );
        }

        /// <summary>
        /// Used for event items. The "Udalost." prefix invalidates the event summary.
        /// </summary>
        void UdalostItem_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            this.RaiseChangedDataEvent(
                string.Format("Udalost.{0}", e.PropertyName),
                sender
            );
        }

        /// <summary>
        /// Used for object items. The "Objekt." prefix invalidates the object summary.
        /// </summary>
        void ObjektItem_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            this.RaiseChangedDataEvent(
                string.Format("Objekt.{0}", e.PropertyName),
                sender
            );
        }

        /// <summary>
        /// No summary depends on the "Hw." prefix, so these changes are only recorded and raised
        /// again.
        /// </summary>
        void HwItem_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            this.RaiseChangedDataEvent(
                string.Format("Hw.{0}", e.PropertyName),
                sender
            );
        }

        /// <summary>
        /// Used for zone items. The "Zona." prefix invalidates the zone summary.
        /// </summary>
        void ZonaItem_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            this.RaiseChangedDataEvent(
                string.Format("Zona.{0}", e.PropertyName),
                sender
            );
        }

        /// <summary>
        /// Used for address point items. The "AdresovyBod." prefix invalidates the address point
        /// summary.
        /// </summary>
        void AdresovyBodItem_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            this.RaiseChangedDataEvent(
                string.Format("AdresovyBod.{0}", e.PropertyName),
                sender
            );
        }

        /// <summary>
        /// Used for device manager items. The "SpravceZarizeni." prefix invalidates the device
        /// manager summary.
        /// </summary>
        void SpravceZarizeniItem_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            this.RaiseChangedDataEvent(
                string.Format("SpravceZarizeni.{0}", e.PropertyName),
                sender
            );
        }

        /// <summary>
        /// The "LogickeVazbyVstupu." prefix invalidates the event summary, which reads these links
        /// in the non-global modes.
        /// </summary>
        void LogickeVazbyVstupuItem_ChangedData(BaseObject sender, BaseObjectPropertyChangedEventArgs e)
        {
            this.RaiseChangedDataEvent(
                string.Format("LogickeVazbyVstupu.{0}", e.PropertyName),
                sender
            );
        }

        /// <summary>
        /// Null until Udalosti is first read. NactenaCast and the deserialization hook both rely on
        /// null meaning "never read".
        /// </summary>
        List<MessengerDefiniceUdalostItem> udalosti;
        public List<MessengerDefiniceUdalostItem> Udalosti
        {
            get
            {
                if (udalosti == null)
                {
                    // read from the server on first use (the parts of a definition are loaded only when a page needs them)
                    udalosti = new MessengerClient().GetDefiniceUdalosti(idMessenger, Guid.Empty);
                    // The forwarder is attached only to the items the server returned at this
                    // point. Items added to the list later are not hooked up by this getter.
                    foreach (MessengerDefiniceUdalostItem item in udalosti)
                        item.ChangedData += new BaseObjectPropertyChangeEvent(UdalostItem_ChangedData);
                }

                return udalosti;
            }
        }

        /// <summary>
        /// Null until first read. Unlike the other lists, every read of the property walks this
        /// list and hooks up each item.
        /// </summary>
        List<MessengerDefiniceLogickeVazbyVstupuItem> logickeVazbyVstupu;
        public List<MessengerDefiniceLogickeVazbyVstupuItem> LogickeVazbyVstupu
        {
            get
            {
                if (logickeVazbyVstupu == null)
                {
                    // read from the server on first use (the parts of a definition are loaded only when a page needs them)
                    logickeVazbyVstupu = new MessengerClient().GetDefiniceLogickeVazbyVstupu(idMessenger, Guid.Empty);
                }
                // the page adds empty rows to fill in: their changes are forwarded too (once per item)
                foreach (MessengerDefiniceLogickeVazbyVstupuItem item in logickeVazbyVstupu)
                {
                    // Removing first keeps exactly one subscription per item however often the
                    // getter runs, because removal matches a delegate with the same target and
                    // method. Without it, each read would add another copy, and every change would
                    // be reported several times.
                    item.ChangedData -= new BaseObjectPropertyChangeEvent(LogickeVazbyVstupuItem_ChangedData);
                    item.ChangedData += new BaseObjectPropertyChangeEvent(LogickeVazbyVstupuItem_ChangedData);
                }

                return logickeVazbyVstupu;
            }
        }

        /// <summary>
        /// Object items, read on first use and hooked up once, like Udalosti.
        /// </summary>
        List<MessengerDefiniceObjektItem> objekty;
        public List<MessengerDefiniceObjektItem> Objekty
        {
            get
            {
                if (objekty == null)
                {
                    // read from the server on first use (the parts of a definition are loaded only when a page needs them)
                    objekty = new MessengerClient().GetDefiniceObjekty(idMessenger, Guid.Empty);
                    foreach (MessengerDefiniceObjektItem item in objekty)
                        item.ChangedData += new BaseObjectPropertyChangeEvent(ObjektItem_ChangedData);
                }

                return objekty;
            }
        }

        /// <summary>
        /// Zone items, read on first use and hooked up once, like Udalosti.
        /// </summary>
        List<MessengerDefiniceZonaItem> zony;
        public List<MessengerDefiniceZonaItem> Zony
        {
            get
            {
                if (zony == null)
                {
                    // read from the server on first use (the parts of a definition are loaded only when a page needs them)
                    zony = new MessengerClient().GetDefiniceZony(idMessenger, Guid.Empty);
                    foreach (MessengerDefiniceZonaItem item in zony)
                        item.ChangedData += new BaseObjectPropertyChangeEvent(ZonaItem_ChangedData);
                }

                return zony;
            }
        }

        /// <summary>
        /// Hardware items, read on first use and hooked up once. No summary reads them.
        /// </summary>
        List<MessengerDefiniceHwItem> hw;
        public List<MessengerDefiniceHwItem> Hw
        {
            get
            {
                if (hw == null)
                {
                    // read from the server on first use (the parts of a definition are loaded only when a page needs them)
                    hw = new MessengerClient().GetDefiniceHw(idMessenger, Guid.Empty);
                    foreach (MessengerDefiniceHwItem item in hw)
                        item.ChangedData += new BaseObjectPropertyChangeEvent(HwItem_ChangedData);
                }

                return hw;
            }
        }

        /// <summary>
        /// Address point items, read on first use and hooked up once, like Udalosti.
        /// </summary>
        List<MessengerDefiniceAdresovyBodItem> adresoveBody;
        public List<MessengerDefiniceAdresovyBodItem> AdresoveBody
        {
            get
            {
                if (adresoveBody == null)
                {
                    // read from the server on first use (the parts of a definition are loaded only when a page needs them)
                    adresoveBody = new MessengerClient().GetDefiniceAdresoveBody(idMessenger, Guid.Empty);
                    foreach (MessengerDefiniceAdresovyBodItem item in adresoveBody)
                        item.ChangedData += new BaseObjectPropertyChangeEvent(AdresovyBodItem_ChangedData);
                }

                return adresoveBody;
            }
        }

        /// <summary>
        /// Device manager items, read on first use and hooked up once, like Udalosti.
        /// </summary>
        List<MessengerDefiniceSpravceZarizeniItem> spravciZarizeni;
        public List<MessengerDefiniceSpravceZarizeniItem> SpravciZarizeni
        {
            get
            {
                if (spravciZarizeni == null)
                {
                    // read from the server on first use (the parts of a definition are loaded only when a page needs them)
                    spravciZarizeni = new MessengerClient().GetDefiniceSpravciZarizeni(idMessenger, Guid.Empty);
                    foreach (MessengerDefiniceSpravceZarizeniItem item in spravciZarizeni)
                        item.ChangedData += new BaseObjectPropertyChangeEvent(SpravceZarizeniItem_ChangedData);
                }

                return spravciZarizeni;
            }
        }

        /// <summary>
        /// Address point records, used only to look up names by id. They are not hooked up for
        /// changes, and NactenaCast does not list them.
        /// </summary>
        List<MessengerAbRecord> abRecords;
        public List<MessengerAbRecord> AbRecords
        {
            get
            {
                if (abRecords == null)
                    abRecords = new MessengerClient().GetAbRecords(Guid.Empty);
                return abRecords;
            }
        }

        /// <summary>
        /// A part's list as far as it has been read (null when no page read it), by the property's name;
        /// the server pack saves only the parts that were read.
        /// </summary>
        public System.Collections.IList NactenaCast(string nazev)
        {
            // Returns the backing field, so a call never triggers a server read. An unknown name
            // gives null, just as a part that was never read does.
            switch (nazev)
            {
                case "Udalosti": return udalosti;
                case "LogickeVazbyVstupu": return logickeVazbyVstupu;
                case "Objekty": return objekty;
                case "Zony": return zony;
                case "Hw": return hw;
                case "AdresoveBody": return adresoveBody;
                case "SpravciZarizeni": return spravciZarizeni;
                default: return null;
            }
        }

        /// <summary>
        /// Both lists stay free of duplicates, so a name changed twice appears only once. Example:
        /// a zone item reporting Pocet twice leaves one "Zona.Pocet" in each list, but the event is
        /// raised twice.
        /// </summary>
        void RaiseChangedDataEvent(string propertyName, BaseObject propertyData)
        {
            // zapamatování změněné vlastnosti - poslední změna
            if (!LastChanges.Contains(propertyName))
                LastChanges.Add(propertyName);

            // zapamatování celkových změn
            if (!TotalChanges.Contains(propertyName))
                TotalChanges.Add(propertyName);

            // Subscribers get this definition as sender and the changed item or global part as
            // data. With no subscriber, the change is still recorded.
            if (ChangedData != null)
                ChangedData(this, new MessengeDefinicePropertyChangedEventArgs(propertyName, propertyData));
        }

        /// <summary>
        /// Names recorded since the last RefreshChanges. It is private and seen only through
        /// HasLastChanges and RefreshChanges.
        /// </summary>
        List<string> lastChanges;
        List<string> LastChanges
        {
            get
            {
                if (lastChanges == null)
                    lastChanges = new List<string>();

                return lastChanges;
            }
        }

        /// <summary>
        /// Names recorded since construction; RefreshChanges never clears it. The list itself is
        /// returned, so callers can also change it.
        /// </summary>
        List<string> totalChanges;
        public List<string> TotalChanges
        {
            get
            {
                if (totalChanges == null)
                    totalChanges = new List<string>();

                return totalChanges;
            }
        }

        /// <summary>
        /// True when a change is waiting for RefreshChanges.
        /// </summary>
        public bool HasLastChanges
        {
            get
            {
                return LastChanges.Count > 0;
            }
        }

        /// <summary>
        /// True when anything has changed since construction, even after RefreshChanges.
        /// </summary>
        public bool HasTotalChanges
        {
            get
            {
                return TotalChanges.Count > 0;
            }
        }

        /// <summary>
        /// Rebuilds only the summaries whose area appears in LastChanges; the others keep their
        /// cached strings. A prefix is matched only at the start of the recorded name, so
        /// "Global.CasoveOmezeni" matches every Global property whose name begins that way.
        /// A change of the processing mode rebuilds every summary but the action one (they all
        /// depend on the mode), and a change of the object type rebuilds the object summary.
        /// LastChanges is cleared at the end, while TotalChanges keeps every name recorded since
        /// construction.
        /// </summary>
        public void RefreshChanges()
        {
            // IndexOf(...) == 0 tests that the name starts with the prefix. Event and logic-link
            // changes both feed the event summary, because GetDefiniceUdalost reads Udalosti in
            // the global mode and LogickeVazbyVstupu in the others.
            List<string> lcUdalost =
                (
                    from item in LastChanges
                    where item.IndexOf("Udalost.") == 0 || item.IndexOf("LogickeVazbyVstupu.") == 0
                    select item
                ).ToList();

            // "Global.TypObjekt" is compared whole, because GetDefiniceObjekt filters the objects
            // by that type.
            List<string> lcObjekt =
                (
                    from item in LastChanges
                    where item.IndexOf("Objekt.") == 0 || item == "Global.TypObjekt"
                    select item
                ).ToList();

            List<string> lcZona =
                (
                    from item in LastChanges
                    where item.IndexOf("Zona.") == 0
                    select item
                ).ToList();

            List<string> lcAdresovyBod =
                (
                    from item in LastChanges
                    where item.IndexOf("AdresovyBod.") == 0
                    select item
                ).ToList();

            List<string> lcSpravceZarizeni =
                (
                    from item in LastChanges
                    where item.IndexOf("SpravceZarizeni.") == 0
                    select item
                ).ToList();

            // The time limit summary reads only Global values whose names begin with
            // CasoveOmezeni.
            List<string> lcCasoveOmezeni =
                (
                    from item in LastChanges
                    where item.IndexOf("Global.CasoveOmezeni") == 0
                    select item
                ).ToList();

            // Every Global value the action summary reads (Akce, AkceAdresovyBod..., AkceAplikace,
            // AkceEmail, AkceZpravaPc, AkceDataTcpIp) has a name starting with Akce, so this one
            // prefix covers all of them.
            List<string> lcAkce =
                (
                    from item in LastChanges
                    where item.IndexOf("Global.Akce") == 0
                    select item
                ).ToList();


            // the processing mode is read by every summary but the action one
            bool lcZpusob = LastChanges.Contains("Global.ZpusobZpracovaniPodminek");

            // refreshnutí definičních řetezců
            if (lcUdalost.Count > 0 || lcZpusob)
                definiceUdalost = null;

            // Clearing a field does not rebuild it; the next read of the property does.
            if (lcObjekt.Count > 0 || lcZpusob)
                definiceObjekt = null;

            if (lcZona.Count > 0 || lcZpusob)
                definiceZona = null;

            if (lcAdresovyBod.Count > 0 || lcZpusob)
                definiceAdresovyBod = null;

            if (lcSpravceZarizeni.Count > 0 || lcZpusob)
                definiceSpravceZarizeni = null;

            if (lcCasoveOmezeni.Count > 0 || lcZpusob)
                definiceCasoveOmezeni = null;

            // The mode is not checked here because GetDefiniceAkce builds the same text in every
            // mode.
            if (lcAkce.Count > 0)
                definiceAkce = null;

            // refreshnutí poslední změny
            LastChanges.Clear();
        }

        /// <summary>
        /// Each list summary shows at most this many items and then ends with "1" if more items
        /// matched, or "0" if not.
        /// </summary>
        int DefinitionMaxCount = 5;
        /// <summary>
        /// Fields inside one item's entry are also joined with "|", so a summary is one flat run of
        /// fields.
        /// </summary>
        string DefinitionDataDelimeter = "|";
        
        string GetDefiniceUdalost()
        {
            // The mode's integer always opens the text, so data is never empty below, and each
            // data == string.Empty test adds the delimiter.
            string data = ((int)this.Global.ZpusobZpracovaniPodminek).ToString();
            if (this.Global.ZpusobZpracovaniPodminek == MessengerDefiniceZpusobZpracovaniPodminek.GlobalniMessenger)
            {
                // Only selected events that are list entries count, ordered by NodeCode, so the
                // five shown are those with the lowest codes.
                List<MessengerDefiniceUdalostItem> udalosti =
                    (
                        from item in Udalosti
                        where item.Option == true && item.IsList
                        orderby item.NodeCode
                        select item
                    ).ToList();

                for (int i = 0, l = udalosti.Count > DefinitionMaxCount ? DefinitionMaxCount : udalosti.Count; i < l; i++)
                {
                    // Each event gives a pair: "0" and its name when it has no Kod, otherwise "1"
                    // and the Kod. Example with mode m, one event named A without a Kod and one
                    // with Kod 7: "m|0|A|1|7|0".
                    string subData1 = udalosti[i].Kod == null ? "0" : "1";
                    string subData2 = udalosti[i].Kod == null ? udalosti[i].Nazev : udalosti[i].Kod.ToString();

                    data += data == string.Empty ? string.Empty : DefinitionDataDelimeter;
                    data += string.Format("{0}|{1}", subData1, subData2);
                }

                data += data == string.Empty ? string.Empty : DefinitionDataDelimeter;
                // The overflow flag compares the full count of matches, not the number shown.
                data += udalosti.Count > DefinitionMaxCount ? "1" : "0";
            }
            else
            {
                // In the non-global modes, the input logic links with a set Negace are used,
                // sorted by their address point name.
                List<MessengerDefiniceLogickeVazbyVstupuItem> lvvs =
                    (
                        from item in LogickeVazbyVstupu
                        where item.Negace != null
                        orderby GetAdresovyBodNazev(item.IdAdresovyBod)
                        select item
                    ).ToList();

                int i = 0;
                int l= lvvs.Count > DefinitionMaxCount ? DefinitionMaxCount : lvvs.Count;
                // The controlling address point name comes first, after the mode (empty when IdRidiciMulticon is null).
                data += DefinitionDataDelimeter + GetAdresovyBodNazev(this.Global.IdRidiciMulticon);

                // All input values come first, then all address point names, each group capped at
                // the same count l. Example with two links: "m|R|v1|v2|N1|N2|0", where R is the
                // controlling name, v the Vstup integers ("0" when null) and N the names.
                for (; i < l; i++)
                {
                    string subData1 = lvvs[i].Vstup == null ? "0" : ((int)lvvs[i].Vstup.Value).ToString();

                    data += data == string.Empty ? string.Empty : DefinitionDataDelimeter;
                    data += subData1;
                }

                for (i = 0; i < l; i++)
                {
                    data += data == string.Empty ? string.Empty : DefinitionDataDelimeter;
                    data += GetAdresovyBodNazev(lvvs[i].IdAdresovyBod);
                }

                data += data == string.Empty ? string.Empty : DefinitionDataDelimeter;
                data += lvvs.Count > DefinitionMaxCount ? "1" : "0";
            }

            return data;
        }

        /// <summary>
        /// Returns null for a null id, the name when exactly one record has that id, and an empty
        /// string for no match or for several. Null and empty both add nothing when concatenated or
        /// formatted. The first call may read AbRecords from the server.
        /// </summary>
        string GetAdresovyBodNazev(Guid? idAdresovyBod)
        {
            if (idAdresovyBod == null)
                return null;

            List<MessengerAbRecord> abs =
                (
                    from item in AbRecords
                    where item.IdAdresovyBod == idAdresovyBod.Value
                    select item
                ).ToList();

            return abs.Count == 1 ? abs[0].Nazev : string.Empty;
        }

        string GetDefiniceObjekt()
        {
            // zkompletizování definice
            if (this.Global.ZpusobZpracovaniPodminek != MessengerDefiniceZpusobZpracovaniPodminek.GlobalniMessenger)
                return null;

            // musí být vybran udalost objektů, jinak se vrací null
            // vrací se null, protože pokud nejsou vazby vybrány a vrátil by se zde string prázdné hodnoty
            // pok by to některé definici vadilo 
            if (GetUdalostOblast(MessengerDefiniceUdalostOblast.Objekt) == false)
                return null;

            List<MessengerDefiniceObjektItem> objekty;
            // With VseStruktura selected, objects of every other type count; otherwise only
            // objects of the selected type count. In both cases OptionResult must be true.
            if (global.TypObjekt == MessengerDefiniceTypObjekt.VseStruktura)
                objekty =
                    (
                        from item in Objekty
                        where item.Typ != MessengerDefiniceTypObjekt.VseStruktura && item.OptionResult == true
                        orderby item.Nazev
                        select item
                    ).ToList();
            else
                objekty =
                    (
                        from item in Objekty
                        where item.Typ == this.Global.TypObjekt && item.OptionResult == true
                        orderby item.Nazev
                        select item
                    ).ToList();

            string data = string.Empty;
            // Names only, sorted, then the overflow flag. Example: selected objects B and A give
            // "A|B|0"; with none, the result is just "0".
            for (int i = 0, j = objekty.Count > DefinitionMaxCount ? DefinitionMaxCount : objekty.Count; i < j; i++)
            {
                data += data == string.Empty ? string.Empty : DefinitionDataDelimeter;
                data += objekty[i].Nazev;
            }

            data += data == string.Empty ? string.Empty : DefinitionDataDelimeter;
            data += objekty.Count > DefinitionMaxCount ? "1" : "0";

            return data;
        }

        string GetDefiniceZona()
        {
            // zkompletizování definice
            if (this.Global.ZpusobZpracovaniPodminek != MessengerDefiniceZpusobZpracovaniPodminek.GlobalniMessenger)
                return null;

            // musí být vybran udalost hw struktury, jinak se vrací null
            // vrací se null, protože pokud nejsou vazby vybrány a vrátil by se zde string prázdné hodnoty
            // pok by to některé definici vadilo 
            if (GetUdalostOblast(MessengerDefiniceUdalostOblast.HwStruktura) == false)
                return null;

            // A zone counts when its Vstup or its Vystup flag is set.
            List<MessengerDefiniceZonaItem> zony =
                (
                    from item in Zony
                    where item.Vstup == true || item.Vystup == true
                    orderby item.Nazev
                    select item
                ).ToList();

            string data = string.Empty;
            for (int i = 0, j = zony.Count > DefinitionMaxCount ? DefinitionMaxCount : zony.Count; i < j; i++)
            {
                // Each zone gives three fields: name, operator as an integer and Pocet; a null
                // operator or Pocet leaves its field empty. Example: zone Z with operator value 1
                // and no Pocet gives "Z|1||0".
                string subData1 = zony[i].ItemOperator == null ? string.Empty : ((int)zony[i].ItemOperator.Value).ToString();
                string subData2 = zony[i].Pocet == null ? string.Empty : zony[i].Pocet.Value.ToString();

                data += data == string.Empty ? string.Empty : DefinitionDataDelimeter;
                data += string.Format("{0}|{1}|{2}", zony[i].Nazev, subData1, subData2);
            }

            data += data == string.Empty ? string.Empty : DefinitionDataDelimeter;
            data += zony.Count > DefinitionMaxCount ? "1" : "0";

            return data;
        }

        string GetDefiniceAdresovyBod()
        {
            // zkompletizování definice
            if (this.Global.ZpusobZpracovaniPodminek != MessengerDefiniceZpusobZpracovaniPodminek.GlobalniMessenger)
                return null;

            // musí být vybran udalost adresovy bod, jinak se vrací null
            // vrací se null, protože pokud nejsou vazby vybrány a vrátil by se zde string prázdné hodnoty
            // pok by to některé definici vadilo 
            if (GetUdalostOblast(MessengerDefiniceUdalostOblast.AdresovyBod) == false)
                return null;

            List<MessengerDefiniceAdresovyBodItem> adresyBody;
            // Only items of type AdresovyBod with OptionResult set count; the names are listed as
            // in the object summary.
            adresyBody =
                    (
                        from item in AdresoveBody
                        where item.Typ == MessengerDefiniceAdresovyBodTyp.AdresovyBod && item.OptionResult == true
                        orderby item.Nazev
                        select item
                    ).ToList();

            string data = string.Empty;
            for (int i = 0, j = adresyBody.Count > DefinitionMaxCount ? DefinitionMaxCount : adresyBody.Count; i < j; i++)
            {
                data += data == string.Empty ? string.Empty : DefinitionDataDelimeter;
                data += adresyBody[i].Nazev;
            }

            data += data == string.Empty ? string.Empty : DefinitionDataDelimeter;
            data += adresyBody.Count > DefinitionMaxCount ? "1" : "0";

            return data;
        }

        string GetDefiniceSpravceZarizeni()
        {
            // zkompletizování definice
            if (this.Global.ZpusobZpracovaniPodminek != MessengerDefiniceZpusobZpracovaniPodminek.GlobalniMessenger)
                return null;

            // musí být vybran udalost správce zařízení, jinak se vrací null
            // vrací se null, protože pokud nejsou vazby vybrány a vrátil by se zde string prázdné hodnoty
            // pok by to některé definici vadilo 
            if (GetUdalostOblast(MessengerDefiniceUdalostOblast.SpravceZarizeni) == false)
                return null;

            // Root items are left out, and the rest need OptionResult set.
            List<MessengerDefiniceSpravceZarizeniItem> spravciZarizeni =
                (
                    from item in SpravciZarizeni
                    where item.IsRoot == false && item.OptionResult == true
                    orderby item.Nazev
                    select item
                ).ToList();

            string data = string.Empty;
            for (int i = 0, j = spravciZarizeni.Count > DefinitionMaxCount ? DefinitionMaxCount : spravciZarizeni.Count; i < j; i++)
            {
                data += data == string.Empty ? string.Empty : DefinitionDataDelimeter;
                data += spravciZarizeni[i].Nazev;
            }

            data += data == string.Empty ? string.Empty : DefinitionDataDelimeter;
            data += spravciZarizeni.Count > DefinitionMaxCount ? "1" : "0";

            return data;
        }

        string GetDefiniceCasoveOmezeni()
        {
            // zkompletizování definice
            if (this.Global.ZpusobZpracovaniPodminek != MessengerDefiniceZpusobZpracovaniPodminek.GlobalniMessenger)
                return null;

            // Always seven fields, with no event check: Global's CasoveOmezeni strings in the
            // order Datum, DatumOd, DatumDo, Cas, CasOd, CasDo, then the DbValue of
            // CasoveOmezeniDenTydenHodnota.
            return string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}",
                this.Global.CasoveOmezeniDatumSTRING,
                this.Global.CasoveOmezeniDatumOdSTRING,
                this.Global.CasoveOmezeniDatumDoSTRING,
                this.Global.CasoveOmezeniCasSTRING,
                this.Global.CasoveOmezeniCasOdSTRING,
                this.Global.CasoveOmezeniCasDoSTRING,
                this.Global.CasoveOmezeniDenTydenHodnota.DbValue
            );
        }

        string GetDefiniceAkce()
        {
            // The address point part of the action: output device name (empty when the id is null
            // or not matched), output and action as integers, and the duration formatted "hhmmss",
            // or empty when it is null.
            string adb = "{0}|{1}|{2}|{3}";
            string data = string.Format(adb, 
                GetAdresovyBodNazev(this.Global.AkceAdresovyBodIdVystupniZarizeni),
                ((int)this.Global.AkceAdresovyBodVystup).ToString(),
                ((int)this.Global.AkceAdresovyBodAkce).ToString(),
                this.Global.AkceAdresovyBodAkceDelka == null ? string.Empty : this.Global.AkceAdresovyBodAkceDelka.Value.ToString("hhmmss")
            );

            // Built in every mode: Akce's DbValue, then the four address point fields, then the
            // Definice of the application, e-mail, PC message and TCP/IP data actions.
            return string.Format("{0}|{1}|{2}|{3}|{4}|{5}",
                this.Global.Akce.DbValue,
                data,
                this.Global.AkceAplikace.Definice,
                this.Global.AkceEmail.Definice,
                this.Global.AkceZpravaPc.Definice,
                this.Global.AkceDataTcpIp.Definice
            );
        }

        /// <summary>
        /// vrací informaci, zda bylo vybráno něco v seznamu udalostí
        /// </summary>
        /// <returns></returns>
        public bool GetUdalostOblast()
        {
            // With no area given, any selected event counts.
            return GetUdalostOblast(null);
        }

        /// <summary>
        /// vrací informaci, zda bylo vybráno něco v seznamu udalostí
        /// </summary>
        /// <returns></returns>
        public bool GetUdalostOblast(MessengerDefiniceUdalostOblast? oblast)
        {
            bool toReturn = false;

            // Reading Udalosti here may fetch the events from the server, so the summary builders
            // that call this can cause that read.
            if (oblast == null)
            {
                toReturn =
                    (
                        from item in Udalosti
                        where item.Option == true
                        select item
                    ).ToList()
                    .Count > 0;
            }
            else
            {
                // Example: if the only selected event has Oblast Objekt, this returns true for
                // Objekt and false for HwStruktura, so the zone summary comes out null.
                toReturn =
                    (
                        from item in Udalosti
                        where item.Option == true && item.Oblast == oblast.Value
                        select item
                    ).ToList()
                    .Count > 0;
            }

            return toReturn;
        }

    }
}
