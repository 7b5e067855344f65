namespace ValriNor.WSDesktop
{
    /// <summary>
    /// A demo page that PPDemo hands the device handle to each time the page is selected.
    /// </summary>
    public interface IDemoMTPinPad
    {
        MTPPSCRANET.MTPPSCRA IPAD { set; }
    }
}
