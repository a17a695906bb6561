/*
 * Runs the application server through Run: it passes two names, reads the command line, then calls
 * Do, and the using block disposes Run.
 */
namespace BRILAVIO.BriroVio.Server.AppServer
{
    class Program
    {
        static void Main(string[] args)
        {
            using (BRILAVIO.BriroVio.Server.BaseWinServicesObjects.Run serviceRun = new BRILAVIO.BriroVio.Server.BaseWinServicesObjects.Run("BriroVio Application Server", "BriroVio"))
            {
                // Used only in console mode, where this text is printed after the kernel starts.
                serviceRun.AfterConsoleStart += delegate(BRILAVIO.BriroVio.Server.BaseWinServicesObjects.BaseWinService inst) { return "Press <return> to stop"; };
                serviceRun.ParseCommandLine(args);
                serviceRun.Do();
            }
        }
    }
}
