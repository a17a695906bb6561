/*
 * Base for commands queued per device; ToTransportData gives the payload placed inside one frame.
 */
namespace Aperio.Commands
{
    public abstract class AperioCommand
    {
        internal abstract byte[] ToTransportData();
    }
}
