/*
 * Drives the Mini tab of a simulated PIN pad. Mini builds the device settings, RequestPin fills
 * the PIN fields and clicks the request, and each test waits on the tab's rich text log. The
 * Bluetooth name is also read back with a raw command through the Misc tab's helper, so the
 * device's state, not the text box, shows whether the name changed. The PIN tests cover the KSN
 * count, device refusals, a bad field and a form timeout.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace PCIPEDHASim.Tests
{
    /// <summary>The Mini tab: the PIN request with its options and the Bluetooth name.</summary>
    public class MiniTests
    {
        /// <summary>
        /// Product type 9 by default; more is appended after the fixed lines, each of which ends
        /// with a newline.
        /// </summary>
        static string Mini(string more = "", string type = "9")
        {
            return FormHarness.Device("product_type=" + type + "\ncapabilities=MSR=1,CE=2,CLE=0,UDE=2,SC=1,BT=1\nbluetooth_name=SIM-MINI\n" +
                "ksn=FFFF9876543210E00000\npin.digits=1234\n" + more);
        }

        static string Log(FormHarness app)
        {
            return app.Text("richtxtDynaProMini");
        }

        /// <summary>Reads the name back with the raw command on the Misc tab.</summary>
        static string ReadName(FormHarness app)
        {
            app.On(() => app.Get<TabControl>("tabCtlIpad").SelectedTab = app.Get<TabPage>("tabMisc"));
            MiscTests.SendRaw(app, "1D03000002", true);
            Assert.True(app.WaitUntil(() => app.Text("richTextMisc").Length > 0));
            return app.Text("richTextMisc").Trim();
        }

        /// <summary>
        /// Builds the hex reply expected from the name read: the length byte counts the name plus
        /// 3, so "MINI-2" gives 09, followed by its six ASCII bytes 4D494E492D32.
        /// </summary>
        static string NameReply(string name)
        {
            return "1D" + (name.Length + 3).ToString("X2") + "000002" + string.Concat(Encoding.ASCII.GetBytes(name).Select(b => b.ToString("X2")));
        }

        [Fact]
        public void TheBluetoothNameIsReadAtConnectAndSetFromTheTab()
        {
            using (var app = new FormHarness(Mini()))
            {
                app.Open("tabDynaProMini");
                Assert.True(app.WaitUntil(() => app.Text("txtDynaProMiniBthName") == "SIM-MINI"));

                app.On(() => app.Get<TextBox>("txtDynaProMiniBthName").Text = "MINI-2");
                app.Click("btnSetDynaProMiniBthName");
                // Success ends with Environment.NewLine, while the PIN log lines below use a bare
                // \n, so the two checks are not interchangeable.
                Assert.True(app.WaitUntil(() => Log(app) == "Success!" + Environment.NewLine), Log(app));
                Assert.Equal(NameReply("MINI-2"), ReadName(app));
            }
        }

        [Fact]
        public void OnlyTheMiniReadsAndSetsTheName()
        {
            // A BluFi (10) shows the tab too, but the name commands are the Mini's (9).
            using (var app = new FormHarness(Mini("", "10")))
            {
                app.Open("tabDynaProMini");
                app.On(() => app.Get<TextBox>("txtDynaProMiniBthName").Text = "MINI-2");
                app.Click("btnSetDynaProMiniBthName");
                // The BluFi keeps its original name and nothing is logged, so the set button does
                // nothing for type 10.
                Assert.Equal(NameReply("SIM-MINI"), ReadName(app));
                Assert.Equal("", Log(app));
            }
        }

        static void RequestPin(FormHarness app, string time, string min, string max, string pan)
        {
            app.On(() =>
            {
                app.Get<TextBox>("txtReqPINDPG_Time").Text = time;
                app.Get<TextBox>("txtReqPINDPG_MIN").Text = min;
                app.Get<TextBox>("txtReqPINDPG_MAX").Text = max;
                // A null pan leaves the PAN option unchecked and its box empty; the log is cleared
                // first so each wait sees only this request.
                app.Get<CheckBox>("chkReqPINDPG_UsePAN").Checked = pan != null;
                app.Get<TextBox>("txtReqPINDGP_PAN").Text = pan ?? "";
                app.Get<RichTextBox>("richtxtDynaProMini").Text = "";
            });
            app.Click("btnRequestPIN_DPG");
        }

        [Fact]
        public void PinRequestShowsTheEncryptedPinUnderTheNextKsn()
        {
            using (var app = new FormHarness(Mini()))
            {
                app.Open("tabDynaProMini");
                RequestPin(app, "5", "4", "12", "411111111111");
                Assert.True(app.WaitUntil(() => Log(app).Contains("PIN Data")), Log(app));
                string[] lines = Log(app).Split('\n');
                Assert.Equal("RequestPINExt -> 00", lines[0]);
                // The first PIN uses the counter after the configured KSN: E00000 becomes E00001.
                Assert.Matches("^PIN Data -> OpStatus=00, KSN=FFFF9876543210E00001, EPB=[0-9A-F]{16}$", lines[1]);

                // The KSN counts on with each PIN.
                RequestPin(app, "5", "4", "12", null);
                Assert.True(app.WaitUntil(() => Log(app).Contains("KSN=FFFF9876543210E00002")), Log(app));
            }
        }

        [Fact]
        public void PinRequestErrorsShowInTheLog()
        {
            using (var app = new FormHarness(Mini("pin.result=cancel\n")))
            {
                app.Open("tabDynaProMini");
                RequestPin(app, "5", "4", "12", null);
                // A cancelled PIN is still accepted with 00, then reports status 01 with an empty
                // KSN and EPB.
                Assert.True(app.WaitUntil(() => Log(app) == "RequestPINExt -> 00\nPIN Data -> OpStatus=01, KSN=, EPB=\n"), Log(app));

                // The device refuses a minimum above the maximum: no PIN is awaited.
                RequestPin(app, "5", "8", "4", null);
                Assert.True(app.WaitUntil(() => Log(app) == "RequestPINExt -> 02\n"), Log(app));

                RequestPin(app, "x", "4", "12", null);
                // A non-numeric time makes the log start with the exception text instead of a
                // command result.
                Assert.True(app.WaitUntil(() => Log(app).StartsWith("Exception : ")), Log(app));
            }
        }

        [Fact]
        public void PinRequestTimesOutWhenTheDeviceDoesNotAnswerInTime()
        {
            // The device waits 1 device second (2000 ms); the form gives up after 1300 ms.
            using (var app = new FormHarness(Mini("pin.result=timeout\nsecond_ms=2000\n")))
            {
                app.Open("tabDynaProMini");
                RequestPin(app, "1", "4", "12", null);
                Assert.True(app.WaitUntil(() => Log(app) == "RequestPINExt -> 00\nTimeout in RequestPINExt\n"), Log(app));
            }
        }
    }
}
