using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.ImportExport;

namespace BRILAVIO.BriroVio.Client.ImportExportModules
{
    /// <summary>
    /// Bazova trida pro import a export
    /// </summary>
    public abstract class BaseImportExport
    {
        /// <summary>
        /// Seznam sloupcu do hlavicky agregace z force vydani
        /// </summary>
        /// <returns>Seznam sloupcu</returns>
        public abstract List<MapovaniSloupcuItem> GetHlavicka();

        /// <summary>
        /// Importuje dodaný soubor
        /// </summary>
        /// <param name="log">Handler pro čtení/zápis do logu</param>
        public abstract bool Import(ImpExpLog log);
        /// <summary>
        /// Exportuje na základě dodaných agregátů o datu od-do
        /// </summary>
        /// <param name="runDate">Datum od kdy brát výdej poslední do dneška nebi princip do posledního dne</param>
        /// <param name="lastDate">Datum do kdy brát poslední výdej</param>
        /// <param name="log">Logovací třída</param>
        public abstract bool Export(ImpExpLog log, DateTime runDate, DateTime? lastDate);

        public static string GetTypeName(Type type)
        {
            string assemblyQualifiedName = type.AssemblyQualifiedName;
            int index;
            // A type name containing commas, such as a generic with assembly-qualified arguments,
            // would be cut at the wrong place.
            index = assemblyQualifiedName.IndexOf(',', 0);
            index = assemblyQualifiedName.IndexOf(',', index + 1);
            // Remove throws when fewer than two commas exist, so the input must carry an assembly
            // part.
            return assemblyQualifiedName.Remove(index);
        }
           
    }
}
