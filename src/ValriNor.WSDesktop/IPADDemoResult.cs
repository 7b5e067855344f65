namespace ValriNor.WSDesktop
{
    /// <summary>
    /// Return codes of the SDK's openDevice and closeDevice that MainPage tests.
    /// </summary>
    public enum IPADDemoResult
    {
        SUCCESS = 0,
        DEVICE_NOT_OPEN = 1,
    }
}
