/*
 * Tests the card-data tab and the Misc tab's cardholder jobs by clicking the form's buttons
 * against a simulated device. The device is built from Card plus extra settings lines that set key
 * presses, results, delays and the length of a device second. Start connects before each test. Run
 * selects the tab, clicks, and waits until btnStart is enabled again, which marks the job as
 * finished. Busy starts a long signature capture, so that later jobs meet a device that is not
 * idle. Expected KSNs come from Ksn(n), since each card read or PIN block uses the next KSN.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MTPPSCRANET;
using PCIPED_HASim_Sample;
using Xunit;

namespace PCIPEDHASim.Tests
{
    /// <summary>The card-data tab (bank simulation, manual entry, PIN, display, message) and the Misc tab's cardholder jobs.</summary>
    public class CardDataTests
    {
        // The device's first KSN; each encryption (card read, PIN block) counts it up by one.
        const string KSN = "FFFF9876543210E00000";
        /// <summary>
        /// The PAN is 5413330089010434 with expiry 2912, on both tracks. pin.digits is the PIN the
        /// simulated cardholder enters.
        /// </summary>
        const string Card = "ksn=" + KSN + "\ncard.track1=%B5413330089010434^PUBLIC/JOHN^2912101000000000000000?\n" +
            "card.track2=;5413330089010434=29121010000000000000?\npin.digits=4321\n";

        static string Ksn(int n)
        {
            // Keeps the first 15 characters and puts n in the last five as decimal. For example,
            // Ksn(2) is "FFFF9876543210E" followed by "00002".
            return KSN.Substring(0, 15) + n.ToString("D5");
        }

        static FormHarness Start(string more)
        {
            // Extra settings are appended after Card, so every device starts from the same card.
            // The caller owns the harness and disposes it.
            var app = new FormHarness(FormHarness.Device(Card + more));
            // Connects before returning, so each test starts with a connected device.
            app.Connect();
            return app;
        }

        /// <summary>Clicks a button of the card-data tab and waits until the job gives the buttons back.</summary>
        static void Run(FormHarness app, string button, string tab = "tabTransCardData")
        {
            // The tab is selected first so that the clicked button is on the page that is shown.
            app.On(() => app.Get<TabControl>("tabCtlIpad").SelectedTab = app.Get<TabPage>(tab));
            app.Click(button);
            // btnStart being enabled again signals that the job has ended. On timeout, the failure
            // names the button.
            Assert.True(app.WaitUntil(() => app.Get<Button>("btnStart").Enabled), button + " did not finish");
        }

        [Fact]
        public void BankSimulationShowsTheSwipedCardAndThePinBlockOfItsPan()
        {
            using (var app = Start(""))
            {
                Run(app, "btnStart");
                // The tracks come back masked. The first six and last four PAN digits are kept,
                // the middle six are zeroed, and everything after the expiry 2912 is zeroed.
                Assert.Equal("%B5413330000000434^PUBLIC/JOHN^2912000000000000000000?", app.Text("txttrk1"));
                Assert.Equal(";5413330000000434=29120000000000000000?", app.Text("txttrk2"));
                Assert.Equal(Ksn(1), app.Text("txtmsrksn"));
                Assert.Equal(FormHarness.SERIAL, app.Text("txtSerialNo"));
                // The swipe used Ksn(1), so the PIN block that follows uses Ksn(2).
                Assert.Equal(Ksn(2), app.Text("txtksn"));
                // 16 hex digits are an 8-byte encrypted PIN block.
                Assert.Equal(16, app.Text("txtepb").Length);
                Assert.Equal(Color.Black, app.On(() => app.Get<TextBox>("txtepb").ForeColor));

                // Clear empties the card and PIN fields.
                app.Click("button1");
                Assert.True(app.WaitUntil(() => app.Get<TextBox>("txttrk2").Text == "" && app.Get<TextBox>("txtepb").Text == ""));
            }
        }

        [Fact]
        public void ASwipedCardShowsItsTlvPayloadInTheGridAndTextViews()
        {
            using (var app = Start(""))
            {
                Run(app, "btnStart");
                // Each item is a tag, a one-byte length, then the value. DFDF50 with length 0A
                // carries the 10-byte KSN, which is 20 hex digits.
                Assert.StartsWith("DFDF2508" + FormHarness.SERIAL + "DFDF500A" + Ksn(1), app.Text("richTextBox3"));
                // The grid holds the same tags as the text view, each with its value.
                Assert.Equal(FormHarness.SERIAL, EmvTests.Value(app, "dataGridView1", "DFDF25"));
                Assert.Equal(Ksn(1), EmvTests.Value(app, "dataGridView1", "DFDF50"));

                // Clear empties them with the card.
                app.Click("button1");
                // Clearing unbinds the grid rather than emptying its rows, so its DataSource
                // becomes null.
                Assert.True(app.WaitUntil(() => app.Get<RichTextBox>("richTextBox3").Text == "" && app.Get<DataGridView>("dataGridView1").DataSource == null));
            }
        }

        [Fact]
        public void RetailAsksCreditOrDebitAndConfirmsTheAmountBeforeThePin()
        {
            // Credit (key 1): amount confirmed, no PIN. Debit (key t): amount confirmed, then the PIN.
            // A confirmation key other than r or 2 cancels before the PIN.
            foreach (var c in new[] { Tuple.Create("1", "r", false), Tuple.Create("t", "2", true), Tuple.Create("3", "x", false) })
                using (var app = Start("key.credit_debit=" + c.Item1 + "\nkey.confirm_amount=" + c.Item2 + "\n"))
                {
                    // Retail mode adds the credit or debit question and the amount confirmation
                    // before any PIN.
                    app.On(() => app.Get<RadioButton>("rad_Retail").Checked = true);
                    Run(app, "btnStart");
                    Assert.Equal(";5413330000000434=29120000000000000000?", app.Text("txttrk2"));
                    // A PIN entered after the swipe takes Ksn(2). Without a PIN, the PIN KSN field
                    // stays empty.
                    Assert.Equal(c.Item3 ? Ksn(2) : "", app.Text("txtksn"));
                }
        }

        [Fact]
        public void PinScenariosAskForAsManyPinsAsTheirRuleSays()
        {
            // Invalid: the first PIN and three re-entries; Retry: two; Declined: one.
            foreach (var c in new[] { Tuple.Create("rad_Invalid", 5), Tuple.Create("rad_Retry", 3), Tuple.Create("rad_Declined", 2) })
                using (var app = Start(""))
                {
                    app.On(() => app.Get<RadioButton>(c.Item1).Checked = true);
                    Run(app, "btnStart");
                    // The swipe takes KSN 1 and each PIN entry the next. So Invalid ends at 1 + 4
                    // = 5, Retry at 1 + 2 = 3, and Declined at 1 + 1 = 2.
                    Assert.Equal(Ksn(c.Item2), app.Text("txtksn"));
                }
        }

        [Fact]
        public void BankSimulationEndsWithoutCardOrPinWhenTheCardholderCancelsOrTimesOut()
        {
            foreach (string more in new[] { "card.result=cancel\n", "card.result=timeout\n" })
                using (var app = Start(more))
                {
                    Run(app, "btnStart");
                    // Cancel or timeout at the card step leaves both the tracks and the PIN KSN
                    // empty.
                    Assert.Equal("", app.Text("txttrk2"));
                    Assert.Equal("", app.Text("txtksn"));
                }
            using (var app = Start("pin.result=cancel\n"))
            {
                Run(app, "btnStart");
                // Cancelling at the PIN still keeps the card read, with its KSN, but no PIN block
                // is shown.
                Assert.Equal(Ksn(1), app.Text("txtmsrksn"));
                Assert.Equal("", app.Text("txtepb"));
            }
        }

        [Fact]
        public void StopCancelsTheSwipeAndGivesTheButtonsBack()
        {
            // The 10-second cardholder delay keeps the swipe waiting, so Stop is clicked while the
            // swipe is still pending.
            using (var app = Start("cardholder_delay_ms=10000\n"))
            {
                app.Click("btnStart");
                Assert.True(app.WaitUntil(() => app.Get<Button>("b_stop").Enabled));
                app.Click("b_stop");
                // After Stop, btnStart must be enabled again and b_stop disabled again.
                Assert.True(app.WaitUntil(() => app.Get<Button>("btnStart").Enabled && !app.Get<Button>("b_stop").Enabled, 5));
                Assert.Equal("", app.Text("txttrk2"));
                Assert.Null(app.Message(1));
            }
        }

        [Fact]
        public void ManualEntryShowsTheKeyedPanAndAsksForThePin()
        {
            using (var app = Start("manual.pan=6011000990139424\nmanual.expiry=3001\n"))
            {
                Run(app, "btnManual");
                // This PAN is masked the same way, from 6011000990139424 to 6011000000009424,
                // followed by the keyed expiry 3001.
                Assert.Equal(";6011000000009424=3001?", app.Text("txttrk2"));
                Assert.Equal(Ksn(1), app.Text("txtmsrksn"));
                Assert.Equal(Ksn(2), app.Text("txtksn"));
            }
        }

        [Fact]
        public void ManualEntryCancelledOrRefusedAsksForNoPin()
        {
            // Cancelled by the cardholder: no card, no PIN.
            using (var app = Start("manual.result=cancel\n"))
            {
                Run(app, "btnManual");
                Assert.Equal("", app.Text("txttrk2"));
                Assert.Equal("", app.Text("txtksn"));
            }
            // Refused while the device is busy capturing a signature: the form gives its buttons back.
            using (var app = Start("signature.result=timeout\nsecond_ms=1000\n"))
            {
                Busy(app);
                app.On(() => app.Get<TabControl>("tabCtlIpad").SelectedTab = app.Get<TabPage>("tabTransCardData"));
                app.Click("btnManual");
                // The refusal is reported as Err_NotIdle, and no card or PIN follows.
                Assert.Contains("Err_NotIdle", app.Message());
                Assert.True(app.WaitUntil(() => app.Get<Button>("btnStart").Enabled));
                Assert.Equal("", app.Text("txtksn"));
            }
        }

        [Fact]
        public void ManualEntryOfAPanOutsideTheChosenLengthsAsksForNoPin()
        {
            // 13 digits: within PAN 9-19, short of PAN 14-21.
            using (var app = Start("manual.pan=4111111111111\nmanual.expiry=3001\n"))
            {
                // With the 14 to 21 digit rule chosen, a 13-digit PAN is refused, so no track and
                // no PIN appear.
                app.On(() => app.Get<RadioButton>("rBtn14_21").Checked = true);
                Run(app, "btnManual");
                Assert.Equal("", app.Text("txttrk2"));
                Assert.Equal("", app.Text("txtksn"));
            }
        }

        [Fact]
        public void WhileTheMessageWaitsForItsAnswerTheStatePanelShowsIt()
        {
            // Send Message ends the session, then asks: two state reports a moment apart, which
            // must arrive in that order. A few rounds, as a wrong order would not show each time.
            using (var app = Start("cardholder_delay_ms=300\nsecond_ms=10\n"))
            {
                app.On(() => app.Get<TabControl>("tabCtlIpad").SelectedTab = app.Get<TabPage>("tabTransCardData"));
                for (int i = 0; i < 10; i++)
                {
                    app.Click("btn_SendMsg");
                    // The 150 ms wait falls inside the 300 ms cardholder delay, so the label is
                    // read while the message still waits for its answer.
                    Thread.Sleep(150);
                    // The label must show the later state report. If the reports arrived in the
                    // wrong order, the earlier one would be left showing here.
                    Assert.Equal("WaitForSelection", app.Text("lbl_devstate"));
                    Assert.True(app.WaitUntil(() => app.Get<Button>("btnStart").Enabled));
                }
            }
        }

        /// <summary>Starts a signature capture that lasts: the device is busy with it.</summary>
        static void Busy(FormHarness app)
        {
            app.On(() => app.Get<TabControl>("tabCtlIpad").SelectedTab = app.Get<TabPage>("tabMisc"));
            app.Click("btnSignatureCapture");
            // Returns only once the state label reads SigCapture, so the next click meets a busy
            // device.
            Assert.True(app.WaitUntil(() => app.Get<Label>("lbl_devstate").Text == "SigCapture"));
        }

        [Fact]
        public void PinEntryShowsThePinBlockOrNothingWhenCancelledOrRefused()
        {
            using (var app = Start(""))
            {
                Run(app, "btnPinEntry");
                Assert.Equal(Ksn(1), app.Text("txtksn"));
                Assert.Equal(16, app.Text("txtepb").Length);
            }
            using (var app = Start("pin.result=cancel\n"))
            {
                Run(app, "btnPinEntry");
                Assert.Equal("", app.Text("txtepb"));
            }
            using (var app = Start("signature.result=timeout\nsecond_ms=1000\n"))
            {
                Busy(app);
                // The PIN job is refused while the capture lasts, but the buttons still come back,
                // so Run finishes.
                Run(app, "btnPinEntry");
                Assert.Equal("", app.Text("txtepb"));
            }
        }

        [Fact]
        public void DisplayCountsDownTenDeviceSeconds()
        {
            using (var app = Start("second_ms=50\n"))
            {
                DateTime start = DateTime.Now;
                Run(app, "btnDisplay");
                // Ten device seconds at 50 ms each take at least 10 × 50 = 500 ms.
                Assert.True(DateTime.Now - start >= TimeSpan.FromMilliseconds(500));
                Assert.Null(app.Message(1));
            }
            // A device busy with another job shows nothing, and the buttons come back.
            using (var app = Start("signature.result=timeout\nsecond_ms=1000\n"))
            {
                Busy(app);
                // Run passing here shows that the buttons come back even though nothing is
                // displayed.
                Run(app, "btnDisplay");
            }
        }

        [Fact]
        public void UserDefinedMessageApprovesOnlyOnTheAcceptKey()
        {
            // Each case pairs the key the cardholder presses with the state sState must end in.
            foreach (var c in new[] { Tuple.Create("q", "SendMsgToDynaPro"), Tuple.Create("0x78", "SimComplete") })
                using (var app = Start("key.response=" + c.Item1 + "\n"))
                {
                    Run(app, "btn_SendMsg");
                    // sState is read by name as an object and compared through its ToString.
                    Assert.Equal(c.Item2, app.Get<object>("sState").ToString());
                }
        }

        [Fact]
        public void SignatureIsDrawnOnItsPanel()
        {
            // Two points at y 127, from x 0 to x 254, form one horizontal stroke.
            using (var app = Start("signature.strokes=0,127 254,127\n"))
            {
                app.On(() => app.Get<TabControl>("tabCtlIpad").SelectedTab = app.Get<TabPage>("tabMisc"));
                app.Click("btnSignatureCapture");
                Assert.True(app.WaitUntil(() => app.Get<RichTextBox>("richTextMisc").Text.Contains("Signature: Operation Status = 00")));
                Bitmap sig = app.Get<Bitmap>("sigarea");
                // A horizontal line across the middle of the panel; the corners stay grey.
                Color mid = app.On(() => sig.GetPixel(sig.Width / 2, (sig.Height - 1) / 2));
                Color corner = app.On(() => sig.GetPixel(1, 1));
                // Colours are compared through ToArgb, because Color equality also compares
                // whether a colour is named, and Color.Black is named.
                Assert.Equal(Color.Black.ToArgb(), mid.ToArgb());
                Assert.Equal(Color.FromArgb(150, 150, 150).ToArgb(), corner.ToArgb());
            }
        }

        [Fact]
        public void ClearTextEntryAndMenusShowWhatTheCardholderEntered()
        {
            using (var app = Start("clear_text.value=2468\nmenu.item=3\n"))
            {
                app.On(() => app.Get<TabControl>("tabCtlIpad").SelectedTab = app.Get<TabPage>("tabMisc"));
                app.Click("btnclesrtextdata");
                // The clear-text entry reports the value typed by the simulated cardholder in the
                // Misc text.
                Assert.True(app.WaitUntil(() => app.Get<RichTextBox>("richTextMisc").Text.Contains("Data=2468")));
                app.Click("btnSelectTable");
                // The menu selection reports the chosen item number, 3 as set by menu.item.
                Assert.True(app.WaitUntil(() => app.Get<RichTextBox>("richTextMisc").Text.Contains("Item = 3")));
            }
        }
    }
}
