/*
 * A page that queries a card-reader/PIN-pad object of type MTPPSCRA through button handlers and
 * shows the results on the main page. The main page comes in through the constructor, and the
 * device object is assigned later through the write-only IPAD property. Each click handler calls
 * one device method, formats the returned value or structure as text, and passes it to
 * sendToDisplay. sendToDisplay adds this page's type name and a caller label, then hands the text
 * to MainPage.sendToDisplay. The handlers use m_IPAD directly, so IPAD must be assigned before any
 * button is clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using MTPPSCRANET;

using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;




namespace ValriNor.WSDesktop
{
        public sealed partial class DemoRequestDeviceInfo : Page, IDemoMTPinPad
        {
            /// <summary>
            /// Kept only so sendToDisplay can reach the shared display; it is cast to MainPage
            /// there, so it must really be a MainPage.
            /// </summary>
            private Page m_MainPage;
            /// <summary>
            /// The device every handler talks to; it is set only through the IPAD setter.
            /// </summary>
            private MTPPSCRA m_IPAD;

            public DemoRequestDeviceInfo(Page main, MTPPSCRA ipad)
            {
                this.InitializeComponent();
                m_MainPage = main;
            }

            public MTPPSCRA IPAD
            {
                set
                {
                    m_IPAD = value;
                }
            }

            /// <summary>
            /// Load and unload call the same routine with true and false, so whatever is attached
            /// on load matches what is removed on unload.
            /// </summary>
            private void Page_Loaded(object sender, RoutedEventArgs e)
            {
                setupDelagate(true, m_IPAD);
            }

            private void Page_Unloaded(object sender, RoutedEventArgs e)
            {
                setupDelagate(false, m_IPAD);
            }

            private void setupDelagate(bool addCallback, MTPPSCRA ipad)
            {

                // Loading can happen before IPAD is assigned, so a null device ends this routine
                // early.
                if (ipad == null)
                    return;

            }

            /*Utility method*/
            public Page MainUIPage
            {
                get
                {
                    return m_MainPage;
                }
            }

            /// <summary>
            /// When no caller is given, CallerMemberName fills in the calling method's name.
            /// Handlers here pass an explicit label, so the output reads like
            /// "DemoRequestDeviceInfo getKSN =&gt; 1234...".
            /// </summary>
            private void sendToDisplay(String message, [CallerMemberName] string caller = "")
            {
                ((MainPage)MainUIPage).sendToDisplay(String.Format("{0} {1} => {2}", this.GetType().Name, caller, message));
            }

            private void btRequestDeviceInfo_Click(object sender, RoutedEventArgs e)
            {
                int err = 0;
                // SelectedIndex is -1 when nothing is chosen, and then nothing is sent; otherwise
                // the index itself is used as the request mode.
                int selectedReqMode = cmbReqMode.SelectedIndex;
                if (selectedReqMode >= 0)
                {
                    // err is passed by reference but is not shown or checked afterwards.
                    string result = m_IPAD.requestDeviceInformation(selectedReqMode, ref err);
                    // SelectionBoxItem puts the chosen item's text in front of the result.
                    sendToDisplay(String.Format("{0} {1}", cmbReqMode.SelectionBoxItem, result), "requestDeviceInformation");
                }
            }


            private void btGetInfo_Click(object sender, RoutedEventArgs e)
            {
                // The info query runs only while the device reports itself connected; otherwise a
                // notice is shown instead.
                if (m_IPAD.isDeviceConnected)
                {
                    IPADDevInfo info = m_IPAD.getIPADInfoData();

                    StringBuilder sb = new StringBuilder("\n");
                    sb.Append(String.Format("Model: {0}\n", info.Model));
                    sb.Append(String.Format("Serial: {0}\n", info.Serial));
                    // For an integer PID, X2 gives uppercase hex padded to at least two digits: 5
                    // becomes 05 and 300 becomes 12C.
                    sb.Append(String.Format("PID: {0:X2}\n", info.PID));
                    sb.Append(String.Format("FWVersion: {0}\n", info.FWVersion));
                    sb.Append(String.Format("Version: {0}\n", info.Version));
                    sb.Append(String.Format("VID: {0:X2}\n", info.VID));

                    sendToDisplay(String.Format("{0} ", sb.ToString()), "getIPADInfoData");
                }
                else
                {
                    sendToDisplay("Device is not opened!", "btGetInfo_Click");
                }
            }

            private void btGetDeviceStatus_Click(object sender, RoutedEventArgs e)
            {
                int err = 0;
                DEV_STATE_STAT info = m_IPAD.requestDeviceStatus(ref err);

                StringBuilder sb = new StringBuilder("\n");
                sb.Append(String.Format("nDeviceState: {0}\n", info.nDeviceState));
                sb.Append(String.Format("nDevCertStatus: {0}\n", info.nDevCertStatus));
                sb.Append(String.Format("nDeviceStatus: {0:X2}\n", info.nDeviceStatus));
                sb.Append(String.Format("nHWStatus: {0}\n", info.nHWStatus));
                sb.Append(String.Format("nICCMasterSessKeyStatus: {0}\n", info.nICCMasterSessKeyStatus));
                sb.Append(String.Format("nSessionState: {0}\n", info.nSessionState));

                sendToDisplay(String.Format("{0} ", sb.ToString()), "requestDeviceStatus");
            }

            private void btGetDeviceKernel_Click(object sender, RoutedEventArgs e)
            {

                // Converts the combo box position into the kernel request code sent to the device;
                // the codes jump after position 4, so the index cannot be passed through directly.
                Dictionary<int, int> kernelValues = new Dictionary<int, int>();
                kernelValues.Add(0, 0);
                kernelValues.Add(1, 1);
                kernelValues.Add(2, 2);
                kernelValues.Add(3, 3);
                kernelValues.Add(4, 4);
                kernelValues.Add(5, 16);
                kernelValues.Add(6, 17);
                kernelValues.Add(7, 18);
                kernelValues.Add(8, 19);
                kernelValues.Add(9, 20);
                kernelValues.Add(10, 31);
                kernelValues.Add(11, 32);

                int reqKernel;
                // Any index with no entry, including -1 for no selection, leaves the handler
                // without contacting the device.
                if (!kernelValues.TryGetValue(cmbReqKernel.SelectedIndex, out reqKernel))
                    return;

                // The device fills this 32-byte buffer, and only bytes 2 through 11 are shown.
                // Those ten bytes become 20 hex characters once BitConverter's dashes are removed.
                byte[] kernelInfo = new byte[32];
                m_IPAD.requestKernelInformation(reqKernel, kernelInfo);
                byte[] info = new byte[10];
                Array.Copy(kernelInfo, 2, info, 0, 10);
                sendToDisplay(String.Format("{0} ", BitConverter.ToString(info).Replace("-", "")), "requestDeviceStatus");
            }

            private void btGetKSN_Click(object sender, RoutedEventArgs e)
            {
                String ksn = m_IPAD.getKSN();

                sendToDisplay(String.Format("{0} ", ksn), "getKSN");
            }

            private void btGetKey_Click(object sender, RoutedEventArgs e)
            {
                // Same lookup pattern as the kernel table: positions 0–9 map to themselves, and
                // positions 10 and 11 map to 0x10 and 0x50.
                Dictionary<int, int> keyValues = new Dictionary<int, int>();
                keyValues.Add(0, 0);
                keyValues.Add(1, 1);
                keyValues.Add(2, 2);
                keyValues.Add(3, 3);
                keyValues.Add(4, 4);
                keyValues.Add(5, 5);
                keyValues.Add(6, 6);
                keyValues.Add(7, 7);
                keyValues.Add(8, 8);
                keyValues.Add(9, 9);
                keyValues.Add(10, 0x10);
                keyValues.Add(11, 0x50);

                int reqKey;
                if (!keyValues.TryGetValue(cmbKeyInfo.SelectedIndex, out reqKey))
                    return;

                String keyInfo = m_IPAD.getKeyInfo(reqKey);

                sendToDisplay(String.Format("{0} ", keyInfo), "getKeyInfo");
            }

            private void btGetAMK_Click(object sender, RoutedEventArgs e)
            {
                AMKInfo info = m_IPAD.getAMKInfo();
                sendToDisplay(String.Format("KCV={0}, KeyLabel={1}", info.KCV, info.KeyLabel), "getAMKInfo");
            }

            /// <summary>
            /// Builds uppercase two-digit hex for len bytes starting at index; for example, {0x0A,
            /// 0xFF} with index 0 and len 2 gives "0AFF". Null data returns "". A range that runs
            /// past the array throws inside the loop, the exception is caught, and "" is returned,
            /// so any partial text is discarded.
            /// </summary>
            public static String toHexString(byte[] data, int index, int len)
            {
                try
                {
                    if (data != null)
                    {
                        int end = index + len;

                        StringBuilder stringBuffer = new StringBuilder(data.Length * 2);
                        for (int i = index; i < end; ++i)
                        {
                            stringBuffer.AppendFormat("{0:X2}", data[i]);
                        }
                        return stringBuffer.ToString();
                    }
                }
                catch (Exception)
                {
                }
                return "";
            }

            private void btGetDeviceConfig_Click(object sender, RoutedEventArgs e)
            {
                int err = 0;
                byte[] config = m_IPAD.requestDeviceConfiguration(ref err);

                // When the configuration comes back null, nothing is displayed.
                if (config != null)
                {
                    sendToDisplay(String.Format("DeviceConfig={0} ", toHexString(config, 0, config.Length)), "requestDeviceConfiguration");
                }
            }
        }
}
