using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PCIPEDHASim.Tests
{
    /// <summary>The Misc tab: raw commands, configuration, bitmaps, the image slot and the banner demo.</summary>
    public class MiscTests
    {
        static string Misc(FormHarness app)
        {
            return app.Text("richTextMisc");
        }

        /// <summary>Types a raw command and sends it, with "get response data" checked or not.</summary>
        internal static void SendRaw(FormHarness app, string command, bool readReply)
        {
            // Sets the checkbox and the command on the UI thread and waits for that, then queues
            // the click without waiting for any reply.
            app.On(() =>
            {
                app.Get<CheckBox>("chkGetRespData").Checked = readReply;
                app.Get<TextBox>("txtRawCmd").Text = command;
            });
            app.Click("btnSendRawCmd");
        }

        [Fact]
        public void RawCommandRepliesFromTheDeviceStateAndClearEmptiesTheLog()
        {
            using (var app = new FormHarness(FormHarness.Device("tls12_disabled=1\nspecial.C1=C1AB\n")))
            {
                app.Open("tabMisc");
                SendRaw(app, "E3", true);
                // E3, with its reply read, shows the device's answer E301 on a line of its own.
                Assert.True(app.WaitUntil(() => Misc(app).EndsWith("E301\n")), Misc(app));

                // Sent without reading the reply: nothing is shown, but the device keeps the setting.
                SendRaw(app, "E3 00", false);
                SendRaw(app, "E3", true);
                // The whole log is just these two lines, so the unread E3 00 added nothing, yet
                // the next E3 answers E300.
                Assert.True(app.WaitUntil(() => Misc(app) == "E301\nE300\n"), Misc(app));

                SendRaw(app, "C1", true);
                // The special.C1 line in the device file sets the stub's reply to C1.
                Assert.True(app.WaitUntil(() => Misc(app).EndsWith("E300\nC1AB\n")), Misc(app));

                app.Click("btnClear");
                Assert.True(app.WaitUntil(() => Misc(app) == ""), "clear: " + Misc(app));
            }
        }

        [Fact]
        public void ARawCommandThatIsNotHexIsRefused()
        {
            using (var app = new FormHarness(FormHarness.Device("special.C1=C1AB\n")))
            {
                app.Open("tabMisc");
                SendRaw(app, "C1ZZ", true);
                Assert.True(app.WaitUntil(() => Misc(app) != ""));
                // A command with non-hex characters adds only an empty line; no device reply
                // appears.
                Assert.Equal("\n", Misc(app));
            }
        }

        [Fact]
        public void GetConfigShowsTheDeviceConfiguration()
        {
            using (var app = new FormHarness(FormHarness.Device("configuration=0102030405060708A9\n")))
            {
                app.Open("tabMisc");
                app.Click("btnGetConfig");
                // The configuration bytes from the device file appear after a leading line break.
                Assert.True(app.WaitUntil(() => Misc(app) == "\n0102030405060708A9\n"), Misc(app));
            }
        }

        [Fact]
        public void SetSlotEndsTheSessionAndTheDeviceGoesIdle()
        {
            // The device starts in the smart card state (10).
            using (var app = new FormHarness(FormHarness.Device("device_state=10\n")))
            {
                app.Open("tabMisc");
                // Waits for SmartCard first, so the later Idle comes from Set Slot.
                Assert.True(app.WaitUntil(() => app.Get<Label>("lbl_devstate").Text == "SmartCard"));
                app.On(() => app.Get<NumericUpDown>("num_imgslot").Value = 3);
                app.Click("btnSetSlot");
                Assert.True(app.WaitUntil(() => app.Get<Label>("lbl_devstate").Text == "Idle"));
            }
        }

        /// <summary>Answers the open file dialog as a user does: types the file name and presses Open.</summary>
        internal static void ChooseFile(FormHarness app, string path)
        {
            // The dialog is an open form whose type is nested in CommonDialog; its private owner
            // field holds the FileDialog, whose private file-name box and Open button are then
            // used on the dialog's thread.
            Form dialog = FormHarness.WaitFor(() => app.On(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().DeclaringType == typeof(CommonDialog))));
            Assert.NotNull(dialog);
            dialog.Invoke(new Action(() =>
            {
                object owner = dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                Func<string, object> field = n => typeof(FileDialog).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
                ((ComboBox)field("fileNameComboBox")).Text = path;
                ((Button)field("openSaveButton")).PerformClick();
            }));
        }

        [Fact]
        public void SendBitmapSendsTheChosenImageWhenItFitsTheScreen()
        {
            // A .BIN image goes to the device as it is.
            string screen = Path.Combine(Path.GetTempPath(), "PCIPEDHASim.Tests-" + Guid.NewGuid().ToString("N") + ".bin");
            string small = Path.ChangeExtension(screen, ".small.bin");
            try
            {
                // 320 x 240 pixels at 2 bytes each is 153,600 bytes, which fills the screen; the
                // 6-byte file is refused by the device with Err_Length.
                File.WriteAllBytes(screen, new byte[320 * 240 * 2]);
                File.WriteAllBytes(small, new byte[] { 1, 2, 3, 4, 5, 6 });
                using (var app = new FormHarness(FormHarness.Device()))
                {
                    app.Open("tabMisc");
                    app.Click("btn_SendBitmap");
                    // Slot 0 is refused with a message before any file is chosen.
                    Assert.Equal("Slot 0 not valid for setting image", app.Message());

                    // The colour model's screen is 320x240 at 16 bits.
                    app.On(() => app.Get<NumericUpDown>("num_imgslot").Value = 2);
                    Assert.True(app.WaitUntil(() => app.Get<Button>("btn_SendBitmap").Enabled));
                    app.Click("btn_SendBitmap");
                    ChooseFile(app, screen);
                    // No box within 2 s means the upload went through.
                    Assert.Null(app.Message(2));
                    Assert.True(app.WaitUntil(() => app.Get<Button>("btn_SendBitmap").Enabled), "enabled");
                    // Its progress shows on this tab, not on Config Device's.
                    Assert.True(app.WaitUntil(() => Misc(app).Contains("Progress: 100% (status 00)")), Misc(app));
                    // The progress line goes to richTextMisc, while the Config Device log stays
                    // empty.
                    Assert.Equal("", app.Text("richtxtConfig"));

                    app.Click("btn_SendBitmap");
                    ChooseFile(app, small);
                    Assert.Equal("Result Code = 0\n\rStatus Code = (131, 0x83) Err_Length", app.Message());
                }
            }
            finally
            {
                File.Delete(screen);
                File.Delete(small);
            }
        }

        [Fact]
        public void SendBitmapSendsABmpAsTheScreensRgb565PixelsAndRefusesAFileThatIsNoImage()
        {
            string file = Path.Combine(Path.GetTempPath(), "PCIPEDHASim.Tests-" + Guid.NewGuid().ToString("N") + ".bmp");
            string text = Path.ChangeExtension(file, ".png");
            try
            {
                File.WriteAllText(text, "not an image");
                using (var bmp = new Bitmap(320, 240, PixelFormat.Format24bppRgb))
                {
                    // Three marked pixels on black give known RGB565 values at known offsets.
                    bmp.SetPixel(1, 0, Color.Red);
                    bmp.SetPixel(0, 1, Color.Lime);
                    bmp.SetPixel(319, 239, Color.Blue);
                    bmp.Save(file, ImageFormat.Bmp);
                }
                using (var app = new FormHarness(FormHarness.Device()))
                {
                    app.Open("tabMisc");
                    app.On(() => app.Get<NumericUpDown>("num_imgslot").Value = 2);
                    app.Click("btn_SendBitmap");
                    ChooseFile(app, file);
                    Assert.True(app.WaitUntil(() => app.Get<Button>("btn_SendBitmap").Enabled), app.Message(1));

                    // Little-endian 16-bit pixels, rows of 640 bytes from the top.
                    byte[] expected = new byte[320 * 240 * 2];
                    // Red at (1,0) is 0xF800 at bytes 2 and 3, stored low byte first, so byte 3 is
                    // F8.
                    expected[3] = 0xF8;
                    // Lime at (0,1) starts the second 640-byte row: 0x07E0 gives E0 then 07.
                    expected[640] = 0xE0;
                    expected[641] = 0x07;
                    // Blue at (319,239), the last pixel, is 0x001F: 1F then 00.
                    expected[expected.Length - 2] = 0x1F;
                    var device = app.Get<MTPPSCRANET.MTPPSCRA>("ppscra");
                    var slots = (Dictionary<int, byte[]>)device.GetType().GetField("bitmaps", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(device);
                    Assert.Equal(expected, app.On(() => slots[2]));

                    app.Click("btn_SendBitmap");
                    ChooseFile(app, text);
                    // A file that is no image ends in the conversion error, and the button is
                    // enabled again.
                    Assert.Equal("Error while converting input image to byte array\n", app.Message());
                    Assert.True(app.WaitUntil(() => app.Get<Button>("btn_SendBitmap").Enabled), "enabled");
                }
            }
            finally
            {
                File.Delete(file);
                File.Delete(text);
            }
        }

        [Fact]
        public void RotateBannerRunsUntilStoppedAndEndsTheSession()
        {
            using (var app = new FormHarness(FormHarness.Device("device_state=10\n")))
            {
                app.Open("tabMisc");
                app.On(() =>
                {
                    app.Get<TextBox>("txtDisplayInterval").Text = "50";
                    app.Get<TextBox>("txtBannerSequence").Text = "1;2;3";
                });
                app.Click("btnRotateBanner");
                // While the demo runs, the button reads Stop Banner Demo and the sequence box is
                // disabled; the session ends and the device goes Idle.
                Assert.True(app.WaitUntil(() => app.Text("btnRotateBanner") == "Stop Banner Demo" && !app.Get<TextBox>("txtBannerSequence").Enabled));
                Assert.True(app.WaitUntil(() => app.Get<Label>("lbl_devstate").Text == "Idle"));

                app.Click("btnRotateBanner");
                Assert.True(app.WaitUntil(() => app.Text("btnRotateBanner") == "Rotate Banner" && app.Get<TextBox>("txtBannerSequence").Enabled
                    && app.Get<TextBox>("txtDisplayInterval").Enabled));
                // The demo's worker has ended before it is started again.
                Assert.True(app.WaitUntil(() => !app.Get<System.ComponentModel.BackgroundWorker>("bgWorker").IsBusy));

                // The form answers while a banner shows: a stop is handled long before a 10 s interval ends.
                app.On(() => app.Get<TextBox>("txtDisplayInterval").Text = "10000");
                app.Click("btnRotateBanner");
                Assert.True(app.WaitUntil(() => app.Text("btnRotateBanner") == "Stop Banner Demo"));
                // A one-second sleep puts the stop in the middle of a 10 s banner, and the stop
                // must take effect within 5 s.
                System.Threading.Thread.Sleep(1000);
                var watch = System.Diagnostics.Stopwatch.StartNew();
                app.Click("btnRotateBanner");
                Assert.True(app.WaitUntil(() => app.Get<TextBox>("txtBannerSequence").Enabled));
                Assert.True(watch.ElapsedMilliseconds < 5000, watch.ElapsedMilliseconds + " ms");
            }
        }
    }
}
