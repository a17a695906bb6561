/*
 * Starts a service executable from its command line. ParseCommandLine sets the operation, which
 * stays Console if it is never called. Do then either installs or uninstalls the executable as a
 * service, or wraps the first concrete IKernel class of the entry assembly in a BaseWinService and
 * runs it in the console, passing AfterConsoleStart on. Dispose releases only the service created
 * for a console run and does nothing after an install or uninstall.
 */
using System;
using System.Configuration.Install;
using System.Reflection;

namespace BRILAVIO.BriroVio.Server.BaseWinServicesObjects
{
    /// <summary>
    /// Returns the text shown once the service runs in the console.
    /// </summary>
    public delegate String AfterConsoleStartHandler(BaseWinService service);

    /// <summary>
    /// Start of a service program: installs, uninstalls or runs in the console the kernel (the
    /// IKernel class) of the program's exe.
    /// </summary>
    public class Run : IDisposable
    {
        private String serviceName;
        private String productName;
        private ServiceOperation operation = ServiceOperation.Console;
        private BaseWinService service;

        public event AfterConsoleStartHandler AfterConsoleStart;

        public Run(String serviceName, String productName)
        {
            this.serviceName = serviceName;
            this.productName = productName;
        }

        public void ParseCommandLine(String[] args)
        {
            WinServicesSupport.GetOperation(args, out operation);
        }

        public void Do()
        {
            switch (operation)
            {
                case ServiceOperation.Install:
                    Install(false);
                    break;
                case ServiceOperation.Uninstall:
                    Install(true);
                    break;
                default:
                    Console.WriteLine("{0} - {1}", productName, serviceName);
                    service = new BaseWinService(serviceName, CreateKernel());
                    service.RunConsole(AfterConsoleStart);
                    break;
            }
        }

        /// <summary>
        /// Runs installutil's work on the exe, whose RunInstaller classes register the service.
        /// </summary>
        private void Install(Boolean uninstall)
        {
            // Installing proceeds only when the service is not yet installed, and uninstalling
            // only when it is. In the other case a message is printed and nothing is changed.
            if (new WinServicesManager(serviceName).IsServiceInstalled() == uninstall)
            {
                String path = Assembly.GetEntryAssembly().Location;
                ManagedInstallerClass.InstallHelper(uninstall ? new String[] { "/u", path } : new String[] { path });
            }
            else
            {
                Console.WriteLine(uninstall ? "{0} is not installed" : "{0} is already installed", serviceName);
            }
        }

        private static IKernel CreateKernel()
        {
            foreach (Type type in Assembly.GetEntryAssembly().GetTypes())
            {
                // The first concrete type in GetTypes order is used, so an executable is expected
                // to hold a single kernel class. The true argument lets CreateInstance use a
                // non-public parameterless constructor.
                if (typeof(IKernel).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
                {
                    return (IKernel)Activator.CreateInstance(type, true);
                }
            }
            throw new InvalidOperationException("No IKernel class in " + Assembly.GetEntryAssembly().GetName().Name);
        }

        public void Dispose()
        {
            if (service != null)
            {
                service.Dispose();
                service = null;
            }
        }
    }
}
