using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PCIPEDHASim.Tests
{
    public class EmvTests
    {
        /// <summary>
        /// Device lines for a chip card with this PAN that asks for no cardholder verification and
        /// goes online; tests append lines to it or swap one with Replace.
        /// </summary>
        const string Chip = "smartcard.card=chip\nicc.pan=4761739001010010\nicc.cvm=none\nicc.decision=online\nhost_timeout=5\n";

        /// <summary>The rows (tag, value) of a grid that PopulateData filled.</summary>
        internal static string[][] Rows(FormHarness app, string grid)
        {
            // A grid whose DataSource is not a DataTable gives an empty array; otherwise each row
            // becomes {Tag, Value, Description}, read on the UI thread.
            return app.On(() => (app.Get<DataGridView>(grid).DataSource as DataTable)?.Rows.Cast<DataRow>()
                .Select(r => new[] { (string)r["Tag"], (string)r["Value"], (string)r["Description"] }).ToArray() ?? new string[0][]);
        }

        internal static string Value(FormHarness app, string grid, string tag)
        {
            // Returns the first row's value for that tag, or null when the grid has no such tag.
            return Rows(app, grid).Where(r => r[0] == tag).Select(r => r[1]).FirstOrDefault();
        }

        /// <summary>Starts a transaction from the EMV tab and waits for the result the form shows.</summary>
        static string Transact(FormHarness app)
        {
            app.Click("btnSend");
            // A result starts with Card (Card Approved, Card Declined) and an error with
            // EMVStatus; if neither comes within 20 s, any message box's text becomes the failure
            // text.
            Assert.True(app.WaitUntil(() => app.Get<Label>("lblEMVStatus").Text.StartsWith("Card") || app.Get<Label>("lblEMVStatus").Text.StartsWith("EMVStatus")), app.Message(1));
            return app.Text("lblEMVStatus");
        }

        [Fact]
        public void AnOnlineChipTransactionIsApprovedByTheAcquirerAndItsBatchIsShownThenCleared()
        {
            using (var app = new FormHarness(FormHarness.Device(Chip)))
            {
                app.Open("tabEMV");
                app.On(() => app.Get<MaskedTextBox>("mskAmt").Text = "123");

                Assert.Equal("Card Approved", Transact(app));
                Assert.Equal("70048A023030", app.Text("richtxtAcqResponse"));
                Assert.Equal("Amount_confirmation_selected", app.Text("lblEMVCardholderStatus"));
                Assert.Equal("4761739001010010", Value(app, "EMVAcqRequestGridView", "5A"));
                // The amount 123 reaches the batch and merchant data as the 12-digit 9F02
                // 000000000123; the batch's 8A is the 3030 that ends the acquirer response.
                Assert.Equal("000000000123", Value(app, "GridViewBatchData", "9F02"));
                Assert.Equal("3030", Value(app, "GridViewBatchData", "8A"));
                Assert.Equal("000000000123", Value(app, "GridViewMerchantData", "9F02"));
                Assert.True(app.On(() => app.Get<Button>("btnSend").Enabled));

                // Clear empties the status label, the batch text and the batch grid's rows.
                app.Click("btnClearEMV");
                Assert.True(app.WaitUntil(() => app.Get<Label>("lblEMVStatus").Text == "" && app.Get<RichTextBox>("richtxtBatchData").Text == ""));
                Assert.Empty(Rows(app, "GridViewBatchData"));
            }
        }

        [Fact]
        public void AnAmountTypedWithFourDigitsGoesToTheDeviceAsTyped()
        {
            using (var app = new FormHarness(FormHarness.Device(Chip)))
            {
                app.Open("tabEMV");
                app.On(() =>
                {
                    MaskedTextBox amount = app.Get<MaskedTextBox>("mskAmt");
                    amount.Text = "000";
                    amount.SelectionStart = 5;
                    // Each key as the box gets it: key down, the character, key up.
                    MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Calls the box's protected WndProc by reflection with 0x100, 0x102 and 0x101
                    // (key down, character, key up) for each digit, so the mask handles them as
                    // typed keys rather than as a Text assignment.
                    foreach (char digit in "1234")
                        foreach (int msg in new[] { 0x100, 0x102, 0x101 })
                            wndProc.Invoke(amount, new object[] { Message.Create(amount.Handle, msg, (IntPtr)digit, IntPtr.Zero) });
                });

                Assert.Equal("1234", app.Text("mskAmt"));
                Transact(app);
                // The four typed digits 1234 go out zero-padded to twelve: 000000001234.
                Assert.Equal("000000001234", Value(app, "GridViewBatchData", "9F02"));
            }
        }

        [Fact]
        public void TheAcquirersDeclineEndsTheTransactionDeclined()
        {
            using (var app = new FormHarness(FormHarness.Device(Chip)))
            {
                app.Open("tabEMV");
                // With decline chosen, the acquirer answers with 8A 3035, which ends the
                // transaction declined and is kept in the batch.
                app.On(() => app.Get<RadioButton>("radioDecline").Checked = true);

                Assert.Equal("Card Declined", Transact(app));
                Assert.Equal("70048A023035", app.Text("richtxtAcqResponse"));
                Assert.Equal("3035", Value(app, "GridViewBatchData", "8A"));
                Assert.Equal("00", Value(app, "GridViewBatchData", "9F27"));
            }
        }

        [Fact]
        public void ASwipedCardsTransactionShowsItsBatchAndThatItsSignatureIsRequired()
        {
            // Uses a device file of its own: a magnetic-stripe card with the given track 2 that
            // asks for a signature; chkMSR lets the transaction take the swiped card.
            using (var app = new FormHarness(FormHarness.Device("smartcard.card=msr\ncard.track2=;4111111111111111=25121010000000000000?\ncard.cvm=signature\n")))
            {
                app.Open("tabEMV");
                app.On(() => app.Get<CheckBox>("chkMSR").Checked = true);

                Assert.Equal("Card Approved", Transact(app));
                Assert.Equal("01", app.Text("lblMSREncType"));
                Assert.Equal("Yes", app.Text("lblSigReqd"));
            }
        }

        [Fact]
        public void AReplyWithoutTheMacThatTheDeviceRequiresEndsInErrorWithReversalData()
        {
            // The device requires a MAC on the acquirer reply, and unchecking chkMacARPC sends the
            // reply without one.
            using (var app = new FormHarness(FormHarness.Device(Chip + "require_arpc_mac=1\n")))
            {
                app.Open("tabEMV");
                app.On(() => app.Get<CheckBox>("chkMacARPC").Checked = false);
                Assert.Equal("EMVStatus Error: ERROR", Transact(app));
                // The failed reply leaves reversal data, with the card's PAN in its grid and its
                // text box filled.
                Assert.Equal("4761739001010010", Value(app, "EMVReversalDataGridView", "5A"));
                Assert.NotEqual("", app.Text("richTxtReversalData"));

                app.On(() => app.Get<CheckBox>("chkMacARPC").Checked = true);
                Assert.Equal("Card Approved", Transact(app));
                // A later approved transaction empties the reversal text.
                Assert.Equal("", app.Text("richTxtReversalData"));
            }
        }

        [Fact]
        public void ARefusedRequestIsShownAndACardholderCancelEndsTheTransaction()
        {
            using (var app = new FormHarness(FormHarness.Device(Chip + "smartcard.result=cancel\n")))
            {
                app.Open("tabEMV");
                // An empty first wait time is refused with a message; 25 then restores it.
                app.On(() => app.Get<MaskedTextBox>("mskWait1").Text = "");
                app.Click("btnSend");
                Assert.Equal("Please enter both wait times in seconds", app.Message());
                app.On(() => app.Get<MaskedTextBox>("mskWait1").Text = "25");

                app.On(() => app.Get<CheckBox>("chkSmartCard").Checked = false);
                app.Click("btnSend");
                // With the smart card box unchecked, the form shows the request's return code 2.
                Assert.Equal("requestSmartCard: return 2", app.Message());

                // Start EMV stays off after a refused request until Stop.
                app.Click("btnStop");
                app.On(() => app.Get<CheckBox>("chkSmartCard").Checked = true);
                // The expected text uses the EMVStatus enum's name for 0x23, which
                // smartcard.result=cancel makes the stub end with.
                Assert.Equal("EMVStatus Error: " + (PCIPED_HASim_Sample.EMVStatus)0x23, Transact(app));
            }
        }

        [Fact]
        public void AnEmvStatusIsShownWhole()
        {
            using (var app = new FormHarness(FormHarness.Device(Chip.Replace("icc.cvm=none", "icc.cvm=pin") + "pin.result=cancel\n")))
            {
                app.Open("tabEMV");
                Assert.Equal("EMVStatus Error: PIN_ENTRY_CANCELLED_BY_USER", Transact(app));
                Assert.True(app.On(() =>
                {
                    Label status = app.Get<Label>("lblEMVStatus");
                    // The label is at least as wide as its text needs and lies inside its parent's
                    // display area, so the whole status name is visible.
                    return status.Width >= status.PreferredWidth && status.Right <= status.Parent.DisplayRectangle.Right;
                }));
            }
        }

        [Fact]
        public void StopCancelsTheTransactionOnTheDevice()
        {
            // A second_ms longer than Device's 20 slows the stub, so the transaction is still
            // running when Stop is clicked.
            using (var app = new FormHarness(FormHarness.Device(Chip + "smartcard.result=timeout\nsecond_ms=500\n")))
            {
                app.Open("tabEMV");
                app.Click("btnSend");
                Assert.True(app.WaitUntil(() => app.Get<Label>("lbl_devstate").Text != "Idle"));
                app.Click("btnStop");

                // The device goes back to Idle within 5 s, Start is enabled again and no result is
                // shown.
                Assert.True(app.WaitUntil(() => app.Get<Label>("lbl_devstate").Text == "Idle", 5));
                Assert.True(app.On(() => app.Get<Button>("btnSend").Enabled));
                Assert.Equal("", app.Text("lblEMVStatus"));
            }
        }

        [Fact]
        public void BypassPinSkipsThePinTheCardAsksFor()
        {
            // pin.result=timeout with second_ms=200 keeps the PIN prompt open long enough for the
            // bypass click.
            using (var app = new FormHarness(FormHarness.Device(Chip.Replace("icc.cvm=none", "icc.cvm=pin") + "pin.result=timeout\nsecond_ms=200\n")))
            {
                app.Open("tabEMV");
                app.Click("btnSend");
                Assert.True(app.WaitUntil(() => app.Get<Label>("lblEMVCardholderStatus").Text == "Waiting_for_Pin_Entry_for_ICC"));
                Assert.True(app.On(() => app.Get<Button>("btnBypassPin").Enabled));
                app.Click("btnBypassPin");

                Assert.True(app.WaitUntil(() => app.Get<Label>("lblEMVStatus").Text != ""));
                Assert.Equal("Card Approved", app.Text("lblEMVStatus"));
                // The bypassed PIN leaves no PIN data, and the bypass button is disabled after the
                // transaction.
                Assert.Equal("", app.Text("richTxtPinData"));
                Assert.False(app.On(() => app.Get<Button>("btnBypassPin").Enabled));
            }
        }

        [Fact]
        public void TheTipTheCardholderEntersGoesWithTheNextTransactionOnly()
        {
            using (var app = new FormHarness(FormHarness.Device(Chip + "tip.amount=150\n")))
            {
                app.Open("tabEMV");
                app.On(() => app.Get<MaskedTextBox>("mskAmt").Text = "500");
                app.Click("btnTip");
                // The tip is in once the form's emv_Tip field holds a nonzero byte.
                Assert.True(app.WaitUntil(() => app.Get<byte[]>("emv_Tip").Any(b => b != 0)));
                Transact(app);
                // The 500 amount plus the stub's 150 tip gives 650 in 9F02; the next transaction
                // is back to 500, so the tip is used once.
                Assert.Equal("000000000650", Value(app, "GridViewBatchData", "9F02"));

                Transact(app);
                Assert.Equal("000000000500", Value(app, "GridViewBatchData", "9F02"));

                // A zero amount asks for a tip too.
                app.On(() => app.Get<MaskedTextBox>("mskAmt").Text = "000");
                app.Click("btnTip");
                Assert.True(app.WaitUntil(() => app.Get<byte[]>("emv_Tip").Any(b => b != 0)));
            }
        }

        [Fact]
        public void TheCashbackTheCardholderEntersIsShownAndSentWhole()
        {
            using (var app = new FormHarness(FormHarness.Device(Chip + "tip.amount=1500\n")))
            {
                app.Open("tabEMV");
                app.On(() => app.Get<MaskedTextBox>("mskAmt").Text = "500");
                app.Click("btnCashback");
                Assert.True(app.WaitUntil(() => app.Get<MaskedTextBox>("mskCashback").Text != "000"));
                // The stub's tip.amount=1500 also answers the cashback request; it shows as 15.00
                // in the masked box and goes out whole as 000000001500 in 9F03.
                Assert.EndsWith("15.00", app.On(() => app.Get<MaskedTextBox>("mskCashback").MaskedTextProvider.ToDisplayString()));
                Transact(app);
                Assert.Equal("000000001500", Value(app, "GridViewBatchData", "9F03"));
            }
        }
    }
}
