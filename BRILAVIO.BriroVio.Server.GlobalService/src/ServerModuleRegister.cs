/*
 * Scans a fixed list of module assemblies in the module directory and records, by reflection,
 * which concrete types are agenda services, server or client data packs, licence statistic values
 * or remotable services. On request it then creates fresh instances of them. One lazily built
 * instance is shared through ObjectRegister; Initialize discards it so the next access rescans,
 * optionally from another directory. Agenda services are keyed by ID_Agenda, data packs by
 * PrvekAlias, and services by a name derived from the type or its *Client base.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Server.BaseDbObjects.BaseClientObjects;

namespace BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister
{
    /// <summary>
    /// Serverová obdoba registru modulů klienta: při inicializaci projde sestavy modulů v adresáři
    /// aplikace a zapamatuje si služby agend (podle ID_Agenda), serverové datové balíky a klientské
    /// datové balíky (podle PrvekAlias) a služby publikované klientům (potomci *Client).
    /// </summary>
    public class ServerModuleRegister
    {
        /// <summary>
        /// RelativeSearchPath is set when the host has a private bin path, as a web application
        /// does; otherwise the base directory is used.
        /// </summary>
        private static string modulePath = AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory;
        private static ServerModuleRegister register;
        /// <summary>
        /// Guards both modulePath and register, so Initialize and ObjectRegister never see one
        /// updated without the other.
        /// </summary>
        private static object lockObject = new object();

        /// <summary>
        /// Sestavy modulů, v tomto pořadí; modul, který v adresáři není, se vynechá.
        /// </summary>
        private static readonly string[] moduleAssemblies = new string[] {
            "BRILAVIO.BriroVio.Client.BaseObjects", "BRILAVIO.BriroVio.Client.Global", "BRILAVIO.BriroVio.Server.GlobalService",
            "BRILAVIO.BriroVio.Client.Core", "BRILAVIO.BriroVio.Server.CoreService",
            "BRILAVIO.BriroVio.Client.Base", "BRILAVIO.BriroVio.Server.BaseService",
            "BRILAVIO.BriroVio.Client.Access", "BRILAVIO.BriroVio.Server.AccessService",
            "BRILAVIO.BriroVio.Client.Catering", "BRILAVIO.BriroVio.Server.CateringService",
            "BRILAVIO.BriroVio.Client.Attendance", "BRILAVIO.BriroVio.Server.AttendanceService",
            "BRILAVIO.BriroVio.Client.ImportExport", "BRILAVIO.BriroVio.Server.ImportExportService",
            "BRILAVIO.BriroVio.Client.ImportExportModules", "BRILAVIO.BriroVio.Server.ImportExportModulesService",
        };

        /// <summary>
        /// Filled once by the constructor. When two types report the same ID_Agenda, PrvekAlias or
        /// service name, the one scanned later wins: by assembly order, then by GetTypes order.
        /// </summary>
        private Dictionary<int, Type> agendaServices = new Dictionary<int, Type>();
        private Dictionary<string, Type> serverDataPacks = new Dictionary<string, Type>();
        private Dictionary<string, Type> dataPacks = new Dictionary<string, Type>();
        private Dictionary<string, Type> services = new Dictionary<string, Type>();
        /// <summary>
        /// Stored as types, so GetRequestStatValues creates new instances on each call.
        /// </summary>
        private List<Type> requestStatValues = new List<Type>();

        /// <summary>
        /// Adresář se sestavami modulů (web: bin); volá se před prvním použitím registru. Bez adresáře
        /// se registr načte znovu z dosavadního.
        /// </summary>
        public static void Initialize(string path = null)
        {
            // Only resets the state. The scan runs on the next ObjectRegister access, under the
            // same lock.
            lock (lockObject)
            {
                modulePath = path ?? modulePath;
                register = null;
            }
        }

        public static ServerModuleRegister ObjectRegister
        {
            get
            {
                lock (lockObject)
                {
                    // The whole scan runs inside the lock, so concurrent first callers wait and a
                    // single register is built.
                    if (register == null)
                    {
                        register = new ServerModuleRegister();
                    }
                    return register;
                }
            }
        }

        private ServerModuleRegister()
        {
            foreach (string name in moduleAssemblies)
            {
                string file = Path.Combine(modulePath, name + ".dll");
                // Module files that aren't present are skipped, so a deployment with only some
                // modules still builds a register.
                if (!File.Exists(file))
                {
                    continue;
                }
                // If GetTypes throws because a type can't be loaded, the exception leaves the
                // constructor and no register is stored.
                foreach (Type t in Assembly.Load(AssemblyName.GetAssemblyName(file)).GetTypes())
                {
                    // Only types creatable without arguments qualify, because each key is read
                    // from a throwaway instance created here.
                    if (t.IsAbstract || t.IsInterface || t.GetConstructor(Type.EmptyTypes) == null)
                    {
                        continue;
                    }
                    if (typeof(IAgendaService).IsAssignableFrom(t))
                    {
                        // The instance exists just to read its ID_Agenda; the type, not the
                        // instance, is stored.
                        agendaServices[((IAgendaService)Activator.CreateInstance(t)).ID_Agenda] = t;
                    }
                    // A type that is both IServerEmbeddedDataPack and EmbeddedDataPack is
                    // registered only as a server pack. The other checks are independent, so one
                    // type can land in several maps.
                    if (typeof(IServerEmbeddedDataPack).IsAssignableFrom(t))
                    {
                        serverDataPacks[((IServerEmbeddedDataPack)Activator.CreateInstance(t)).PrvekAlias] = t;
                    }
                    else if (typeof(EmbeddedDataPack).IsAssignableFrom(t))
                    {
                        dataPacks[((EmbeddedDataPack)Activator.CreateInstance(t)).PrvekAlias] = t;
                    }
                    if (typeof(IAgendaRequestStatValue).IsAssignableFrom(t))
                    {
                        requestStatValues.Add(t);
                    }
                    string serviceName = GetServiceName(t);
                    if (serviceName != null)
                    {
                        services[serviceName] = t;
                    }
                }
            }
        }

        /// <summary>
        /// Jméno, pod kterým klient hledá službu: jméno jejího klienta (předka *Client, MarshalByRefObject) bez "Client";
        /// služba s rozhraním I+jméno (DataProSpravce : IDataProSpravce) pod svým jménem.
        /// </summary>
        private static string GetServiceName(Type t)
        {
            // Only MarshalByRefObject types from assemblies whose name starts with the Server
            // prefix can be services; all others return null.
            if (!t.Assembly.GetName().Name.StartsWith("BRILAVIO.BriroVio.Server.") || !typeof(MarshalByRefObject).IsAssignableFrom(t))
            {
                return null;
            }
            // When both rules apply, the own-interface rule wins over the base-class rule.
            if (t.GetInterface("I" + t.Name) != null)
            {
                return t.Name;
            }
            // Walks up to the nearest non-generic MarshalByRefObject ancestor whose name ends in
            // Client. For a base named RecordClient the service name is Record. The walk stops at
            // MarshalByRefObject.
            for (Type b = t.BaseType; b != null && b != typeof(MarshalByRefObject); b = b.BaseType)
            {
                if (b.Name.EndsWith("Client") && typeof(MarshalByRefObject).IsAssignableFrom(b) && !b.IsGenericType)
                {
                    return b.Name.Substring(0, b.Name.Length - "Client".Length);
                }
            }
            return null;
        }

        /// <summary>
        /// Služby ke zveřejnění: jméno (jak ho skládá ClientRemoting) a typ služby.
        /// </summary>
        public Dictionary<string, Type> Services
        {
            get { return services; }
        }

        /// <summary>
        /// Aktuální hodnoty licenčních parametrů všech modulů (do požadavku na licenci).
        /// </summary>
        public List<IAgendaRequestStatValue> GetRequestStatValues()
        {
            // New instances on each call, so each value is read when it is requested.
            return requestStatValues.ConvertAll(t => (IAgendaRequestStatValue)Activator.CreateInstance(t));
        }

        public IAgendaService GetAgendaServiceObject(int agenda)
        {
            Type t;
            // Null for an unknown agenda; otherwise a new instance on every call.
            return agendaServices.TryGetValue(agenda, out t) ? (IAgendaService)Activator.CreateInstance(t) : null;
        }

        /// <summary>
        /// Záznam id agendy; záznam, který ještě neexistuje (import), jako nová instance typu záznamu služby.
        /// </summary>
        public EditRecord GetEditRecord(int agenda, Guid id)
        {
            IAgendaService service = GetAgendaServiceObject(agenda);
            EditRecord record = service == null ? null : service.GetEditRecord(id, Guid.Empty, false);
            Type t = service == null ? null : service.GetType();
            // When the service returns no record, walks the service type's base chain to the first
            // generic type whose first type argument is an EditRecord. An unknown agenda or no
            // such base gives null.
            while (record == null && t != null && !(t.IsGenericType && typeof(EditRecord).IsAssignableFrom(t.GetGenericArguments()[0])))
                t = t.BaseType;
            // For a base X<R>, this calls new R(id), so R needs a constructor taking the Guid.
            return record ?? (t == null ? null : (EditRecord)Activator.CreateInstance(t.GetGenericArguments()[0], id));
        }

        public IServerEmbeddedDataPack GetServerEmbeddedDataPack(string prvekAlias)
        {
            Type t;
            return serverDataPacks.TryGetValue(prvekAlias, out t) ? (IServerEmbeddedDataPack)Activator.CreateInstance(t) : null;
        }

        public EmbeddedDataPack GetEmbeddedDataPack(string prvekAlias)
        {
            Type t;
            return dataPacks.TryGetValue(prvekAlias, out t) ? (EmbeddedDataPack)Activator.CreateInstance(t) : null;
        }

        /// <summary>
        /// Serverové balíky těch prvků, které záznam nese.
        /// </summary>
        public List<IServerEmbeddedDataPack> GetServerEmbeddedDataPacks(EditRecord obj)
        {
            // Aliases of the record's client packs with no registered server counterpart are
            // skipped; order follows obj.EmbeddedDataPacks.
            List<IServerEmbeddedDataPack> result = new List<IServerEmbeddedDataPack>();
            foreach (EmbeddedDataPack dataPack in obj.EmbeddedDataPacks)
            {
                IServerEmbeddedDataPack serverDataPack = GetServerEmbeddedDataPack(dataPack.PrvekAlias);
                if (serverDataPack != null)
                {
                    result.Add(serverDataPack);
                }
            }
            return result;
        }
    }
}
