using System;
using System.Diagnostics;
namespace BRILAVIO.BriroVio.Server.BaseWinServicesObjects
{
    /// <summary>
    /// Lets the kernel write log entries without knowing whether it runs as a service or in a
    /// console.
    /// </summary>
    public delegate void WriteLogHandler(String message, EventLogEntryType type);

    public interface IKernel
    {
        /// <summary>
        /// Avvio di un seervizio
        /// </summary>
        void Start(WriteLogHandler writeLog);

        /// <summary>
        /// Stop del servizio
        /// </summary>
        void Stop();
    }
}
