/*
 * Remoting sink that rejects calls coming from another computer unless RemoteAdminNet is set. The
 * same class serves as the provider named in the configuration and as the sink: CreateSink makes a
 * new instance linked to the sink of the next provider. Each message's client address is read from
 * the transport headers, and allowed calls are passed down the chain unchanged.
 */
using System.Collections;
using System.IO;
using System.Net;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace BRILAVIO.BriroVio.Server.CommServer
{
    /// <summary>
    /// Sink serverového kanálu ovládání správce (CommServer.exe.config, serverProviders): volání
    /// z jiné adresy než z tohoto počítače odmítne, dokud správce nemá povolenou vzdálenou správu
    /// (RemoteAdminNet ze správce zařízení).
    /// </summary>
    public class LocalhostFilterSink : IServerChannelSinkProvider, IServerChannelSink
    {
        /// <summary>
        /// Static and read on every message, so all sinks see a change from their next call on.
        /// </summary>
        internal static bool RemoteAdminNet;

        private IServerChannelSinkProvider next;
        private IServerChannelSink nextSink;

        public LocalhostFilterSink()
        {
        }

        /// <summary>
        /// Remoting configuration creates providers through this (IDictionary, ICollection)
        /// constructor; both arguments are ignored.
        /// </summary>
        public LocalhostFilterSink(IDictionary properties, ICollection providerData)
        {
        }

        public IServerChannelSinkProvider Next
        {
            get { return next; }
            set { next = value; }
        }

        public void GetChannelData(IChannelDataStore channelData)
        {
        }

        public IServerChannelSink CreateSink(IChannelReceiver channel)
        {
            LocalhostFilterSink sink = new LocalhostFilterSink();
            // The new sink is chained to the sink of the next provider; a provider with no next
            // one gets null.
            sink.nextSink = next != null ? next.CreateSink(channel) : null;
            return sink;
        }

        public IServerChannelSink NextChannelSink
        {
            get { return nextSink; }
        }

        public IDictionary Properties
        {
            get { return null; }
        }

        public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders, Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            IPAddress adresa = requestHeaders[CommonTransportKeys.IPAddress] as IPAddress;
            if (!RemoteAdminNet && adresa != null && !IPAddress.IsLoopback(adresa))
                throw new System.Runtime.Remoting.RemotingException("Vzdálená správa správce zařízení není povolena (" + adresa + ")");
            // The sink is pushed so an asynchronous reply comes back through AsyncProcessResponse.
            // It is popped only when processing was not async, because an async reply still needs
            // it on the stack.
            sinkStack.Push(this, null);
            ServerProcessing vysledek = nextSink.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream, out responseMsg, out responseHeaders, out responseStream);
            if (vysledek != ServerProcessing.Async)
                sinkStack.Pop(this);
            return vysledek;
        }

        public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            // Replies are passed on unchanged.
            sinkStack.AsyncProcessResponse(msg, headers, stream);
        }

        public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
        {
            // Null means this sink supplies no response stream of its own.
            return null;
        }
    }
}
