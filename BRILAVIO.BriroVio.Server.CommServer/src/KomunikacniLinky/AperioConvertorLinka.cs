/*
 * Handles a communication line that reaches its address points through an Aperio converter module
 * at an IP endpoint. After the base class updates the address points, it reconnects the module to
 * the endpoint given in the line info.
 */
using System.Net;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.AdresoveBody;
using Aperio;
using BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky;
using BRILAVIO.BriroVio.Server.CommServer.Kernel;
using BRILAVIO.BriroVio.Server.CommServer.Api;

namespace BRILAVIO.BriroVio.Server.CommServer.KomunikacniLinky
{
    class AperioConvertorLinka:KomunikacniLinka
    {
        public AperioConvertorLinka()
        { }


        public AperioGnomeModule Module
        {
            get { return module; }
        }
        private AperioGnomeModule module = new AperioGnomeModule();

        public override void Synchronize(KomunikacniLinkaInfo linkaInfo)
        {
            base.Synchronize(linkaInfo);
            AperioConvertorLinkaInfo info = (AperioConvertorLinkaInfo)linkaInfo;
            IPEndPoint aperioAddress = new IPEndPoint(info.IPAddress, info.Port);
            // It reconnects only the first time or when the endpoint text changes, so resyncing
            // with the same address keeps the connection open.
            if (module.AdresaPrevodniku == null || module.AdresaPrevodniku.ToString() != aperioAddress.ToString())
            {
                module.Disconnect();
                module.Connect(aperioAddress);
            }
        }
        /// <summary>
        /// The module is disposed after the base class, which here has an empty Dispose.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            module.Dispose();
        }
    }
}
