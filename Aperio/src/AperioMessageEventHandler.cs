/*
 * Signature for handlers of decoded messages, which are raised on the thread pool.
 */
using Aperio.Messages;

namespace Aperio
{
    public delegate void AperioMessageEventHandler(object sender, AperioMessageEventArgs args);
}
