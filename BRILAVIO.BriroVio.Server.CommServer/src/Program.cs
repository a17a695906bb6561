/*
 * Starts the communication server through a service runner. The runner gets a display name and the
 * product name, adds a console stop prompt, reads the command-line arguments and then runs.
 */
namespace BRILAVIO.BriroVio.Server.CommServer
{
    class Program
    {
        static void Main(string[] args)
        {
            using (BRILAVIO.BriroVio.Server.BaseWinServicesObjects.Run serviceRun = new BRILAVIO.BriroVio.Server.BaseWinServicesObjects.Run("AktiveNext Communication Server", KernelContainer.ProductName))
            {
                serviceRun.AfterConsoleStart += delegate(BRILAVIO.BriroVio.Server.BaseWinServicesObjects.BaseWinService inst) { return "Press <return> to stop"; };
                serviceRun.ParseCommandLine(args);
                serviceRun.Do();
            }
        }
    }
}
