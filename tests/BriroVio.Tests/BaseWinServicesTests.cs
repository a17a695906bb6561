/*
 * Checks how WinServicesSupport.GetOperation turns command-line switches into a ServiceOperation,
 * and what Run does when asked to uninstall a service that is not installed. The uninstall test
 * captures console output to compare the printed message.
 */
using System;
using System.IO;
using BRILAVIO.BriroVio.Server.BaseWinServicesObjects;
using Xunit;

namespace BriroVio.Tests
{
    public class BaseWinServicesTests
    {
        [Theory]
        [InlineData("/install", ServiceOperation.Install)]
        [InlineData("-U", ServiceOperation.Uninstall)]
        [InlineData("/Console", ServiceOperation.Console)]
        public void OneSwitchSelectsItsOperation(string parameter, ServiceOperation expected)
        {
            ServiceOperation operation;
            // Each single switch returns true with its operation; the cases show that both / and -
            // prefixes work, that case is ignored, and that a short form such as -U is accepted.
            Assert.True(WinServicesSupport.GetOperation(new[] { parameter }, out operation));
            Assert.Equal(expected, operation);
        }

        [Fact]
        public void NoneSeveralOrUnknownSwitchesFailAndLeaveConsole()
        {
            // The failing inputs are no switch at all, two switches together (/i and /u), and one
            // unknown switch.
            foreach (string[] parameters in new[] { new string[0], new[] { "/i", "/u" }, new[] { "/x" } })
            {
                ServiceOperation operation;
                Assert.False(WinServicesSupport.GetOperation(parameters, out operation));
                // Even on failure the out value is Console, so a caller that ignores the result
                // runs in console mode.
                Assert.Equal(ServiceOperation.Console, operation);
            }
        }

        [Fact]
        public void UninstallOfServiceNotInstalledOnlySaysSo()
        {
            // Console.Out is swapped for a StringWriter to capture what Run prints, and it is
            // restored in finally so later tests write to the real console.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                using (Run run = new Run("BriroVio.Tests.NoSuchService", "Tests"))
                {
                    // The switch is parsed first and Do then acts on the operation it selected;
                    // disposal follows through using.
                    run.ParseCommandLine(new[] { "-uninstall" });
                    run.Do();
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            // The only expected output is this one line, and no exception escapes Do.
            Assert.Equal("BriroVio.Tests.NoSuchService is not installed", output.ToString().Trim());
        }
    }
}
