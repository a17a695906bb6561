/*
 * Builds a process-wide registry by loading a fixed list of solution assemblies from the
 * application directory and scanning their types. Each concrete subtype of Agenda,
 * EmbeddedControl, EmbeddedDataPack or EmbeddedDataPackClient is instantiated once. Agendas are
 * kept as those shared instances, keyed by KodAgenda. The three embedded kinds keep only the
 * assembly, the type name and the PrvekAlias read from the throwaway instance. Each Get… call for
 * them therefore creates a fresh object. Scanning happens once, on the first read of
 * ObjectRegister.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;

using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister
{
    /// <summary>
    /// Records where an agenda type lives so it can be created by name. CreateInstance uses the
    /// public parameterless constructor and yields null if the assembly has no type with that name.
    /// </summary>
    class AgendaObject
    {
        private Assembly _Assembly;
        private string _ClassName;
        private KodAgenda _Agenda;
        public KodAgenda Agenda { get { return _Agenda; } }


        public Assembly Assembly
        {
            get { return _Assembly; }
        }
        public string ClassName
        {
            get { return _ClassName; }
        }

        public AgendaObject(Assembly Assembly, string ClassName, KodAgenda Agenda)
        {
            _Assembly = Assembly;
            _ClassName = ClassName;
            _Agenda = Agenda;
        }

        public Agenda CreateInstance()
        {
            return (Agenda)Assembly.CreateInstance(ClassName);
        }
    }

    /// <summary>
    /// Remembers an embedded control type together with its alias so a new control can be built on
    /// each request.
    /// </summary>
    class EmbeddedControlObject
    {
        private Assembly assembly;
        private string className;
        private string prvekAlias;

        public string PrvekAlias { get { return prvekAlias; } }

        public Assembly Assembly
        {
            get { return assembly; }
        }
        public string ClassName
        {
            get { return className; }
        }

        public EmbeddedControlObject(Assembly assembly, string className, string prvekAlias)
        {
            this.assembly = assembly;
            this.className = className;
            this.prvekAlias = prvekAlias;
        }

        public EmbeddedControl CreateInstance()
        {
            return (EmbeddedControl)assembly.CreateInstance(className);
        }
    }

    /// <summary>
    /// Same pattern as EmbeddedControlObject, for data packs from the BaseObjects assembly.
    /// </summary>
    class EmbeddedDataPackObject
    {
        private Assembly assembly;
        private string className;
        private string prvekAlias;

        public string PrvekAlias { get { return prvekAlias; } }

        public Assembly Assembly
        {
            get { return assembly; }
        }
        public string ClassName
        {
            get { return className; }
        }

        public EmbeddedDataPackObject(Assembly assembly, string className, string prvekAlias)
        {
            this.assembly = assembly;
            this.className = className;
            this.prvekAlias = prvekAlias;
        }

        public BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack CreateInstance()
        {
            return (BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack)assembly.CreateInstance(className);
        }
    }

    /// <summary>
    /// Same pattern again, for the client-side data pack type.
    /// </summary>
    class EmbeddedDataPackClientObject
    {
        private Assembly assembly;
        private string className;
        private string prvekAlias;

        public string PrvekAlias { get { return prvekAlias; } }

        public Assembly Assembly
        {
            get { return assembly; }
        }
        public string ClassName
        {
            get { return className; }
        }

        public EmbeddedDataPackClientObject(Assembly assembly, string className, string prvekAlias)
        {
            this.assembly = assembly;
            this.className = className;
            this.prvekAlias = prvekAlias;
        }

        public EmbeddedDataPackClient CreateInstance()
        {
            return (EmbeddedDataPackClient)assembly.CreateInstance(className);
        }
    }

    /// <summary>
    /// Třída, která v inicializační fázi projde všechny assembly a registruje navzájem typy, které jsou zděděné od definovaných objektů.
    /// </summary>
    public class ModuleRegister
    {
        #region Singlton
        private static ModuleRegister register;
        /// <summary>
        /// Lazily creates the single instance, so the first access pays for loading and scanning
        /// every listed assembly.
        /// </summary>
        public static ModuleRegister ObjectRegister
        {
            get
            {
                if (register == null) { register = new ModuleRegister(); }
                return register;
            }
        }
        #endregion

        private List<EmbeddedControlObject> listEmbeddedControls = new List<EmbeddedControlObject>();
        private List<EmbeddedDataPackObject> listEmbeddedDataPacks = new List<EmbeddedDataPackObject>();
        private List<EmbeddedDataPackClientObject> listEmbeddedDataPacksClient = new List<EmbeddedDataPackClientObject>();

        /// <summary>
        /// Filled only in the constructor. Each code maps to exactly one agenda instance, which
        /// every caller shares.
        /// </summary>
        private Dictionary<KodAgenda, Agenda> dictionaryAgendy = new Dictionary<KodAgenda, Agenda>();

        private List<Agenda> agendy;

        /// <summary>
        /// Built on first read and cached, so callers get the same list object each time. Changes
        /// made to it are seen by later readers but do not affect GetAgenda. Order follows
        /// dictionary enumeration.
        /// </summary>
        public List<Agenda> Agendy
        {
            get
            {
                if (agendy == null)
                {
                    agendy = new List<Agenda>();
                    foreach (KeyValuePair<KodAgenda, Agenda> item in dictionaryAgendy)
                    {
                        agendy.Add(item.Value);
                    }
                }
                return agendy;
            }
        }
                

        /// <summary>
        /// Processed in this order, which matters in two ways. When two agendas share a code, the
        /// one from a later file wins. When two embedded types share an alias, the Get… lookups
        /// find the one from the earlier file first.
        /// </summary>
        private string[] solutionDLLs = new string[] { //pouze .net sestavy pro solution
            "ClientBaseObjects.dll", "Global.dll", "GlobalWin.dll",
            "Core.dll", "CoreWin.dll", "Base.dll", "BaseWin.dll",
            "Access.dll", "AccessWin.dll",
            "Catering.dll", "CateringWin.dll", "Attendance.dll", "AttendanceWin.dll",
            "ImportExport.dll", "ImportExportWin.dll", "ImportExportModules.dll",
        };

        private ModuleRegister()
        {
            Type agendaType = typeof(BRILAVIO.BriroVio.Client.GlobalWin.Agenda);          //zde je vstupni bod do nacteni clane neceho co je Agenda - base Type
            Type embeddedControlType = typeof(BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedControl);
            Type embeddedDataPackType = typeof(BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack);
            Type embeddedDataPackClientType = typeof(BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedDataPackClient);

            BRILAVIO.BriroVio.Client.GlobalWin.Agenda agendaInstance = null;

            // Only the top level of the base directory is searched.
            string[] DLLs = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll");

            string file = null;
            Assembly assembly = null;
            EmbeddedControl embeddedControlInstance;
            EmbeddedControlObject embeddedControlObject;
            BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack embeddedDataPackInstance;
            EmbeddedDataPackObject embeddedEmbeddedDataPackObject;
            EmbeddedDataPackClient embeddedDataPackClientInstance;
            EmbeddedDataPackClientObject embeddedDataPackClientObject;
            foreach (string solutionDLL in solutionDLLs)
            {
                file = null;
                foreach (string DLL in DLLs)
                {
                    // A file matches when its full path ends with the listed name. The comparison
                    // is case-sensitive, and the first match in GetFiles order is used. The length
                    // check keeps Substring from getting a negative start. A listed name with no
                    // matching file is skipped silently.
                    if (DLL.Length - solutionDLL.Length >= 0 && DLL.Substring(DLL.Length - solutionDLL.Length, solutionDLL.Length) == solutionDLL)
                    {
                        file = DLL;
                        break;
                    }
                }
                if (file != null)
                {
                    try
                    {
                        assembly = Assembly.LoadFile(file);
                    }
                    catch
                    {
                        // A file that fails to load is skipped and scanning continues with the
                        // next name.
                        continue;
                    }

                    //agendy
                    foreach (Type t in assembly.GetTypes())
                    {
                        //Nacteni agend z Modulu
                        if (agendaType.IsAssignableFrom(t) && t != agendaType)
                        {
                            // Creates the agenda by full type name through its parameterless
                            // constructor and reads its KodAgenda.
                            agendaInstance = (BRILAVIO.BriroVio.Client.GlobalWin.Agenda)assembly.CreateInstance(t.FullName);
                            // Removing first makes a later agenda with the same code replace the
                            // earlier one, instead of Dictionary.Add throwing on the duplicate
                            // key.
                            dictionaryAgendy.Remove(agendaInstance.KodAgenda);   //! nejdríve zahodím starý (kvuli pripoji navigace Hodiny v HDO)
                            dictionaryAgendy.Add(agendaInstance.KodAgenda, agendaInstance);
                        }
                        //WIN
                        else if (embeddedControlType.IsAssignableFrom(t) && t != embeddedControlType)
                        {
                            //prvky
                            embeddedControlInstance = (BRILAVIO.BriroVio.Client.GlobalWin.EmbeddedControl)assembly.CreateInstance(t.FullName);
                            // The instance made above is used only to read PrvekAlias and is then
                            // dropped. Real controls are created later by GetEmbeddedControl.
                            embeddedControlObject = new EmbeddedControlObject(
                                assembly, t.FullName,
                                embeddedControlInstance.PrvekAlias
                                );
                            listEmbeddedControls.Add(embeddedControlObject);
                        }
                        //Common
                        else if (embeddedDataPackType.IsAssignableFrom(t) && t != embeddedDataPackType)
                        {
                            // datové packy
                            embeddedDataPackInstance = (BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack)assembly.CreateInstance(t.FullName);
                            // As with controls, only the alias of the temporary data pack is kept.
                            embeddedEmbeddedDataPackObject = new EmbeddedDataPackObject(
                                assembly, t.FullName,
                                embeddedDataPackInstance.PrvekAlias
                                );
                            listEmbeddedDataPacks.Add(embeddedEmbeddedDataPackObject);
                        }
                        //WIN DataPack
                        else if (embeddedDataPackClientType.IsAssignableFrom(t) && t != embeddedDataPackClientType)
                        {
                            // datové packy Client - client aplikace
                            embeddedDataPackClientInstance = (EmbeddedDataPackClient)assembly.CreateInstance(t.FullName);
                            // As with controls, only the alias of the temporary client data pack
                            // is kept.
                            embeddedDataPackClientObject = new EmbeddedDataPackClientObject(
                                assembly, t.FullName,
                                embeddedDataPackClientInstance.PrvekAlias
                                );
                            listEmbeddedDataPacksClient.Add(embeddedDataPackClientObject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear search that creates a new control for the first registration whose alias equals
        /// the argument. Returns null when no alias matches.
        /// </summary>
        public EmbeddedControl GetEmbeddedControl(string prvekAlias)
        {
            EmbeddedControl something = null;
            foreach (EmbeddedControlObject obj in listEmbeddedControls)
            {
                if (obj.PrvekAlias == prvekAlias) { something = obj.CreateInstance(); break; }
            }
            return something;
        }

        /// <summary>
        /// Same lookup as GetEmbeddedControl, over the data pack registrations.
        /// </summary>
        public BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack GetEmbeddedDataPack(string prvekAlias)
        {
            BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack something = null;
            foreach (EmbeddedDataPackObject obj in listEmbeddedDataPacks)
            {
                if (obj.PrvekAlias == prvekAlias) { something = obj.CreateInstance(); break; }
            }
            return something;
        }

        /// <summary>
        /// Same lookup over the client data pack registrations.
        /// </summary>
        public EmbeddedDataPackClient GetEmbeddedDataPackClient(string prvekAlias)
        {
            EmbeddedDataPackClient something = null;
            foreach (EmbeddedDataPackClientObject obj in listEmbeddedDataPacksClient)
            {
                if (obj.PrvekAlias == prvekAlias) { something = obj.CreateInstance(); break; }
            }
            return something;
        }

        /// <summary>
        /// Returns the shared instance created at startup, not a new one, or null for an unknown
        /// code.
        /// </summary>
        public Agenda GetAgenda(KodAgenda kodAgenda)
        {
            Agenda result = null;
            if (dictionaryAgendy.ContainsKey(kodAgenda))
            {
                result = dictionaryAgendy[kodAgenda];
            }
            return result;
        }

    }

}
