using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PCIPEDHASim.Tests
{
    /// <summary>The connection bar: device list, Refresh, Connect, Close, End Session, and the device-state handler.</summary>
    public class ConnectionTests
    {
        /// <summary>
        /// Four devices of three schemes on one device_list line; each connection type is expected
        /// to list only the entries of its own scheme, so USB shows two and BLE one.
        /// </summary>
        const string List = "device_list=USB://PINPAD1,USB://PINPAD2,IP://127.0.0.1,BLEEMV://PAD3\n";

        /// <summary>
        /// ToString turns each combo item into the text the user sees, so the result can be
        /// compared with string arrays.
        /// </summary>
        static string[] Items(FormHarness app)
        {
            return app.On(() => app.Get<ComboBox>("cmbTcpIpAddr").Items.Cast<object>().Select(o => o.ToString()).ToArray());
        }

        /// <summary>
        /// Page names of tabCtlIpad: they are empty after Close and hold the connected model's tabs
        /// after a connect.
        /// </summary>
        static string[] Tabs(FormHarness app)
        {
            return app.On(() => app.Get<TabControl>("tabCtlIpad").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray());
        }

        [Fact]
        public void EachConnectionTypeListsOpensAndClosesItsDevice()
        {
            // The manufacturer, firmware and build values are appended to the list so that every
            // connect in the loop can be checked against the same label texts.
            using (var app = new FormHarness(FormHarness.Device(List + "manufacturer=ACME\nfirmware=2.05\nbuild=77\n")))
            {
                // USB (chosen at start) and BLE list their own devices; TCP/IP proposes this machine.
                Assert.Equal(new[] { "USB://PINPAD1", "USB://PINPAD2" }, Items(app));
                // Switching the type reloads the address list, so the assertion reads it after the
                // change.
                app.On(() => app.Get<ComboBox>("cmbConnectType").SelectedIndex = 2);
                Assert.Equal(new[] { "BLEEMV://PAD3" }, Items(app));
                app.On(() => app.Get<ComboBox>("cmbConnectType").SelectedIndex = 1);
                Assert.Equal("IP://127.0.0.1", app.Text("cmbTcpIpAddr"));

                // Every connection type connects and closes on the same form, which shows that
                // Close resets the form enough for the next type to connect.
                foreach (var c in new[] { Tuple.Create(0, "USB://PINPAD2"), Tuple.Create(2, "BLEEMV://PAD3"), Tuple.Create(1, "IP://127.0.0.1") })
                {
                    app.Connect(c.Item1, c.Item2);
                    Assert.Equal("ACME", app.Text("lbl_mfg"));
                    // K80 is expected although the text given here names no product.
                    Assert.Equal("K80", app.Text("lbl_prod"));
                    Assert.Equal("2.05", app.Text("lbl_fwversion"));
                    Assert.Equal("77", app.Text("lbl_build"));
                    Assert.Equal("Idle", app.Text("lbl_devstate"));
                    Assert.Contains("tabTransCardData", Tabs(app));

                    app.Click("btnClose");
                    // Close reports Disconnected through the device-state handler after the click
                    // returns, so the test waits, with a limit of 5, before reading the label.
                    app.WaitUntil(() => app.Get<Label>("lbl_devstate").Text == "Disconnected", 5);
                    // The address is joined into both sides so that a failing assertion names the
                    // connection type that did not disconnect.
                    Assert.Equal(c.Item2 + " Disconnected", c.Item2 + " " + app.Text("lbl_devstate"));
                    // Closing clears the serial label and removes every tab page.
                    Assert.Equal("", app.Text("lbl_serial"));
                    Assert.Empty(Tabs(app));
                }
            }
        }

        [Fact]
        public void OpenDeviceAgainLeavesTheNewConnectionShown()
        {
            // Each open closes the device the form had open before; its Disconnected comes first.
            using (var app = new FormHarness(FormHarness.Device(List)))
            {
                app.Connect();
                // A second Connect while the device is open: the form closes the old connection
                // first, so its Disconnected and the new Idle arrive in turn.
                app.Click("btnConnect");
                // The half-second pause lets a late Disconnected from the first connection reach
                // the handler before the state is checked.
                Thread.Sleep(500);
                // Both Idle and an enabled Close must hold; if the wait fails, the current state
                // label text becomes the failure message.
                Assert.True(app.WaitUntil(() => app.Get<Label>("lbl_devstate").Text == "Idle" && app.Get<Button>("btnClose").Enabled), app.Text("lbl_devstate"));
                Assert.Equal(FormHarness.SERIAL, app.Text("lbl_serial"));
                Assert.Contains("tabTransCardData", Tabs(app));
            }
        }

        [Fact]
        public void RefreshListsTheDevicesPluggedInSince()
        {
            using (var app = new FormHarness(FormHarness.Device(List)))
            {
                // The harness names the device file in this variable; rewriting it changes what
                // the next device scan lists.
                string file = Environment.GetEnvironmentVariable("MTPPSCRA_DEVICE");
                File.WriteAllText(file, FormHarness.Device("device_list=USB://PINPAD9\n"));
                app.Click("btnRefresh");
                // Refresh scans asynchronously, so the new device is waited for before the whole
                // list is compared.
                Assert.True(app.WaitUntil(() => app.Get<ComboBox>("cmbTcpIpAddr").Items.Contains("USB://PINPAD9")));
                // The four earlier devices are gone, so Refresh replaces the list rather than
                // adding to it.
                Assert.Equal(new[] { "USB://PINPAD9" }, Items(app));
                app.Connect(0, "USB://PINPAD9");
            }
        }

        [Fact]
        public void ConnectWithoutAListedDeviceShowsTheFailure()
        {
            // No USB device is plugged in: nothing to choose. Then an address the device does not answer on.
            using (var app = new FormHarness(FormHarness.Device("device_list=IP://127.0.0.1\n")))
            {
                // Only an IP device exists, so the USB list starts empty and Connect has no
                // address to pass.
                Assert.Empty(Items(app));
                app.Click("btnConnect");
                // With no address chosen, the empty parentheses in the message show that
                // openDevice was called with nothing.
                Assert.Equal("openDevice() failed with 1", app.Message());
                app.On(() =>
                {
                    // TCP/IP takes typed text, so an address that is not in device_list can be
                    // tried.
                    app.Get<ComboBox>("cmbConnectType").SelectedIndex = 1;
                    app.Get<ComboBox>("cmbTcpIpAddr").Text = "IP://localhost";
                });
                app.Click("btnConnect");
                Assert.Equal("openDevice(IP://localhost) failed with 1", app.Message());
                // Neither failed open sets a serial number.
                Assert.Equal("", app.Text("lbl_serial"));
            }
        }

        [Fact]
        public void DeviceStateShowsTheStatusBitsAndTheModelSetsTheTabs()
        {
            // An iPAD 600 without signature capture or clear text entry, no PIN or MSR key, CA key
            // database corrupted, not authenticated.
            string more = "product_type=1\ncapabilities=MSR=1,CE=0,CLE=0,UDE=0,SC=0\ndevice_status=0x4F\nhardware_status=0x02\n";
            using (var app = new FormHarness(FormHarness.Device(more)))
            {
                app.Connect();
                // Product type 1 leaves only the card data and misc tabs.
                Assert.Equal(new[] { "tabTransCardData", "tabMisc" }, Tabs(app));
                // The capabilities string is shown exactly as the device reports it.
                Assert.Equal("MSR=1,CE=0,CLE=0,UDE=0,SC=0", app.Text("lblCapabilities"));
                Assert.Equal("No PIN Key", app.Text("lblissigreqd"));
                Assert.Equal("No MSR Key", app.Text("lbl_nomsrkey"));
                // The statuses named in the comment above each turn on a label of their own.
                Assert.True(app.On(() => app.Get<Label>("ls_notauth").Visible && app.Get<Label>("lblCAPKCorrupted").Visible));
                // Statuses the device does not report keep their labels hidden.
                Assert.False(app.On(() => app.Get<Label>("lblcardpresent").Visible || app.Get<Label>("lblNoAqMasterKey").Visible));
                // Control.Visible is false while the parent page is hidden, so tabMisc is selected
                // first to make the group checks depend on the capabilities alone.
                app.On(() => app.Get<TabControl>("tabCtlIpad").SelectedTab = app.Get<TabPage>("tabMisc"));
                Assert.False(app.On(() => app.Get<GroupBox>("grpSigCap").Visible || app.Get<GroupBox>("grpClearTextEntry").Visible));
            }
            // A DynaPro Mini shows its own tab with the Bluetooth name the device reports.
            using (var app = new FormHarness(FormHarness.Device("product_type=9\nbluetooth_name=MINI-42\n")))
            {
                app.Connect();
                Assert.Contains("tabDynaProMini", Tabs(app));
                // The Bluetooth name is read after the connect, so the text box is waited for
                // rather than read at once.
                Assert.True(app.WaitUntil(() => app.Get<TextBox>("txtDynaProMiniBthName").Text == "MINI-42"));
            }
        }

        [Fact]
        public void EndSessionClearsTheSessionTheSwipeOpened()
        {
            using (var app = new FormHarness(FormHarness.Device("card.track2=;4111111111111111=2512101?\n")))
            {
                app.Connect();
                // Start reads the swipe; the test waits until the button is enabled again and
                // txtepb holds data.
                app.Click("btnStart");
                Assert.True(app.WaitUntil(() => app.Get<Button>("btnStart").Enabled && app.Get<TextBox>("txtepb").Text != ""));
                // The swipe opens a session, which moves lbl_sessionState away from 0.
                Assert.True(app.WaitUntil(() => app.Get<Label>("lbl_sessionState").Text != "0"));
                app.Click("btnEndSession");
                // End Session sets the state back to 0.
                Assert.True(app.WaitUntil(() => app.Get<Label>("lbl_sessionState").Text == "0"));
            }
        }

        [Fact]
        public void TheExampleDeviceFilesBluetoothDeviceStaysListed()
        {
            // The device file that comes beside the stand-in.
            string example = Path.Combine(Path.GetDirectoryName(new Uri(typeof(MTPPSCRANET.MTPPSCRA).Assembly.CodeBase).LocalPath), "MTPPSCRA.device");
            // The file's whole text serves as the device settings.
            using (var app = new FormHarness(File.ReadAllText(example)))
            {
                app.On(() => app.Get<ComboBox>("cmbConnectType").SelectedIndex = 2);
                // Past the form's 2-second scan of the list.
                Thread.Sleep(2500);
                // After the rescan the BLE list still holds only the one device the file names.
                Assert.Equal(new[] { "BLEEMV://SIM0001" }, Items(app));
            }
        }
    }
}
