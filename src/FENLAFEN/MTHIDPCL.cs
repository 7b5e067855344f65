using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Devices.Enumeration;
using Windows.Devices.HumanInterfaceDevice;
using Windows.Storage.Streams;


namespace FENLAFEN
{
    /// <summary>
    /// .Net wrapper for Windows HID devices
    /// </summary>
    public partial class MTHIDPCL
    {

        private HidDevice hidDevice;
        private DeviceWatcher watcher;
        private string DeviceId;
        public const string HID_DEVICE_NAME_HEADER = "USB://";

        private static ushort PCIPED_USAGE_PAGE = 65312;
        private static ushort PCIPED_USAGE_ID = 1;

        private static string DYNAPRO_GET_SERIAL_NUMBER = "1A05";
        private static byte DYNAPRO_GET_SERIAL_NUMBER_RESPONSE = 0x1A;

        private static Mutex lockMutex = new Mutex();




        /// <summary>
        /// Event handler for when HID device reports input
        /// </summary>
        public event EventHandler<byte[]> OnInputReported;
        /// <summary>
        /// Event handler when a usb device is removed
        /// </summary>
        public event EventHandler OnDeviceRemoved;




        ~MTHIDPCL()
        {
            if (this.hidDevice != null)
            {
                try
                {
                    hidDevice.Dispose();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Retrieves a list of available HID devices that match PCPID product Id's and usage page
        /// </summary>
        /// <returns></returns>
        public async static Task<List<HIDDeviceInfo>> GetDeviceList()
        {
                ushort[] productIds = { 0x3004, 0x3009 };

                List<HIDDeviceInfo> deviceInfoList = new List<HIDDeviceInfo>();

                try
                {
                    ushort vendorId = 0x0801;

                    foreach (ushort productId in productIds)
                    {//Get the selector string for all attached HID Devices that match our parameters
                        string selector = HidDevice.GetDeviceSelector(PCIPED_USAGE_PAGE, PCIPED_USAGE_ID, vendorId, productId);

                        // Blocking on the lookup with Wait keeps the device order of the first
                        // product id ahead of the second; the awaited FindAllAsync below only runs
                        // if the task is not completed after Wait returns.
                        Task<DeviceInformationCollection> dt = Task.Run<DeviceInformationCollection>(async () =>
                        {
                            return await DeviceInformation.FindAllAsync(selector);
                        });

                        dt.Wait();
                        DeviceInformationCollection detectedDevices;

                        if (dt.IsCompleted)
                        {
                            detectedDevices = dt.Result;
                        }
                        else
                        {//get the matching collection of devices
                            detectedDevices = await DeviceInformation.FindAllAsync(selector);
                        }

                        foreach (DeviceInformation devInfo in detectedDevices)
                        {
                            HIDDeviceInfo info = new HIDDeviceInfo();
                            info.DevicePath = devInfo.Id;
                            info.Name = devInfo.Name;

                            //Ensure that device names are unique
                            int dupCount = 0;
                            foreach (HIDDeviceInfo existingDeviceInfo in deviceInfoList)
                            {
                                if (existingDeviceInfo.Name == info.Name)
                                {
                                    dupCount++;
                                    info.Name = devInfo.Name + " " + dupCount;
                                }
                            }

                            deviceInfoList.Add(info);
                        }
                    }
                }
                catch (Exception) { }
                return deviceInfoList;
        }

        private void inputReceived(HidDevice dev, HidInputReportReceivedEventArgs e)
        {
            // Subscriber exceptions are swallowed so a failing handler cannot break the HID input
            // callback.
            if (OnInputReported != null)
            {
                try
                {
                    // The report buffer is copied to a new array, so the report bytes are a
                    // separate copy for each event.
                    OnInputReported(this, e.Report.Data.ToArray());
                }
                catch { }
            }
        }

        private void watchRemoved(DeviceWatcher sender, DeviceInformationUpdate update)
        {
            // Close runs before OnDeviceRemoved is raised, so handlers see the instance already
            // closed. The event is raised with null event args.
            if (update.Id == DeviceId)
            {
                Close();
                if (OnDeviceRemoved != null)
                {
                    OnDeviceRemoved(this, null);
                }
            }
        }

        /// <summary>
        /// Opens the HID device
        /// </summary>
        /// <param name="deviceInfo">HIDDeviceInfo object containing device identification and path information</param>
        /// <returns>true if the connection successfully opened, false otherwise</returns>
        public async Task<bool> Open(HIDDeviceInfo deviceInfo)
        {
            // Any previously opened device is disposed first, so one instance holds at most one
            // open HidDevice.
            if (hidDevice != null)
            {
                hidDevice.Dispose();
                hidDevice = null;
            }

            try
            {//Get the device Id string from the HIDDeviceInfo instance and open the device
                // A failed open is swallowed and leaves hidDevice null, and the method then
                // returns false.
                hidDevice = await HidDevice.FromIdAsync(deviceInfo.DevicePath, Windows.Storage.FileAccessMode.ReadWrite);
            }
            catch (Exception)
            {
            }

            if (hidDevice != null)
            {
                watcher = DeviceInformation.CreateWatcher();
                watcher.Removed += (sender, update) => { };
                watcher.Added += (sender, update) => { };
                // Only Updated is routed to watchRemoved; Added and Removed get empty handlers,
                // and Close plus OnDeviceRemoved fire only when an update's Id equals the opened
                // device path.
                watcher.Updated += (sender, update) => { watchRemoved(sender, update); };
                watcher.Start();

                //device needs to be enabled to recieve events
                await MTHIDPCL.SetFeature(hidDevice, new byte[] { 0x1 }); //enable auto events
                hidDevice.InputReportReceived += inputReceived;
                // DeviceId is set last, so watchRemoved cannot match this device until the open
                // sequence has finished.
                this.DeviceId = deviceInfo.DevicePath;
            }

            return (hidDevice != null);
        }

        /// <summary>
        /// Closes the HID device and undoes what Open set up
        /// </summary>
        public void Close()
        {
            if (watcher != null)
            {
                if (watcher.Status == DeviceWatcherStatus.Started || watcher.Status == DeviceWatcherStatus.EnumerationCompleted)
                {
                    watcher.Stop();
                }
                watcher = null;
            }
            if (hidDevice != null)
            {
                hidDevice.InputReportReceived -= inputReceived;
                hidDevice.Dispose();
                hidDevice = null;
            }
            DeviceId = null;
        }

        /// <summary>
        /// Opens a HID device from the device path
        /// </summary>
        /// <param name="devicePath">String format of the device path</param>
        /// <returns>true if the connection was successfully opened, false otherwise</returns>
        public async Task<bool> Open(string devicePath)
        {
            // Unlike the other overload, this one does not dispose an existing device first and
            // calls Close when opening or enabling auto events throws.
            try
            {
                hidDevice = await HidDevice.FromIdAsync(devicePath, Windows.Storage.FileAccessMode.ReadWrite);

                if (hidDevice != null)
                {
                    watcher = DeviceInformation.CreateWatcher();
                    watcher.Removed += (sender, update) => { };
                    watcher.Added += (sender, update) => { };
                    watcher.Updated += (sender, update) => { watchRemoved(sender, update); };
                    watcher.Start();

                    //device needs to be enabled to recieve events
                    await MTHIDPCL.SetFeature(hidDevice, new byte[] { 0x1 }); //enable auto events
                    hidDevice.InputReportReceived += inputReceived;
                    this.DeviceId = devicePath;
                }
            }
            catch (Exception)
            {
                this.Close();
            }

            return (hidDevice != null);
        }

        /// <summary>
        /// Retrieves a feature report for the specified report ID
        /// </summary>
        /// <param name="hid">HidDevice object for communication</param>
        /// <param name="reportId">Byte denoting feature report ID</param>
        /// <returns>Returns the feature report byte array</returns>
        public static async Task<byte[]> GetFeature(HidDevice hid, byte reportId)
        {
            HidFeatureReport rpt = await hid.GetFeatureReportAsync(reportId);

            // The array is sized from the buffer length, so it holds the whole report including
            // the report id byte that the buffer carries.
            DataReader reader = DataReader.FromBuffer(rpt.Data);
            byte[] outArray = new byte[rpt.Data.Length];
            reader.ReadBytes(outArray);
            return outArray;
        }

        /// <summary>
        /// Sends a HID feature report as a byte array 
        /// </summary>
        /// <param name="report">byte array containing the feature report</param>
        /// <returns>Returns the number of bytes sent</returns>
        public static async Task<uint> SetFeature(HidDevice hid, byte[] report)
        {
            HidFeatureReport rpt = hid.CreateFeatureReport();

            // The bytes are written from the start of the report created by CreateFeatureReport,
            // so the first byte supplied is taken as the report id.
            rpt.Data.AsStream().Write(report, 0, report.Length);

            return await hid.SendFeatureReportAsync(rpt);
        }


        /// <summary>
        /// Sends a HID feature report as a hex string
        /// </summary>
        /// <param name="hex">Hex representation of the byte array</param>
        /// <returns>Returns the number of bytes Sent</returns>
        public static async Task<uint> SetFeature(HidDevice hid, string hex)
        {
            // The hex text is parsed by TelsaLio.utils.HexStringToByteArray and the resulting
            // bytes are sent as the report.
            return await SetFeature(hid, TelsaLio.utils.HexStringToByteArray(hex));
        }

        /// <summary>
        /// Sends a HID feature report as a hex string
        /// </summary>
        /// <param name="hex">Hex representation of the byte array</param>
        /// <returns>Returns the number of bytes Sent</returns>
        public async Task<uint> SetFeature(string hex)
        {
            if (hidDevice != null)
            {
                return await SetFeature(hidDevice, hex);
            }
            // 0 is returned when no device is open, the same value as a send that reported no
            // bytes written.
            return 0;
        }

        /// <summary>
        /// Sends a HID feature report as a byte array 
        /// </summary>
        /// <param name="report">byte array containing the feature report</param>
        /// <returns>Returns the number of bytes sent</returns>
        public async Task<uint> SetFeature(byte[] report)
        {
            if (hidDevice != null)
            {
                return await SetFeature(hidDevice, report);
            }
            return 0;
        }

        /// <summary>
        /// Retrieves a feature report for the specified report ID
        /// </summary>
        /// <param name="reportId">Byte denoting feature report ID</param>
        /// <returns>Returns the feature report byte array</returns>
        public async Task<byte[]> GetFeature(byte reportId)
        {
            // Errors and a missing device both give an empty array, so a caller cannot tell a
            // failed read from no device.
            try
            {
                if (hidDevice != null)
                {
                    return await GetFeature(hidDevice, reportId);
                }
            }
            catch (Exception)
            {
            }
            return new byte[0];
        }
    }
}
