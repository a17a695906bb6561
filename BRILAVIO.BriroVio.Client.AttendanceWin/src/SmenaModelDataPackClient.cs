/*
 * EmbeddedDataPackClient subclass overriding only GetPrvekAlias; the returned alias does not reuse
 * the class name's wording.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class SmenaModelDataPackClient : EmbeddedDataPackClient
    {   
        protected override string GetPrvekAlias()
        {
            return "DpModelPracovniDoby";
        }
    }
}
