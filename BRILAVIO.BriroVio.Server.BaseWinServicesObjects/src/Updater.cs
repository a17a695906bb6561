/*
 * Static Start and Stop methods; calling either returns at once without any effect.
 */
using System.ServiceProcess;

namespace BRILAVIO.BriroVio.Server.BaseWinServicesObjects
{
    public static class Updater
    {
        public static void Start(){
        }
        public static void Stop()
        {
        }
    }
}
