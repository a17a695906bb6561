using System.Reflection;
using System.IO;
using BRILAVIO.BriroVio.Client.Global;
using System.Web;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using DevExpress.Web.ASPxGridView;

namespace BRILAVIO.BriroVio.Client.GlobalWeb
{
    /// <summary>
    /// Třída obsahující informace o objektu agendy externího webmodulu.
    /// </summary>
    internal class AgendaObject
    {
        #region Variables
        /// <summary>
        /// Assembly externího modulu.
        /// </summary>
        private Assembly _Assembly;

        /// <summary>
        /// Název třídy objektu externího modulu.
        /// </summary>
        private string _ClassName;

        /// <summary>
        /// Agenda, která je v objektu managována.
        /// </summary>
        private KodAgenda _Agenda;
        #endregion
        #region Properties

        public KodAgenda Agenda { get { return _Agenda; } }

        public Assembly Assembly { get { return _Assembly; } }

        public string ClassName { get { return _ClassName; } }
        #endregion

        /// <summary>
        /// Keeps the module assembly, the class name and the registry code, so the Agenda can be
        /// created later.
        /// </summary>
        public AgendaObject(Assembly Assembly, string ClassName, KodAgenda Agenda)
        {
            _Assembly = Assembly;
            _ClassName = ClassName;
            _Agenda = Agenda;
        }

        /// <summary>
        /// Z informací uložených v objektu vytvoří instanci objektu externího modulu.
        /// </summary>
        /// <returns></returns>
        public Agenda CreateInstance()
        {
            // Creates a new instance on every call. Assembly.CreateInstance gives null when no
            // type has that case-sensitive full name, and the cast throws if the type is not an
            // Agenda.
            return (Agenda)Assembly.CreateInstance(ClassName);
        }
    }

    /// <summary>
    /// Třída obsahující informace o embeddovaných kontrolech externího webmodulu.
    /// </summary>
    internal class EmbeddedControlObject
    {
        #region Variables
        /// <summary>
        /// Assembly externího modulu.
        /// </summary>
        private Assembly assembly;

        public Assembly Assembly
        {
            get { return assembly; }
        }

        /// <summary>
        /// Název třídy objektu externího modulu.
        /// </summary>
        private string className;

        public string ClassName
        {
            get { return className; }
        }

        /// <summary>
        /// Identifikátor prvku.
        /// </summary>
        private string prvekAlias;

        public string PrvekAlias
        {
            get { return prvekAlias; }
        }

        /// <summary>
        /// Path k ASCx.
        /// </summary>
        private string sPathASCx;
        #endregion




        /// <summary>
        /// Only the assembly file name and sPathASCx are used to load the control. The class name
        /// and alias are kept for lookup.
        /// </summary>
        public EmbeddedControlObject(Assembly assembly, string className, string prvekAlias, string sPathASCx)
        {
            this.assembly = assembly;
            this.className = className;
            this.prvekAlias = prvekAlias;
            this.sPathASCx = sPathASCx;
        }

        /// <summary>
        /// Z informací uložených v objektu vytvoří instanci objektu externího modulu.
        /// </summary>
        /// <returns></returns>
        public WebEmbeddedControl CreateInstance(Page pageOfInstance)
        {
            // Loads a new control for the given page from ~/App_Resource/<module file
            // name>/<path>. For module "Mod.dll" and path "Ctl.ascx" that is
            // "~/App_Resource/Mod.dll/Ctl.ascx".
            return (WebEmbeddedControl)pageOfInstance.LoadControl("~/App_Resource/" + assembly.ManifestModule.Name + "/" + sPathASCx);
        }
    }

    /// <summary>
    /// Describes the datapack client type registered for a prvek alias in an external module.
    /// </summary>
    internal class EmbeddedDataPackClientObject
    {
        #region Variables
        /// <summary>
        /// Assembly externího modulu.
        /// </summary>
        private Assembly assembly;

        public Assembly Assembly
        {
            get { return assembly; }
        }

        /// <summary>
        /// Název třídy objektu externího modulu.
        /// </summary>
        private string className;

        public string ClassName
        {
            get { return className; }
        }

        /// <summary>
        /// Identifikátor prvku.
        /// </summary>
        private string prvekAlias;

        public string PrvekAlias
        {
            get { return prvekAlias; }
        }
        #endregion


        public EmbeddedDataPackClientObject(Assembly assembly, string className, string prvekAlias)
        {
            this.assembly = assembly;
            this.className = className;
            this.prvekAlias = prvekAlias;
        }

        /// <summary>
        /// Z informací uložených v objektu vytvoří instanci objektu externího modulu.
        /// </summary>
        /// <returns></returns>
        public WebEmbeddedDataPackClient CreateInstance()
        {
            // New instance per call. The result is null if the class name is not found, and the
            // cast throws for a type that is not a WebEmbeddedDataPackClient.
            return (WebEmbeddedDataPackClient)assembly.CreateInstance(className);
        }
    }

    /// <summary>
    /// Třída obsahující informace o datapack objektech externího webmodulu.
    /// </summary>
    internal class WebEmbeddedDataPackObject
    {
        #region Variables
        /// <summary>
        /// Assembly externího modulu.
        /// </summary>
        private Assembly assembly;

        public Assembly Assembly
        {
            get { return assembly; }
        }

        /// <summary>
        /// Název třídy objektu externího modulu.
        /// </summary>
        private string className;

        public string ClassName
        {
            get { return className; }
        }

        /// <summary>
        /// Identifikátor prvku.
        /// </summary>
        private string prvekAlias;

        public string PrvekAlias
        {
            get { return prvekAlias; }
        }
        #endregion


        public WebEmbeddedDataPackObject(Assembly assembly, string className, string prvekAlias)
        {
            this.assembly = assembly;
            this.className = className;
            this.prvekAlias = prvekAlias;
        }

        /// <summary>
        /// Z informací uložených v objektu vytvoří instanci objektu externího modulu.
        /// </summary>
        /// <returns></returns>
        public WebEmbeddedDataPack CreateInstance()
        {
            // New instance per call. The result is null if the class name is not found, and the
            // cast throws for a type that is not a WebEmbeddedDataPack.
            return (WebEmbeddedDataPack)assembly.CreateInstance(className);
        }
    }   
}
