using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.BaseWinServicesObjects;
using BRILAVIO.BriroVio.Server.GlobalService.ServerModuleRegister;

namespace BRILAVIO.BriroVio.Server.AppServer
{
    /// <summary>
    /// Jádro aplikačního serveru: otevře databázi (s AutoCreateDb vytvoří schéma všech modulů
    /// z oddílu dataAccess) a zveřejní služby modulů, které najde ServerModuleRegister v adresáři
    /// serveru, pod jmény, pod kterými je hledá ClientRemoting (CommonService jako "Common", ...),
    /// na kanálu TCP na 127.0.0.1 a portu z appSettings "Port". Modul se přidá tím, že jeho sestava
    /// služeb stojí vedle serveru (a jeho schéma v oddílu dataAccess).
    /// </summary>
    public class AppServerKernel : IKernel
    {
        private TcpChannel channel;

        public void Start(WriteLogHandler writeLog)
        {
            Start(Int32.Parse(ConfigurationManager.AppSettings["Port"]));
            BRILAVIO.BriroVio.Server.ImportExportModulesService.ImpExpAutomat.RestartAutomat();
            writeLog(string.Format("Listening on tcp://127.0.0.1:{0}/", Port), EventLogEntryType.Information);
        }

        /// <summary>
        /// Spustí server na portu port (0 = volný port, viz Port).
        /// </summary>
        public void Start(int port)
        {
            BaseDataAccess dataAccess = BaseDataAccess.Default;

            IDictionary properties = new Hashtable();
            properties["port"] = port;
            properties["bindTo"] = "127.0.0.1";
            properties["name"] = "tcp";
            channel = new TcpChannel(properties, null, null);
            ChannelServices.RegisterChannel(channel, false);

            foreach (KeyValuePair<string, Type> service in ServerModuleRegister.ObjectRegister.Services)
            {
                RemotingConfiguration.RegisterWellKnownServiceType(service.Value, service.Key, WellKnownObjectMode.SingleCall);
            }
        }

        /// <summary>
        /// Port, na kterém kanál naslouchá.
        /// </summary>
        public int Port
        {
            get { return new Uri(((ChannelDataStore)channel.ChannelData).ChannelUris[0]).Port; }
        }

        public void Stop()
        {
            BRILAVIO.BriroVio.Server.ImportExportModulesService.ImpExpAutomat.StopAutomat();
            if (channel != null)
            {
                channel.StopListening(null);
                ChannelServices.UnregisterChannel(channel);
                channel = null;
            }
        }
    }
}
