namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.KomunikacniLiky.BRILAVIO.UdpLinky
{
    /// <summary>
    /// Terminály připojené vlastním Ethernetem.
    /// </summary>
    internal class EthernetLinka : UdpLinka
    {
    }

    /// <summary>
    /// Terminály na sériové lince za převodníkem Ethernet/RS485.
    /// </summary>
    internal class EthernetConvertorLinka : UdpLinka
    {
    }
}
