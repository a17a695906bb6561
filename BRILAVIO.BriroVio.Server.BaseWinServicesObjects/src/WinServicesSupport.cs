/*
 * Maps the program's command-line arguments to a ServiceOperation, telling callers whether the
 * arguments were usable.
 */
using System;
using System.ServiceProcess;
namespace BRILAVIO.BriroVio.Server.BaseWinServicesObjects
{
    public class WinServicesSupport
    {
        #region Public Methods

        public static Boolean GetOperation(String[] parameters, out ServiceOperation operation)
        {
            // The out value starts as Console and stays Console whenever false is returned.
            operation = ServiceOperation.Console;

            // Exactly one argument is accepted: none or two or more return false.
            if (parameters.Length != 1)
            {
                return false;
            }

            // Lowercasing makes matching case-insensitive, so "/INSTALL" and "-i" both give
            // Install; each option takes either a "-" or a "/" prefix.
            switch (parameters[0].ToLower())
            {
                case "-i":
                case "/i":
                case "-install":
                case "/install":
                    operation = ServiceOperation.Install;
                    break;

                case "-u":
                case "/u":
                case "-uninstall":
                case "/uninstall":
                    operation = ServiceOperation.Uninstall;
                    break;

                case "-c":
                case "/c":
                case "-console":
                case "/console":
                    operation = ServiceOperation.Console;
                    break;

                // An unrecognized argument returns false.
                default:
                    return false;
            }

            return true;
        }
        #endregion
    }
}
