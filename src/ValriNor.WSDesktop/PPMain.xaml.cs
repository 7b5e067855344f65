/*
 * Defines XML-serializable classes for reader tags and per-slot application tags, plus the main
 * page code-behind that drives a device through the IPAD object owned by PPDemo.
 * TAGconfig.FromReader deserializes the whole configuration tree, and TagCfg.ToString joins a
 * tag's parts into one string. MainPage fills a function combo from PPDemo.UserDemo, and opens and
 * closes the device with an address chosen through cbScan. It appends status text through the
 * dispatcher. Connection-state events toggle the Connect and Disconnect buttons; they are
 * subscribed on Loaded and removed on Unloaded. Suspending cancels any running operation and
 * closes the device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using MTPPSCRANET;
using FENLAFEN;

namespace ValriNor.WSDesktop
{
    public class TAGconfig
    {
        [XmlAttribute("PaymentBrandGroupID")]
        public string PaymentBrandGroupID;

        [XmlAttribute("PaymentBrandGroupDescription")]
        public string PaymentBrandGroupDescription;

        [XmlArray("ReaderTags")]
        [XmlArrayItem("ReaderTag", typeof(TagCfg))]
        public TagCfg[] ReaderTag;

        [XmlArray("Slots")]
        [XmlArrayItem("SlotApplTag", typeof(SlotApplTagCfg))]
        public SlotApplTagCfg[] SlotApplTag;

        /// <summary>
        /// Holds the same item type as SlotApplTag but is read from a different wrapper element, so
        /// the two lists stay separate.
        /// </summary>
        [XmlArray("DynamicReaderLimitsTagCfg")]
        [XmlArrayItem("SlotApplTag", typeof(SlotApplTagCfg))]
        public SlotApplTagCfg[] DRLSlotApplTag;

        /// <summary>
        /// XmlElement on an array means the items appear repeated directly under the root element,
        /// with no wrapper element.
        /// </summary>
        [XmlElement("ApplicationTagCfg")]
        public ApplicationTagCfg[] ApplicationTagCfgs;

        /// <summary>
        /// Any deserialization exception is swallowed and null is returned, so callers must check
        /// for null instead of catching errors.
        /// </summary>
        public static TAGconfig FromReader(TextReader t)
        {
            try
            {
                XmlSerializer X = new XmlSerializer(typeof(TAGconfig));
                return (TAGconfig)X.Deserialize(t);
            }
            catch (Exception) { }
            return null;
        }
    }

    public class ApplicationTagCfg
    {
        private SlotApplTagCfg[] _SlotApplTag;
        [XmlElement("SlotApplTag")]
        public SlotApplTagCfg[] SlotApplTag
        {
            set { _SlotApplTag = value; }
            get { return _SlotApplTag; }
        }

        private string _EMVTagGroupDesc;
        [XmlAttribute("EMVTagGroupDesc")]
        public string EMVTagGroupDesc
        {
            set { _EMVTagGroupDesc = value; }
            get { return _EMVTagGroupDesc; }
        }
    }

    public class TagCfg
    {
        public string Tag = "";

        public string TagLen = "";

        public string TagValue = "";

        /// <summary>
        /// Strips every space and, if the result has odd length, prefixes one "0"; for example "1 2
        /// 3" becomes "123" and then "0123". A null argument would throw here.
        /// </summary>
        private string CheckValue(string v)
        {
            string temp = v.Replace(" ", "");
            if (temp.Length % 2 == 1)
            {
                return "0" + temp;
            }
            return temp;
        }

        public override string ToString()
        {
            // Concatenates the three padded parts; for example Tag "9F1A", TagLen "2", TagValue
            // "0840" gives "9F1A" + "02" + "0840" = "9F1A020840".
            return CheckValue(Tag) + CheckValue(TagLen) + CheckValue(TagValue);
        }
    }

    public class SlotApplTagCfg
    {
        public int SlotNum;

        [XmlArray("ApplTags")]
        [XmlArrayItem("ApplTag", typeof(TagCfg))]
        public TagCfg[] ApplTag;
    }

    public class PaymentBrandGroupCfg
    {
        public string PaymentBrandName = "";
        public string PaymentBrandValue = "";
    }

    public sealed partial class MainPage : Page
    {
        private PPDemo m_IPADDemo;

        public MainPage()
        {
            InitializeComponent();
            InitDemoFunction();

            // When the app suspends, any operation still running on an open device is cancelled;
            // the result code is discarded.
            Application.Current.Suspending += new SuspendingEventHandler((obj, arg) =>
            {
                if (m_IPADDemo.IPAD.isDeviceOpened())
                {
                    int r = m_IPADDemo.IPAD.cancelOperation();
                }
            });
        }

        #region Initialization
        void InitDemoFunction()
        {
            m_IPADDemo = new PPDemo(this);
            foreach (KeyValuePair<string, Page> p in m_IPADDemo.UserDemo)
            {
                ComboFunction.Items.Add(p.Key);
            }
            // Setting the index raises ComboFunction_SelectionChanged, which loads the third demo
            // page into OutputSection.
            ComboFunction.SelectedIndex = 2;

            DisconnectButton.IsEnabled = false;
        }
        #endregion

        #region private function
        /// <summary>
        /// Index 0 of cbScan means the address comes from the scanned device list; any other index
        /// uses the typed text. Returns null when nothing is selected in the list, and that null is
        /// passed straight to openDevice.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (cbScan.SelectedIndex == 0)
                {
                    if (DeviceAddressCB.SelectedItem == null)
                    {
                        return null;
                    }
                    return DeviceAddressCB.SelectedItem.ToString();
                }
                else
                {
                    return txtDeviceAddress.Text;
                }
            }
        }
        #endregion

        #region Event Handler Button
        /// <summary>
        /// Both buttons are disabled up front; only a failed open re-enables Connect here, while
        /// success relies on the Connected state event to enable Disconnect.
        /// </summary>
        private void ConnectButton_Click(object sender, RoutedEventArgs e)
        {
            ConnectButton.IsEnabled = false;
            DisconnectButton.IsEnabled = false;

            int ir = m_IPADDemo.IPAD.openDevice(ConnectionString);
            sendToDisplay("openDevice => " + ir);

            if (ir != (int)IPADDemoResult.SUCCESS)
            {
                ConnectButton.IsEnabled = true;
            }
        }
        private void ScanDevice()
        {
            // The device list arrives as one comma-separated string; an empty string splits into a
            // single empty entry, so the combo then shows one blank item.
            string[] DeviceList = m_IPADDemo.IPAD.getDeviceList().Split(',');

            DeviceAddressCB.Items.Clear();
            foreach (string dev in DeviceList)
            {
                DeviceAddressCB.Items.Add(dev);
            }

            // Selecting index 0 raises cbScan_SelectionChanged, which shows the list and hides the
            // text box.
            cbScan.SelectedIndex = 0;
            DeviceAddressCB.SelectedIndex = 0;
            DeviceAddressCB.IsEnabled = true;
        }
        private void ScanButton_Click(object sender, RoutedEventArgs e)
        {
            ScanDevice();
        }
        /// <summary>
        /// Marshals the append onto the UI thread, so device callbacks running on other threads can
        /// call it. Callers do not await it.
        /// </summary>
        public async void sendToDisplay(string message)
        {
            await Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            { StatusBlock.Text += message; StatusBlock.Text += System.Environment.NewLine; });
        }

        public void printMessage(string message)
        {
            sendToDisplay(message);
        }

        private void ComboFunction_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ComboFunction.SelectedItem != null && ComboFunction.SelectedIndex >= 0)
            {
                string strFunc = ComboFunction.SelectedItem.ToString();
                if (m_IPADDemo.UserDemo.ContainsKey(strFunc))
                {
                    var page = m_IPADDemo.Select(strFunc);
                    OutputSection.Content = page;
                    // The host area takes the selected page's own Height.
                    OutputSection.Height = page.Height;
                }
            }
        }
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            StatusBlock.Text = "";
        }
        private void DisconnectButton_Click(object sender, RoutedEventArgs e)
        {
            ConnectButton.IsEnabled = false;
            DisconnectButton.IsEnabled = false;

            int ir = m_IPADDemo.IPAD.closeDevice();
            printMessage("closeDevice => " + ir);
            // DEVICE_NOT_OPEN is handled like success and leaves both buttons disabled until a
            // state event changes them; any other failure re-enables Disconnect so the user can
            // retry.
            switch (ir)
            {
                case (int)IPADDemoResult.SUCCESS:
                    break;
                case (int)IPADDemoResult.DEVICE_NOT_OPEN:
                    break;
                default:
                    DisconnectButton.IsEnabled = true;
                    break;
            }
        }
        #endregion

        #region Event Handler Others
        private void cbScan_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guards against the handler firing before the cbScan field is assigned, such as while
            // the XAML is still loading.
            if (cbScan == null)
                return;

            if (cbScan.SelectedIndex == 0)
            {
                DeviceAddressCB.Visibility = Visibility.Visible;
                txtDeviceAddress.Visibility = Visibility.Collapsed;
            }
            else
            {
                DeviceAddressCB.Visibility = Visibility.Collapsed;
                txtDeviceAddress.Visibility = Visibility.Visible;
            }
        }
        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            m_IPADDemo.cancelCommand();
        }
        private void RootPage_Loaded(object sender, RoutedEventArgs e)
        {
            m_IPADDemo.IPAD.onDeviceConnectionStateChanged += IPAD_onDeviceConnectionStateChanged;

            Application.Current.Suspending += Current_Suspending;
        }
        private void Current_Suspending(object sender, Windows.ApplicationModel.SuspendingEventArgs e)
        {
            sendToDisplay("Device will be closed due to suspending!");
            // Reuses the Disconnect handler with null event args, which it does not read. Connect
            // is then enabled whatever closeDevice returned.
            DisconnectButton_Click(sender, null);
            ConnectButton.IsEnabled = true;
        }
        private void IPAD_onDeviceConnectionStateChanged(MTConnectionState state)
        {
            sendToDisplay("connection " + state.ToString());
            // Button states are changed inside the dispatcher because the event may arrive off the
            // UI thread; the returned operation is not awaited. States other than Connected and
            // Disconnected leave the buttons unchanged.
            var res = Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                if (state == MTConnectionState.Disconnected)
                {
                    ConnectButton.IsEnabled = true;
                    DisconnectButton.IsEnabled = false;
                }
                else if (state == MTConnectionState.Connected)
                {
                    ConnectButton.IsEnabled = false;
                    DisconnectButton.IsEnabled = true;
                }
            });
        }
        /// <summary>
        /// Does the same list refresh as ScanDevice but takes an already-split array and runs on
        /// the UI thread through the dispatcher.
        /// </summary>
        private void IPAD_onDeviceListReady(string[] devices)
        {
            var res = Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                DeviceAddressCB.Items.Clear();
                foreach (string s in devices)
                {
                    DeviceAddressCB.Items.Add(s);
                }
                cbScan.SelectedIndex = 0;
                DeviceAddressCB.SelectedIndex = 0;
                DeviceAddressCB.IsEnabled = true;
            });
        }
        private void IPAD_onError(int errorCode)
        {
            sendToDisplay("onError : error code - " + errorCode);
        }
        private void RootPage_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing the handler stops state changes from touching this page's buttons after it
            // unloads.
            m_IPADDemo.IPAD.onDeviceConnectionStateChanged -= IPAD_onDeviceConnectionStateChanged;
        }
        #endregion
    }
}
