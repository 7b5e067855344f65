/*
 * Drives the CA public key tab through FormHarness against a simulated device. Keys are typed into
 * the fields, an operation is picked in cmbOptions, and btnSetCAPublicKey is clicked. Results are
 * then read from richtxtCAPublicKey, the fields, the RID grid and the error provider. Type moves
 * focus the way a user does, so each field's Validated handler has run before Run fires the
 * operation. CheckSum computes the SHA-1 of a record, so a test can give either a matching or a
 * mismatching checksum. The tests cover listing the factory keys, adding, reading back and erasing
 * a key, and the refusals from the form and from the device.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;
using static PCIPEDHASim.Tests.EmvTests;

namespace PCIPEDHASim.Tests
{
    public class CAPublicKeyTests
    {
        /// <summary>
        /// TypeKey types this RID and index, and the later reads and erases in the tests act on the
        /// record they name.
        /// </summary>
        internal const string Rid = "A000000277", Index = "05";
        // Two factory keys: Visa's RID, index 92, and Mastercard's, index 05, each with a 64-byte modulus.
        const string FactoryKey = "ca_keys=A000000003920101400103D53C9C7E72615EE7766C94B618385E06258232ED8B30557A9FC4E90E33587DA2C7EC11365B80A5CAEF14395E83A8CDF2173C6186ABD0F51A3F6489AED3F81D42678CB1D6FB20456A8FB4D9FE23486D92B7DC0126;" +
            "A000000004050101400103D53C9C7E72615EE7766C94B618385E06258232ED8B30557A9FC4E90E33587DA2C7EC11365B80A5CAEF14395E83A8CDF2173C6186ABD0F51A3F6489AED3F81D42678CB1D6FB20456A8FB4D9FE23486D92B7DC0126\n";
        /// <summary>
        /// Builds 128 bytes (256 hex digits), matching the modulus length 80 hex that TypeKey
        /// types. Byte i is the first two hex digits of i*7+1: for example, i=0 gives "01", and
        /// i=37 gives 260 = 0x104, so "10".
        /// </summary>
        internal static readonly string Modulus = string.Concat(Enumerable.Range(0, 128).Select(i => (i * 7 + 1).ToString("X2").Substring(0, 2)));

        /// <summary>The SHA-1 checksum of a key record (RID, index, modulus, exponent) as its issuer gives it.</summary>
        internal static string CheckSum(string rid, string index, string modulus, string exponent)
        {
            // Joins the fields in record order and reads them two hex digits per byte. Because of
            // the integer division, an odd total length drops its last digit.
            byte[] data = Enumerable.Range(0, (rid + index + modulus + exponent).Length / 2).Select(i => Convert.ToByte((rid + index + modulus + exponent).Substring(i * 2, 2), 16)).ToArray();
            // BitConverter gives uppercase pairs joined by dashes. Removing the dashes leaves 40
            // hex digits, the 20 bytes the form's checksum field insists on.
            using (var sha = SHA1.Create())
                return BitConverter.ToString(sha.ComputeHash(data)).Replace("-", "");
        }

        /// <summary>Types into the key fields, leaving each one (for another key field) as a user does, so that its Validated handler runs.</summary>
        static void Type(FormHarness app, params string[] nameValue)
        {
            app.On(() =>
            {
                for (int i = 0; i < nameValue.Length; i += 2)
                {
                    TextBox box = app.Get<TextBox>(nameValue[i]);
                    // Focusing a box makes the one typed before it lose focus, so that box's
                    // validation runs with its new text.
                    box.Focus();
                    box.Text = nameValue[i + 1];
                }
                // Focus moves to a key field other than the first one named, so the last box typed
                // is left as well. With TypeKey, focus goes from txtModulus to txtRidIndex, and
                // txtModulus is validated too.
                app.Get<TextBox>(nameValue[0] == "txtRid" ? "txtRidIndex" : "txtRid").Focus();
            });
        }

        static void Run(FormHarness app, int option)
        {
            // As the tests use them, option 0 reads one key, 1 adds, 2 and 3 each erase one, 4
            // erases all and 5 reads all.
            app.On(() => app.Get<ComboBox>("cmbOptions").SelectedIndex = option);
            app.Click("btnSetCAPublicKey");
        }

        static string Result(FormHarness app)
        {
            // Waits for any text in the result box. On timeout, the failure message is whatever
            // app.Message(1) gives.
            Assert.True(app.WaitUntil(() => app.Get<RichTextBox>("richtxtCAPublicKey").Text != ""), app.Message(1));
            return app.Text("richtxtCAPublicKey");
        }

        internal static void TypeKey(FormHarness app, string checkSum)
        {
            app.On(() => app.Get<ComboBox>("cmbOptions").SelectedIndex = 1);
            // Modulus length 80 hex is 128 bytes, the size of Modulus, and exponent length 01 goes
            // with the one-byte exponent 03.
            Type(app, "txtRid", Rid, "txtRidIndex", Index, "txtHashAlgo", "01", "txtPKAlgo", "01", "txtKeyModulusLen", "80",
                "txtexpLen", "01", "txtExponent", "03", "txtCheckSum", checkSum, "txtModulus", Modulus);
        }

        [Fact]
        public void ReadAllListsTheKeysWithTheirRidNamesAndAChosenKeyIsShownInItsFields()
        {
            using (var app = new FormHarness(FormHarness.Device(FactoryKey)))
            {
                app.Open("tabCAPublicKey");
                Run(app, 5);
                DataGridView grid = app.Get<DataGridView>("dataGridViewRID");
                // FactoryKey holds two records, so the grid must reach exactly two rows.
                Assert.True(app.WaitUntil(() => grid.Rows.Count == 2), app.Message(1));
                // The list stays shown: filling it is no choice of a key.
                Assert.True(app.On(() => grid.Visible && app.Get<ComboBox>("cmbOptions").SelectedIndex == 5));
                object[] row = app.On(() => grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
                Assert.Equal(new object[] { "A000000003", "92", "Visa Card", "Visa Card CA Public Key" }, row);

                // No row is chosen yet, so a user's click on the first picks it.
                Assert.Equal(0, app.On(() => grid.SelectedRows.Count));
                ClickRow(app, grid, 0);
                Assert.True(app.WaitUntil(() => app.Get<TextBox>("txtModulus").Text != ""), app.Message(1));
                Assert.Equal("92", app.Text("txtRidIndex"));
                // The expected checksum is the 40 hex digits that follow the first record's header
                // in FactoryKey.
                Assert.Equal("D53C9C7E72615EE7766C94B618385E06258232ED", app.Text("txtCheckSum"));
                Assert.Equal("Visa Card", app.Text("txtName"));
            }
        }

        /// <summary>A left click in the middle of the row's first cell.</summary>
        static void ClickRow(FormHarness app, DataGridView grid, int row)
        {
            app.On(() =>
            {
                // The click is aimed at the centre of the row's first cell as the grid displays
                // it.
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
                var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                // OnMouseDown and OnMouseUp are protected, so they are called through reflection.
                // The grid then handles the pair as a user's click, and the form's handlers fill
                // the fields from it.
                foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(DataGridView).GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(grid, new object[] { click });
            });
        }

        [Fact]
        public void AKeyAddedIsReadBackAndErasedOneByRidAndAll()
        {
            using (var app = new FormHarness(FormHarness.Device()))
            {
                app.Open("tabCAPublicKey");
                // The checksum is computed with exponent 03, the same one TypeKey types, so the
                // device accepts the add.
                TypeKey(app, CheckSum(Rid, Index, Modulus, "03"));
                Run(app, 1);
                Assert.Null(app.Message(1));

                // The modulus field is emptied so that the read has to fill it again to pass.
                app.On(() => app.Get<TextBox>("txtModulus").Text = "");
                Run(app, 0);
                // The header traces back to the typed fields: RID, index 05, hash algorithm 01,
                // key algorithm 01, modulus length 80, exponent length 01 and exponent 03.
                Assert.StartsWith(Rid + Index + "0101800103", Result(app));
                Assert.Equal(Modulus, app.Text("txtModulus"));
                // 80 hex is 128 bytes, that is 1024 bits, the size named in the description.
                Assert.Equal("1024-Bit Interac CA Public Key", app.Text("txtKeyDesc"));

                Run(app, 2);
                Run(app, 0);
                Assert.Equal("This RID doesnt exist. Please try another RID", Result(app));

                // The key is added again so that option 3 has something to erase.
                Run(app, 1);
                Run(app, 3);
                Run(app, 0);
                Assert.Equal("This RID doesnt exist. Please try another RID", Result(app));

                Run(app, 1);
                Run(app, 4);
                Assert.StartsWith("Successfully erase all CA Public Keys!", Result(app));
                // With no keys, read all lists none.
                Run(app, 5);
                // With nothing stored, read all shows a wrong-data message instead of an empty
                // grid.
                Assert.True(app.WaitUntil(() => app.Get<RichTextBox>("richtxtCAPublicKey").Text == "Wrong CA Public key data received"), Result(app));
            }
        }

        [Fact]
        public void AnInvalidFieldIsRefusedByTheFormAndAWrongChecksumByTheDevice()
        {
            using (var app = new FormHarness(FormHarness.Device()))
            {
                app.Open("tabCAPublicKey");
                // "0102" is 2 bytes, short of 20, so the form's validation marks txtCheckSum and
                // refuses the add before anything is sent.
                TypeKey(app, "0102");
                Run(app, 1);
                Assert.StartsWith("Input invalid!", Result(app));
                Assert.Equal("Incorrect data: please enter 20 bytes CheckSum in Hex format.", app.On(() => app.Get<ErrorProvider>("errorProvider1").GetError(app.Get<TextBox>("txtCheckSum"))));

                // This checksum has the right length but is computed for exponent 01 while 03 is
                // typed. The form passes it, the device rejects it, and its result code is
                // reported.
                TypeKey(app, CheckSum(Rid, Index, Modulus, "01"));
                Run(app, 1);
                Assert.StartsWith("Result Code = 0", app.Message());
            }
        }
    }
}
