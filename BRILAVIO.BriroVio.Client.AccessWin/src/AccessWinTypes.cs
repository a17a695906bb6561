namespace BRILAVIO.BriroVio.Client.AccessWin
{
    /// <summary>
    /// Card-number formats of the active (APR) and passive (TWN) readers in the global configuration;
    /// the value is the item's position in the format combo.
    /// </summary>
    public enum APRFormatych
    {
        Format24 = 0,
        Format32 = 1,
        Format40 = 2,
        FormatUser = 3
    }

    /// <summary>
    /// Event codes of received data: Undefined stands for no event code (the field is then
    /// translated only by its resource-key prefix).
    /// </summary>
    public enum UdalostEv
    {
        Undefined = -1
    }
}
