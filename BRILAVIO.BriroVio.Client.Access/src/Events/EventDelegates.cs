/*
 * Declares the signatures of the client's events, all in the standard .NET shape of a sender
 * object plus an argument object. Handlers attached to one of these events must match that event's
 * argument type exactly.
 */
namespace BRILAVIO.BriroVio.Client.Access.Events
{
    using System;

    public delegate void ControlHandsFingerClickEventHandler(object sender, ControlHandsFingerClickEventArgs e);
    /// <summary>
    /// Dialog cancellation and reader connection changes pass plain EventArgs, so they carry no
    /// data beyond the fact that they fired.
    /// </summary>
    public delegate void DialogCanceledEventHandler(object sender, EventArgs e);
    public delegate void FingerPrintReadEventHandler(object sender, FingerPrintReadEventArgs e);
    public delegate void HsProgrammingUserConfigValueChnagedEventHandler(object sender, HsProgUserConfChangedEventArgs e);
    public delegate void IdentifikatorReadEventHandler(object sender, IdentifikatorReadEventArgs e);
    public delegate void MessengeDefinicePropertyChangedEventHandler(Object sender, MessengeDefinicePropertyChangedEventArgs e);
    public delegate void PortDetectEventHandler(object sender, PortDetectEventArgs e);
    public delegate void PortIdentifierReadEventHandler(object sender, PortIdentifierReadEventArgs e);
    public delegate void ReadersConnectionChangedEventHandler(object sender, EventArgs e);
    public delegate void SnimacKaretReadEventHandler(object sender, SnimacKaretReadEventArgs e);
}
