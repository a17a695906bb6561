using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.ImportExport;

namespace BRILAVIO.BriroVio.Client.ImportExportModules
{
    /// <summary>
    /// Klient modulů importu a exportu; členy přepisuje ImpExpModuleService na serveru.
    /// </summary>
    public partial class ImpExpModuleClient : MarshalByRefObject
    {
        public virtual List<ModuleDefItem> GetModules() { throw new NotImplementedException(); }

        public virtual List<int> GetCodePages() { throw new NotImplementedException(); }

        /// <summary>
        /// Spustí dávku; vrací čas běhu, null když dávka neproběhla.
        /// </summary>
        public virtual DateTime? RunDavka(ImpExpDavka davka, Guid idAutor) { throw new NotImplementedException(); }
    }
}
