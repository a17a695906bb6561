/*
 * EmbeddedDataPackClient subclass whose sole member is a GetPrvekAlias override returning one
 * constant alias string.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public class MzdovaSlozkaSystemovaDataPackClient : EmbeddedDataPackClient
    {   
        protected override string GetPrvekAlias()
        {
            return "DPMzdovaSlozkaSystemova";
        }
    }
}
