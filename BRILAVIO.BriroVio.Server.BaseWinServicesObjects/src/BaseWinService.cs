using System;
using System.Diagnostics;
using System.ServiceProcess;

namespace BRILAVIO.BriroVio.Server.BaseWinServicesObjects
{
    /// <summary>
    /// Windows service over one kernel; in console mode the kernel writes its log to the console,
    /// otherwise to the service's event log.
    /// </summary>
    public class BaseWinService : ServiceBase
    {
        private IKernel kernel;
        private Boolean consoleMode;

        internal BaseWinService(String serviceName, IKernel kernel)
        {
            this.ServiceName = serviceName;
            this.kernel = kernel;
        }

        protected override void OnStart(String[] args)
        {
            kernel.Start(WriteLog);
        }

        protected override void OnStop()
        {
            kernel.Stop();
        }

        /// <summary>
        /// Starts the kernel, prints the text returned by afterConsoleStart, waits for return and
        /// stops the kernel.
        /// </summary>
        internal void RunConsole(AfterConsoleStartHandler afterConsoleStart)
        {
            consoleMode = true;
            OnStart(null);
            if (afterConsoleStart != null)
            {
                Console.WriteLine(afterConsoleStart(this));
            }
            Console.ReadLine();
            OnStop();
        }

        private void WriteLog(String message, EventLogEntryType type)
        {
            if (consoleMode)
            {
                Console.WriteLine("{0} - {1} - {2}", DateTime.Now, type, message);
            }
            else
            {
                EventLog.WriteEntry(message, type);
            }
        }
    }
}
