using System.Windows.Forms;
using Xunit;

namespace PCIPEDHASim.Tests
{
    /// <summary>
    /// The APDU tab (a reader with L1 chip access, CE=1). The form's GetL1TokenAndCMAC supplies no
    /// token, so a session is never confirmed and the ICC commands end in the form's own message.
    /// </summary>
    public class ApduTests
    {
        const string L1Reader = "capabilities=MSR=1,CE=1,CLE=0,UDE=2,SC=1\nl1_amk_key=11223344556677888877665544332211\nl1_amk_mac_key=2233445566778899AABBCCDDEEFF0011\n";
        const string NoSession = "Please create Session before using this command";

        [Fact]
        public void CreateSessionEndsInTheFormsMessageAndTheIccCommandsAskForASession()
        {
            using (var app = new FormHarness(FormHarness.Device(L1Reader)))
            {
                app.Open("tabAPDU");
                app.Click("btnCreateL1Session");
                Assert.Equal("Session created failed!", app.Message());

                app.Click("btnPowerUp");
                Assert.Equal(NoSession, app.Message());
                app.Click("btnPowerDown");
                Assert.Equal(NoSession, app.Message());
                app.On(() => app.Get<TextBox>("txtAPDU").Text = "00A404000E315041592E5359532E444446303100");
                app.Click("btnSendGetICCAPDU");
                Assert.Equal("Please Create Session before using this command", app.Message());
                Assert.Equal("", app.Text("richtxtAPDU"));
            }
        }

        [Fact]
        public void EndSessionWithoutOneShowsTheDevicesStatus()
        {
            using (var app = new FormHarness(FormHarness.Device(L1Reader)))
            {
                app.Open("tabAPDU");
                app.Click("btnEndL1Sess");
                Assert.Equal("Result Code = 0\n\rStatus Code = (129, 0x81) Err_NotIdle", app.Message());
            }
        }

        [Fact]
        public void ClearEmptiesTheAtrAndTheApduResponse()
        {
            using (var app = new FormHarness(FormHarness.Device(L1Reader)))
            {
                app.Open("tabAPDU");
                app.On(() =>
                {
                    app.Get<TextBox>("txtATRData").Text = "3B68";
                    app.Get<RichTextBox>("richtxtAPDU").Text = "9000";
                });
                app.Click("btnICCDataClear");
                Assert.True(app.WaitUntil(() => app.Get<TextBox>("txtATRData").Text == "" && app.Get<RichTextBox>("richtxtAPDU").Text == ""));
            }
        }
    }
}
