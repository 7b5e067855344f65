namespace FENLAFEN
{
    /// <summary>
    /// A HID device found by MTHIDPCL.GetDeviceList: the path that Open takes and a unique name to show.
    /// </summary>
    public class HIDDeviceInfo
    {
        public string DevicePath { get; set; }
        public string Name { get; set; }
    }
}
