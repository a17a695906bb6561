using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using BRILAVIO.BriroVio.Client.AccessWin;
using BRILAVIO.BriroVio.Server.CommServer.Api;
using BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky.UdpLinky;
using BRILAVIO.BriroVio.Server.CommServer.Api.Ovladani;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BriroVio.Tests
{
    /// <summary>
    /// The monitor when the device manager can't be reached, and stopping the communication
    /// server's UDP line.
    /// </summary>
    public class MonitorCommTests
    {
        private static readonly BindingFlags vse = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        private static readonly Assembly commServer = typeof(IDKarty).Assembly;

        private static int volnyPort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // The refresh writes the error of a manager that can't be reached into the manager's state cell (Mono's
        // remoting reports the refused connection as a RemotingException, which ended the client).
        [Fact]
        public void TheMonitorShowsAnUnreachableManagersErrorInItsRow()
        {
            MonitorSpravceControl monitor = new MonitorSpravceControl { Visible = false };
            IntPtr handle = monitor.Handle;
            TreeList tree = (TreeList)typeof(MonitorSpravceControl).GetField("treeList1", vse).GetValue(monitor);
            TreeListNode spravce = tree.AppendNode(new object[] { "Správce" }, -1);
            tree.AppendNode(new object[] { "Terminál" }, tree.AppendNode(new object[] { "Linka" }, spravce)).Tag = new AdresovyBodInfo { Id = Guid.NewGuid() };
            typeof(MonitorSpravceControl).GetField("nodeSpravce", vse).SetValue(monitor, spravce);
            monitor.OvladaniSpravce = (IOvladaniSpravce)Activator.GetObject(typeof(IOvladaniSpravce), "tcp://127.0.0.1:" + volnyPort() + "/OvladaniSpravce.rem");
            typeof(MonitorSpravceControl).GetMethod("aktualizujUdaje", vse).Invoke(monitor, new object[] { tree.Nodes });
            Assert.Contains("refused", (string)spravce.GetValue(typeof(MonitorSpravceControl).GetField("columnStavPosledniKomunikace", vse).GetValue(monitor)));
            monitor.Dispose();
        }

        // Disposing the device manager stops its UDP line's polling: the terminal hears nothing more (the line's Dispose
        // hid the base's, which the manager calls, so the line polled on after "Služba ukončena").
        [Fact]
        public void ADisposedManagerStopsPollingItsUdpLine()
        {
            commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.OvladaniSpravce").GetField("DataProSpravceRemUrl", vse).SetValue(null, "tcp://127.0.0.1:1/DataProSpravce");
            using (UdpClient terminal = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                terminal.Client.ReceiveTimeout = 3000;
                AdresovyBodInfo bod = new AdresovyBodInfo { Id = Guid.NewGuid(), Aktivni = true, Parametry_HWAdresa = 1, TypAdresovehoBodu = TypAdresovehoBodu.KMC };
                EthernetLinkaInfo linka = new EthernetLinkaInfo { Id = Guid.NewGuid(), IPAddress = IPAddress.Loopback, Port = ((IPEndPoint)terminal.Client.LocalEndPoint).Port, AdresoveBody = new[] { bod } };
                Type typ = commServer.GetType("BRILAVIO.BriroVio.Server.CommServer.Kernel.SpravceZarizeni");
                object spravce = Activator.CreateInstance(typ, vse, null, new object[] { null }, null);
                typ.GetMethod("Synchronize", vse).Invoke(spravce, new object[] { new SpravceZarizeniInfo { Id = Guid.NewGuid(), KomunikacniLinky = new[] { linka } } });
                IPEndPoint od = new IPEndPoint(IPAddress.Any, 0);
                terminal.Receive(ref od);
                ((IDisposable)spravce).Dispose();
                Assert.Throws<SocketException>(() => terminal.Receive(ref od));
            }
        }
    }
}
