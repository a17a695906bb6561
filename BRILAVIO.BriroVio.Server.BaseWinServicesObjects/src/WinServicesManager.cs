/*
 * Checks whether a Windows service with a given name is installed on the local machine. The name
 * is fixed at construction, and each check opens a new ServiceController for it and reads the
 * service's status.
 */
using System;
using System.ServiceProcess;
using System.Diagnostics;
namespace BRILAVIO.BriroVio.Server.BaseWinServicesObjects
{
    public class WinServicesManager
    {
        #region attributes

        /// <summary>
        /// Name del Servicios di WIndows
        /// </summary>
        private String serviceName;

        #endregion

        public string ServiceName
        {
            get
            {
                return serviceName;
            }
        }
        public WinServicesManager(String serviceName)
        {
            this.serviceName = serviceName;
        }
        #region Public Methods

        /// <summary>
        /// Verifica se il servizio è installato
        /// </summary>
        public Boolean IsServiceInstalled()
        {
            // Constructing the controller does not check that the service exists; only reading a
            // property such as Status does.
            using (ServiceController s = new ServiceController(this.serviceName))
            {
                try
                {
                    // The value itself is unused: the read is only there to find out whether it
                    // throws.
                    ServiceControllerStatus rs = s.Status;
                }
                catch (System.InvalidOperationException)
                {
                    // ServiceController throws InvalidOperationException when no service with this
                    // name exists, so that case means not installed.
                    return false;
                }
                catch (Exception ex)
                {
                    // Any other failure is logged to the event log under the "ServiceManager"
                    // source and also reported as not installed.
                    System.Diagnostics.EventLog.WriteEntry("ServiceManager", ex.ToString(), EventLogEntryType.Error);
                    return false;
                }
                return true;
            }
        }
        #endregion
    }
}
