using BRILAVIO.BriroVio.Attendance;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Global;
using BRILAVIO.BriroVio.Common;
using BRILAVIO.BriroVio.Core;
using BRILAVIO.BriroVio.Client;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class SmenaModelDataPackClient : EmbeddedDataPackClient
    {   
        protected override string GetPrvekAlias()
        {
            // The alias does not follow the class name, so renaming the class leaves this string
            // unchanged.
            return "DpModelPracovniDoby";
        }
    }
}
