/*
 * Exercises the device configuration tab: the BIN table slots, a firmware update, the AMK, kernel
 * and boot information the form writes into richtxtConfig, and a reset that ends a transaction
 * started on the EMV tab. All tests use one device text, Config, which supplies the table and
 * every value checked. Each test opens the tab, clicks a button, and waits for the control that
 * the device's reply fills, because replies arrive after the click returns.
 */
using System.Windows.Forms;
using Xunit;
using static PCIPEDHASim.Tests.EmvTests;

namespace PCIPEDHASim.Tests
{
    public class DeviceConfigTests
    {
        /// <summary>
        /// The test expects the first twelve hex digits back as slot 1 and the next twelve as slot
        /// 2, shown byte by byte with spaces.
        /// </summary>
        const string Config = "bin_table=4000004999995100005599990000000000000000000000000000000000000000000000000000\n" +
            "amk_label=TEST AMK\nkernel.0=L1 KRN 2.5\nkernel.1=L2 LIB 3.1\nboot1=B1.07\nboot2=B2.03\n";

        [Fact]
        public void TheBinTableSetIsReadBack()
        {
            using (var app = new FormHarness(FormHarness.Device(Config)))
            {
                app.Open("tabDeviceConfig");
                app.Click("btnGetBINtable");
                Assert.True(app.WaitUntil(() => app.Get<TextBox>("textSlot1").Text != ""), app.Message(1));
                Assert.Equal("40 00 00 49 99 99", app.Text("textSlot1"));
                Assert.Equal("51 00 00 55 99 99", app.Text("textSlot2"));

                // Slot 3 is written, cleared on the form, then read back; slot 1 is unchanged
                // afterwards, so a set keeps the other slots.
                app.On(() => app.Get<TextBox>("textSlot3").Text = "34 00 00 37 99 99");
                app.Click("btnSetBINtable");
                // A successful set raises no message box.
                Assert.Null(app.Message(1));
                app.On(() => app.Get<TextBox>("textSlot3").Text = "");
                app.Click("btnGetBINtable");
                Assert.True(app.WaitUntil(() => app.Get<TextBox>("textSlot3").Text != ""));
                Assert.Equal("34 00 00 37 99 99", app.Text("textSlot3"));
                Assert.Equal("40 00 00 49 99 99", app.Text("textSlot1"));
            }
        }

        [Fact]
        public void FirmwareUpdateShowsItsProgressAndRefusesAnEmptyFile()
        {
            // A 2048-byte image of zeros and an empty file, both with the .ie2 extension.
            string image = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fw-" + System.Guid.NewGuid().ToString("N") + ".ie2");
            string empty = System.IO.Path.ChangeExtension(image, ".empty.ie2");
            System.IO.File.WriteAllBytes(image, new byte[2048]);
            System.IO.File.WriteAllBytes(empty, new byte[0]);
            try
            {
                using (var app = new FormHarness(FormHarness.Device(Config)))
                {
                    app.Open("tabDeviceConfig");
                    app.Click("btnUpdateDevice");
                    // ChooseFile answers the file dialog that the button opens.
                    MiscTests.ChooseFile(app, empty);
                    // The trailing space is part of the form's message.
                    Assert.Equal("Incorrect file selected ", app.Message());

                    // After the refusal the update button must be enabled again before the second
                    // attempt.
                    Assert.True(app.WaitUntil(() => app.Get<Button>("btnUpdateDevice").Enabled));
                    app.Click("btnUpdateDevice");
                    MiscTests.ChooseFile(app, image);
                    Assert.Null(app.Message(2));
                    // The device reports its progress, then the install.
                    Assert.True(app.WaitUntil(() => app.Text("richtxtConfig").Contains("Firmware installed")), app.Text("richtxtConfig"));
                    // The last progress line reports 100% with status 00.
                    Assert.Contains("Progress: 100% (status 00)", app.Text("richtxtConfig"));
                }
            }
            finally
            {
                System.IO.File.Delete(image);
                System.IO.File.Delete(empty);
            }
        }

        [Fact]
        public void AmkKernelAndBootInformationAreShown()
        {
            using (var app = new FormHarness(FormHarness.Device(Config)))
            {
                app.Open("tabDeviceConfig");
                app.Click("BtnGetAMKInfo");
                Assert.True(app.WaitUntil(() => app.Get<RichTextBox>("richtxtConfig").Text.Contains("TEST AMK")));
                app.Click("btnGetKernelInfo");
                Assert.True(app.WaitUntil(() => app.Get<RichTextBox>("richtxtConfig").Text.Contains("L2 LIB 3.1")));
                Assert.Contains("L1 Kernel Version (0x00):\tL1 KRN 2.5", app.Text("richtxtConfig"));
                app.Click("btnGetBootInfo");
                Assert.True(app.WaitUntil(() => app.Get<RichTextBox>("richtxtConfig").Text.Contains("Boot2: B2.03")));
                Assert.Contains("Boot1: B1.07", app.Text("richtxtConfig"));
            }
        }

        [Fact]
        public void ResetEndsWhatTheDeviceIsDoing()
        {
            // A smart card request that times out, with second_ms set, keeps the device busy long
            // enough to be reset.
            using (var app = new FormHarness(FormHarness.Device(Config + "smartcard.result=timeout\nsecond_ms=500\n")))
            {
                app.Open("tabEMV");
                app.Click("btnSend");
                // The transaction has started once the state leaves Idle.
                Assert.True(app.WaitUntil(() => app.Get<Label>("lbl_devstate").Text != "Idle"));
                // The tab is switched directly, without the harness's Open, so the running
                // transaction is not disturbed.
                app.On(() => app.Get<TabControl>("tabCtlIpad").SelectedTab = app.Get<TabPage>("tabDeviceConfig"));
                app.Click("btnDeviceReset");
                // Reset returns the device to Idle, with a wait limit of 5.
                Assert.True(app.WaitUntil(() => app.Get<Label>("lbl_devstate").Text == "Idle", 5));
            }
        }
    }
}
