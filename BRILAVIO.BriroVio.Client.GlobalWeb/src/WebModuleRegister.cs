using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Popis registru všech uživatelských objektů v projektu.
    /// </summary>
    public class WebModuleRegister
    {
        /// <summary>
        /// Implementace singletonu
        /// </summary>
        private static WebModuleRegister register;

        /// <summary>
        /// Povoolená agenda
        /// </summary>
        private List<Agenda> agendy;
        public List<Agenda> Agendy 
        {
            get
            {
                // Built once on first access from the dictionary; entries added afterwards would
                // not appear, and the order follows the dictionary enumeration.
                if (this.agendy == null)
                {
                    this.agendy = new List<Agenda>();

                    foreach (KeyValuePair<KodAgenda, Agenda> kvp in this.dictionaryAgendy)
                    {
                        this.agendy.Add(kvp.Value);
                    }
                }
                return this.agendy;
            }
        }

        /// <summary>
        /// Vrací instanci singletonu registru objektů
        /// </summary>
        public static WebModuleRegister ObjectRegister
        {
            get
            {
                // Lazy creation without a lock; two first requests at once can each build a
                // registry and run the full scan twice.
                if (WebModuleRegister.register == null)
                {
                    WebModuleRegister.register = new WebModuleRegister();
                }
                return WebModuleRegister.register;
            }
        }
        /// <summary>
        /// Registry display objektů
        /// </summary>
        private List<EmbeddedControlObject> listEmbeddedControls = new List<EmbeddedControlObject>();
        /// <summary>
        /// Registry EDP objektů
        /// </summary>
        private List<WebEmbeddedDataPackObject> listEmbeddedDataPacks = new List<WebEmbeddedDataPackObject>();
        private List<EmbeddedDataPackClientObject> listEmbeddedDataPacksClient = new List<EmbeddedDataPackClientObject>();
        /// <summary>
        /// Registry agend
        /// </summary>
        private Dictionary<KodAgenda, Agenda> dictionaryAgendy = new Dictionary<KodAgenda, Agenda>();

        /// <summary>
        /// Seznam DLL solutionu, ze kterých se načítají registrované typy.
        /// </summary>
        private string[] solutionDLLs = { "ClientBaseObjects.dll", "Global.dll", "GlobalWeb.dll",
                                          "Core.dll", "CoreWeb.dll", 
                                          "Base.dll", "BaseWeb.dll",
                                          "Access.dll", "AccessWeb.dll" };


        /// <summary>
        /// Při instanciování registru objektů se postupně projdou všech dll solutionu a načtou se vhodné typy. Ty se uloží ve formě volání jejich instance v podobě délegátu a réfu do diskionáře registrů.
        /// </summary>
        private WebModuleRegister()
        {
            //Nutno vytvořit konkrétní instanci modulu, pokud existuje (Modul - projekt .NET - inicializace existuje)
            Type agendaType = typeof(Agenda);
            Type embeddedControlType = typeof(WebEmbeddedControl);
            Type dataPackType = typeof(WebEmbeddedDataPack);
            Type dataPackClientType = typeof(WebEmbeddedDataPackClient);
            Agenda objIniModule = null;

            // Only the application's own bin folder is searched; a library listed in solutionDLLs
            // but absent there is skipped silently, as fileName stays null.
            string[] directoryDLL = Directory.GetFiles(System.Web.HttpRuntime.BinDirectory, @"*.dll");

            string fileName = null;
            Assembly tempAssembly = null;
            foreach (string solutionDLL in this.solutionDLLs)
            {
                fileName = null;
                foreach (string dllFullName in directoryDLL)
                {
                    // Matches by suffix, so "Web.dll" style names can hit a longer file name
                    // ending the same way; the first file found in directory order wins. The
                    // length check keeps Substring from throwing when the path is shorter than the
                    // name.
                    if (dllFullName.Length - solutionDLL.Length >= 0 && dllFullName.Substring(dllFullName.Length - solutionDLL.Length, solutionDLL.Length) == solutionDLL)
                    {
                        fileName = dllFullName;
                        break;
                    }
                }

                if (fileName != null)
                {
                    try 
                    {
                        // A library that fails to load is skipped and the scan moves to the next
                        // name.
                        tempAssembly = Assembly.LoadFile(fileName); 
                    }
                    catch { continue; }

                    // A library whose types cannot all be loaded still yields the types that did
                    // load.
                    Type[] types;
                    try { types = tempAssembly.GetTypes(); }
                    catch (ReflectionTypeLoadException rtle) { types = rtle.Types; }
                    foreach (Type tp in types)
                    {
                        if (tp == null) continue;
                        try
                        {
                            //Agenda
                            if (agendaType.IsAssignableFrom(tp) && tp != agendaType)
                            {
                                //Inicializace modulu, pokud je k dispozici
                                objIniModule = (Agenda)tempAssembly.CreateInstance(tp.FullName);
                                // Remove before Add lets a later type with the same KodAgenda
                                // replace an earlier one instead of throwing; since libraries are
                                // scanned in solutionDLLs order, the last library scanned wins.
                                this.dictionaryAgendy.Remove(objIniModule.KodAgenda);
                                this.dictionaryAgendy.Add(objIniModule.KodAgenda, objIniModule);
                            }
                            //EmbeddedControlObject
                            else if (embeddedControlType.IsAssignableFrom(tp) && tp != embeddedControlType)
                            {
                                // A throwaway instance is created only to read its alias and ASCX
                                // path; the wrapper keeps the assembly and type name and builds a
                                // fresh instance per request.
                                WebEmbeddedControl wec = (WebEmbeddedControl)tempAssembly.CreateInstance(tp.FullName);

                                EmbeddedControlObject objWrapper = new EmbeddedControlObject(tempAssembly, tp.FullName, wec.PrvekAlias, wec.PathOfASCX);
                                this.listEmbeddedControls.Add(objWrapper);
                            }
                            //EmbeddedDataPackObject
                            else if (dataPackType.IsAssignableFrom(tp) && tp != dataPackType)
                            {
                                WebEmbeddedDataPack emo = (WebEmbeddedDataPack)tempAssembly.CreateInstance(tp.FullName);

                                WebEmbeddedDataPackObject objWrapper = new WebEmbeddedDataPackObject(tempAssembly, tp.FullName, emo.PrvekAlias);
                                this.listEmbeddedDataPacks.Add(objWrapper);
                            }
                            //EmbeddedDataPackClientObject
                            else if (dataPackClientType.IsAssignableFrom(tp) && tp != dataPackClientType)
                            {
                                WebEmbeddedDataPackClient emo = (WebEmbeddedDataPackClient)tempAssembly.CreateInstance(tp.FullName);

                                EmbeddedDataPackClientObject objWrapper = new EmbeddedDataPackClientObject(tempAssembly, tp.FullName, emo.PrvekAlias);
                                this.listEmbeddedDataPacksClient.Add(objWrapper);
                            }
                        }
                        catch (Exception ex)
                        {
                            WebMessageBox.Show(WebResourceManager.GetString("Echo_Error_BaseError") + "\n\n" + ex.Message + "\n\n" + tp.FullName);
                            // A failure in one type is reported and the scan moves on to the next
                            // type.
                            continue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Vrací instanci embedded display prvku
        /// </summary>
        /// <param name="prvekAlias">Alias objektu, který vrací display prvek</param>
        /// <returns>Instance embedded display prvku</returns>
        public WebEmbeddedControl GetEmbeddedControl(string prvekAlias, System.Web.UI.Page instancePage)
        {
            WebEmbeddedControl embeddedControl = null;
            foreach (EmbeddedControlObject objWrapper in this.listEmbeddedControls)
            {
                // Plain string equality, so aliases are case-sensitive; with duplicate aliases
                // only the first registered wrapper is used. Returns null when no alias matches.
                if (objWrapper.PrvekAlias == prvekAlias)
                {
                    embeddedControl = objWrapper.CreateInstance(instancePage);
                    break;
                }
            }
            return embeddedControl;
        }
        /// <summary>
        /// Vrací instanci embedded datového prvku
        /// </summary>
        /// <param name="prvekAlias">Alias objektu, který vrací datový prvek</param>
        /// <returns>Instance embedded datovéhosl prvku</returns>
        public WebEmbeddedDataPack GetEmbeddedDataPack(string prvekAlias)
        {
            WebEmbeddedDataPack dataPack = null;
            foreach (WebEmbeddedDataPackObject objWrapper in this.listEmbeddedDataPacks)
            {
                // Same lookup rule as for controls: first match by exact alias, null when none.
                if (objWrapper.PrvekAlias == prvekAlias)
                {
                    dataPack = objWrapper.CreateInstance();
                    break;
                }
            }
            return dataPack;
        }
        /// <summary>
        /// Vrací instanci embedded datového prvku
        /// </summary>
        /// <param name="prvekAlias">Alias objektu, který vrací datový prvek</param>
        /// <returns>Instance embedded datovéhosl prvku</returns>
        public WebEmbeddedDataPackClient GetEmbeddedDataPackClient(string prvekAlias)
        {
            WebEmbeddedDataPackClient dataPack = null;
            foreach (EmbeddedDataPackClientObject objWrapper in this.listEmbeddedDataPacksClient)
            {
                // Same lookup rule: first match by exact alias, null when none.
                if (objWrapper.PrvekAlias == prvekAlias)
                {
                    dataPack = objWrapper.CreateInstance();
                    break;
                }
            }
            return dataPack;
        }

        #region Agendy
        public Agenda GetAgenda(KodAgenda kodAgenda)
        {
            Agenda ag = null;

            // Returns the single shared Agenda instance created during the scan, not a new one, or
            // null for an unknown code.
            if (dictionaryAgendy.ContainsKey(kodAgenda))
            {
                ag = dictionaryAgendy[kodAgenda];
            }

            return ag;
        }
        #endregion
    }
}
