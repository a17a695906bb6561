using System;

using BRILAVIO.BriroVio.Client.ImportExport;

namespace BRILAVIO.BriroVio.Client.ImportExportModules
{
    public partial class ImpExpModuleClient : MarshalByRefObject
    {
    }
}
