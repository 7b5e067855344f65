/*
 * Drives the Wi-Fi tab against a simulated BluFi; Start builds its settings, opens the tab, and
 * leaves disposal to the caller. Each test sets fields on the UI thread, clicks a get or set
 * button, then waits on the tab's log or its fields. A set is proven by clearing the fields and
 * reading the value back. Radios and Checked report which radio buttons are on, and ClickCheckBox
 * stands in for a user's click. The last test covers the form's own refusals: no host type, an
 * SSID that is too long, a masked password and a non-numeric port.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PCIPEDHASim.Tests
{
    /// <summary>
    /// The Wi-Fi tab (a BluFi, product type 10, over USB): access point, slave host and slave
    /// device settings, Wi-Fi configuration mode and TLS 1.2. What is read back is what was set.
    /// </summary>
    public class WifiTests
    {
        static FormHarness Start(string more = "")
        {
            var app = new FormHarness(FormHarness.Device("product_type=10\ncapabilities=MSR=1,CE=2,CLE=2,UDE=2,SC=1,WF=1,BT=1\n" +
                "wifi_mode=0\nwifi_security=2\nwifi_ssid=TESTNET\nslave_host_type=0\nslave_host_port=8080\nslave_host_address=127.0.0.1\n" +
                "slave_device_port=26\nslave_device_static_ip=1\nslave_device_ip=127.0.0.2\nslave_device_gateway=127.0.0.254\nslave_device_mask=255.0.0.0\n" + more));
            // Opens the access point tab, so every test starts there.
            app.Open("tabAP");
            return app;
        }

        static bool Checked(FormHarness app, string name)
        {
            // Read through On, so the radio is queried on the UI thread.
            return app.On(() => app.Get<RadioButton>(name).Checked);
        }

        static string Radios(FormHarness app)
        {
            // Names the checked buttons in this fixed order, so the expected strings below are
            // pairs such as radioPersonal,radioWPA2.
            return string.Join(",", new[] { "radioPersonal", "radioEnterprise", "radioOpen", "radioWEP", "radioWPA2" }.Where(r => Checked(app, r)));
        }

        static string Log(FormHarness app)
        {
            return app.Text("wifiLog");
        }

        [Fact]
        public void AccessPointSettingReadsBackWhatWasSet()
        {
            using (var app = Start())
            {
                app.Click("btnGetWifiSetting");
                Assert.True(app.WaitUntil(() => app.Text("txtSSID") == "TESTNET"), Log(app));
                Assert.Equal("radioPersonal,radioWPA2", Radios(app));

                app.On(() =>
                {
                    app.Get<RadioButton>("radioEnterprise").Checked = true;
                    app.Get<RadioButton>("radioWEP").Checked = true;
                    app.Get<TextBox>("txtSSID").Text = "HOMENET";
                    app.Get<TextBox>("txtPassword").Text = "secret";
                    // The log is emptied so that the wait below can compare all of it.
                    app.Get<Control>("wifiLog").Text = "";
                });
                app.Click("btnSetWifi");
                // The password goes by its length only.
                Assert.True(app.WaitUntil(() => Log(app) == "E400010107484F4D454E4554\nE40206****\n"), Log(app));

                app.On(() => app.Get<TextBox>("txtSSID").Text = "");
                app.Click("btnGetWifiSetting");
                Assert.True(app.WaitUntil(() => app.Text("txtSSID") == "HOMENET"), Log(app));
                Assert.Equal("radioEnterprise,radioWEP", Radios(app));
            }
        }

        [Fact]
        public void SlaveHostConfigurationReadsBackWhatWasSet()
        {
            using (var app = Start())
            {
                // Index 0 matches slave_host_type=0 in the settings, so its port and address come
                // back.
                app.On(() => app.Get<ComboBox>("cboWifiHost").SelectedIndex = 0);
                app.Click("btnGetSlaveHostConfig");
                Assert.True(app.WaitUntil(() => app.Text("txtHostPort") == "8080" && app.Text("txtHostID") == "127.0.0.1"), Log(app));

                // TLS 1.2: the host goes by name.
                app.On(() =>
                {
                    app.Get<ComboBox>("cboWifiHost").SelectedIndex = 2;
                    app.Get<TextBox>("txtHostPort").Text = "9443";
                    app.Get<TextBox>("txtHostID").Text = "localhost";
                });
                app.Click("btnSetSlaveHostConfig");
                // Port 9443 is sent as 24E3, and the host name as its length, 09, followed by its
                // ASCII.
                Assert.True(app.WaitUntil(() => Log(app) == "E4040224E3096C6F63616C686F7374\n"), Log(app));
                app.On(() =>
                {
                    app.Get<TextBox>("txtHostPort").Text = "";
                    app.Get<TextBox>("txtHostID").Text = "";
                });
                app.Click("btnGetSlaveHostConfig");
                Assert.True(app.WaitUntil(() => app.Text("txtHostPort") == "9443" && app.Text("txtHostID") == "localhost"), Log(app));
            }
        }

        [Fact]
        public void SlaveDeviceConfigurationReadsBackWhatWasSet()
        {
            using (var app = Start())
            {
                app.Click("btnGetSlaveDeviceConfig");
                Assert.True(app.WaitUntil(() => app.Text("txtDevicePort") == "26" && app.Text("txtDeviceAddress") == "127.0.0.2"), Log(app));
                Assert.True(app.On(() => app.Get<CheckBox>("dpDeviceStaticIP").Checked));

                app.On(() =>
                {
                    app.Get<TextBox>("txtDevicePort").Text = "2600";
                    app.Get<TextBox>("txtDeviceAddress").Text = "127.0.0.3";
                    app.Get<ComboBox>("cboWifiDevice").SelectedIndex = 1;
                    app.Get<TextBox>("txtDeviceAddress").Text = "127.0.0.1";
                });
                app.Click("btnSetSlaveDeviceConfig");
                // 0A28 is the port 2600.
                Assert.True(app.WaitUntil(() => Log(app).Contains("E4030A2801")), Log(app));
                app.On(() =>
                {
                    app.Get<TextBox>("txtDevicePort").Text = "";
                    // The check box is cleared so the read has to set it again from the device.
                    app.Get<CheckBox>("dpDeviceStaticIP").Checked = false;
                });
                app.Click("btnGetSlaveDeviceConfig");
                Assert.True(app.WaitUntil(() => app.Text("txtDevicePort") == "2600" && app.Text("txtDeviceAddress") == "127.0.0.3"), Log(app));
                Assert.True(app.On(() => app.Get<CheckBox>("dpDeviceStaticIP").Checked));
                app.On(() => app.Get<ComboBox>("cboWifiDevice").SelectedIndex = 1);
                Assert.Equal("127.0.0.1", app.Text("txtDeviceAddress"));
                app.On(() => app.Get<ComboBox>("cboWifiDevice").SelectedIndex = 2);
                // Index 2 shows the mask from the settings, unchanged by the set.
                Assert.Equal("255.0.0.0", app.Text("txtDeviceAddress"));
            }
        }

        /// <summary>A user's click on a check box: it toggles, then the mouse button comes up.</summary>
        static void ClickCheckBox(FormHarness app, string name)
        {
            app.On(() =>
            {
                CheckBox box = app.Get<CheckBox>(name);
                // OnClick and OnMouseUp are protected, so they are invoked by reflection on the UI
                // thread.
                typeof(CheckBox).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            });
        }

        [Fact]
        public void Tls12FollowsTheDeviceAndTheLogClears()
        {
            using (var app = Start("tls12_disabled=1\n"))
            {
                // The check box is clicked only after Wi-Fi configuration mode is enabled.
                app.Click("btnEnableWifiConfigure");
                ClickCheckBox(app, "chkTLS12");
                Assert.True(app.On(() => app.Get<CheckBox>("chkTLS12").Checked && !app.Get<Label>("lblTLSDisabled").Visible));
                ClickCheckBox(app, "chkTLS12");
                Assert.True(app.On(() => !app.Get<CheckBox>("chkTLS12").Checked && app.Get<Label>("lblTLSDisabled").Visible));
                // Checking sends E3 with 00 and unchecking sends it with 01, the same disabled
                // flag that the Misc tab's raw E3 reads back.
                Assert.Equal("->E300\n->E301\n", Log(app));

                app.Click("btnWifiClearLog");
                Assert.True(app.WaitUntil(() => Log(app) == ""));
            }
        }

        [Fact]
        public void TheFormChecksTheHostTypeAndTheLengthsItSends()
        {
            using (var app = Start())
            {
                app.Click("btnGetSlaveHostConfig");
                // The combo starts with no host type, so both get and set stop at this message.
                Assert.Equal("Please select a host type.", app.Message());
                app.Click("btnSetSlaveHostConfig");
                Assert.Equal("Please select a host type.", app.Message());

                app.On(() =>
                {
                    app.Get<RadioButton>("radioWPA2").Checked = true;
                    app.Get<TextBox>("txtSSID").Text = new string('S', 33);
                });
                app.Click("btnSetWifi");
                // 33 characters is one over the limit, and the refusal is logged in place of a
                // command.
                Assert.True(app.WaitUntil(() => Log(app) == "Exceed SSID Length limitation - 32 characters. \n"), "[" + Log(app) + "] " + app.Text("txtSSID"));

                // A masked password is not sent: the SSID is, then the form asks for the password.
                app.On(() =>
                {
                    app.Get<TextBox>("txtSSID").Text = "HOMENET";
                    app.Get<TextBox>("txtPassword").Text = "****";
                });
                app.Click("btnSetWifi");
                Assert.Equal("Please enter the password.", app.Message());
                app.Click("btnGetWifiSetting");
                // The read shows HOMENET was stored: its length and ASCII, then 104 zero hex
                // digits, which are 52 zero bytes.
                Assert.True(app.WaitUntil(() => Log(app).EndsWith("E500000207484F4D454E4554" + new string('0', 104) + "\n")), Log(app));

                app.On(() =>
                {
                    app.Get<ComboBox>("cboWifiHost").SelectedIndex = 0;
                    app.Get<TextBox>("txtHostPort").Text = "port";
                    app.Get<Control>("wifiLog").Text = "";
                });
                app.Click("btnSetSlaveHostConfig");
                // A non-numeric port logs something other than an E4 command.
                Assert.True(app.WaitUntil(() => Log(app).Length > 0 && !Log(app).StartsWith("E4")), Log(app));
            }
        }
    }
}
