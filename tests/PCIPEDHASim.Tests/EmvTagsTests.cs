/*
 * Covers the EMV tags tab. The cmbSetGetEMVTags index picks the operation, cmbDatabase and cmbSlot
 * pick the target, and txtEMVTagInput carries a tag or a tag-length-value in hex. Send sets these
 * controls, clears richtxtEMVTags so that an old answer cannot end the wait, clicks btnEMVTags and
 * returns the device's text. Rows and Value from EmvTests then read the grid the answer filled.
 * The Tags text gives databases 0 and 1 different 9F1A values and slot 1 its own tags, so each
 * read shows which database or slot answered.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PCIPEDHASim.Tests.EmvTests;

namespace PCIPEDHASim.Tests
{
    public class EmvTagsTests
    {
        // Reader tags of both databases (DFDF21: 2 application slots) and the tags of slot 1.
        const string Tags = "emv_reader_tags.0=9F1A0208405F2A020840DFDF210102\nemv_reader_tags.1=9F1A020276DFDF210102\n" +
            "emv_app_tags.0.1=9F0607A00000000410109F09020002\nemv_drl_tags.0.1=DF810C0102\n";

        /// <summary>Opens the tab once the device's application count has filled the slots.</summary>
        static void Open(FormHarness app)
        {
            app.Open("tabEMVTags");
            // The slot list fills from the device's application count, DFDF21 = 02 in database 0,
            // so the tab is ready only once it holds two entries.
            Assert.True(app.WaitUntil(() => app.Get<ComboBox>("cmbSlot").Items.Count == 2), "slots");
        }

        /// <summary>Runs one operation of cmbSetGetEMVTags on the tab, and waits until the result shows.</summary>
        static string Send(FormHarness app, int operation, string input = null, int database = 0, int slot = -1)
        {
            app.On(() =>
            {
                app.Get<ComboBox>("cmbSetGetEMVTags").SelectedIndex = operation;
                app.Get<ComboBox>("cmbDatabase").SelectedIndex = database;
                // A slot of -1 leaves the current slot selection as it is.
                if (slot >= 0)
                    app.Get<ComboBox>("cmbSlot").SelectedIndex = slot;
                if (input != null)
                    app.Get<TextBox>("txtEMVTagInput").Text = input;
                // Emptying the output box first lets the wait below detect the new answer.
                app.Get<RichTextBox>("richtxtEMVTags").Text = "";
            });
            app.Click("btnEMVTags");
            // If no answer comes, the first message box text becomes the failure message.
            Assert.True(app.WaitUntil(() => app.Get<RichTextBox>("richtxtEMVTags").Text != ""), app.Message(1));
            return app.Text("richtxtEMVTags");
        }

        /// <summary>Sets tags; the device answers with the tags it wrote, which the grid shows.</summary>
        static void Set(FormHarness app, int operation, string tag, string value, int slot = -1)
        {
            // Builds tag, value length in bytes as two hex digits, then value; 9F1A with 0250
            // gives 9F1A020250.
            Send(app, operation, tag + (value.Length / 2).ToString("X2") + value, slot: slot);
            // The set completes when the grid shows the written value for the tag.
            Assert.True(app.WaitUntil(() => Value(app, "tlvGridView", tag) == value));
        }

        [Fact]
        public void TheApplicationSlotsFillByThemselvesWhenTheTabComesIn()
        {
            using (var app = new FormHarness(FormHarness.Device(Tags)))
            {
                Open(app);
                // The first slot is selected once the slots fill.
                Assert.Equal("0", app.Text("cmbSlot"));
            }
        }

        [Fact]
        public void GetAllShowsTheReaderTagsWithTheirDescriptionsAndTheApplicationSlots()
        {
            using (var app = new FormHarness(FormHarness.Device(Tags)))
            {
                Open(app);
                Send(app, 1);

                string[][] rows = Rows(app, "tlvGridView");
                // Each row holds tag, value and the description the form adds.
                Assert.Equal(new[] { "9F1A", "0840", "Terminal Country Code" }, rows[0]);
                Assert.Equal(new[] { "9F1A", "5F2A", "DFDF21" }, rows.Select(r => r[0]));
                Assert.Equal(2, app.On(() => app.Get<ComboBox>("cmbSlot").Items.Count));

                // Substring(6) drops the tag and length from the answer 9F1A020276, leaving
                // database 1's value 0276.
                Assert.Equal("0276", Send(app, 0, "9F1A", database: 1).Substring(6));

                app.Click("btnEMVTagsClear");
                // Clear unbinds the grid, which Rows then reports as empty.
                Assert.True(app.WaitUntil(() => app.Get<DataGridView>("tlvGridView").DataSource == null));
            }
        }

        [Fact]
        public void ATagSetIsReadBackFromItsDatabaseUntilFactoryDefaultsRestoreIt()
        {
            using (var app = new FormHarness(FormHarness.Device(Tags)))
            {
                Open(app);
                Set(app, 4, "9F1A", "0250");
                Send(app, 0, "9F1A");
                // The set applies to database 0 only; database 1 still returns its own value.
                Assert.Equal("0250", Value(app, "tlvGridView", "9F1A"));
                Send(app, 0, "9F1A", database: 1);
                Assert.Equal("0276", Value(app, "tlvGridView", "9F1A"));

                app.On(() => app.Get<ComboBox>("cmbDatabase").SelectedIndex = 0);
                app.Click("btnSetEMVTagsFactoryDef");
                // Two message boxes in turn: the confirmation question, then the result.
                Assert.Equal("Restore Factory Defaults?", app.Message());
                Assert.Equal("All Tags in database 0 Set To Factory Defaults", app.Message());
                Send(app, 0, "9F1A");
                // Factory defaults restore the value from the device text, 0840.
                Assert.Equal("0840", Value(app, "tlvGridView", "9F1A"));
            }
        }

        [Fact]
        public void TheTagsOfAnApplicationSlotAndItsReaderLimitsAreSetAndReadPerSlot()
        {
            using (var app = new FormHarness(FormHarness.Device(Tags)))
            {
                Open(app);
                Send(app, 1);

                // Operation 2 reads a tag of the chosen application slot.
                Send(app, 2, "9F06", slot: 1);
                Assert.Equal("A0000000041010", Value(app, "tlvGridView", "9F06"));
                Set(app, 5, "9F09", "0003", 1);
                Send(app, 3, slot: 1);
                // The slot's full list (operation 3) now has the set tag beside the application
                // identifier.
                Assert.Equal(new[] { "9F06", "9F09" }, Rows(app, "tlvGridView").Select(r => r[0]));
                Assert.Equal("0003", Value(app, "tlvGridView", "9F09"));
                // Slot 0 has no 9F09, and the device's refusal text is returned as the answer.
                Assert.Equal("This Tag doesnt exist. Please try another Tag", Send(app, 2, "9F09", slot: 0));

                // DF810C comes from emv_drl_tags of slot 1; operation 7 sets it and operation 6
                // reads it back.
                Set(app, 7, "DF810C", "03", 1);
                Send(app, 6, "DF810C", slot: 1);
                Assert.Equal("03", Value(app, "tlvGridView", "DF810C"));
                Send(app, 8, slot: 1);
                // Operation 8 lists the slot's single emv_drl_tags entry.
                Assert.Single(Rows(app, "tlvGridView"));
            }
        }

        [Fact]
        public void TheDatabasesBeyondTheFirstTwoKeepTheirOwnTags()
        {
            using (var app = new FormHarness(FormHarness.Device(Tags + "emv_reader_tags.4=9F1A020124\n")))
            {
                // No slot wait is needed because only a reader tag of database 4 is read.
                app.Open("tabEMVTags");
                Assert.Equal("0124", Send(app, 0, "9F1A", database: 4).Substring(6));
            }
        }

        [Fact]
        public void AnEmptyTagIsRefusedByTheFormAndNothingIsSent()
        {
            using (var app = new FormHarness(FormHarness.Device(Tags)))
            {
                Open(app);
                app.On(() => app.Get<TextBox>("txtEMVTagInput").Text = "");
                // The click is made with an empty input box.
                app.Click("btnEMVTags");

                // The error provider is set after validation, so the test waits for a non-empty
                // error text.
                Assert.True(app.WaitUntil(() => app.Get<ErrorProvider>("errorProvider1").GetError(app.Get<TextBox>("txtEMVTagInput")) != ""));
                Assert.Equal("Incorrect data: please enter Tag or (Tag,length,value) in Hex format.", app.On(() => app.Get<ErrorProvider>("errorProvider1").GetError(app.Get<TextBox>("txtEMVTagInput"))));
                // The output box stays empty, which shows that no request reached the device.
                Assert.Equal("", app.Text("richtxtEMVTags"));
            }
        }
    }
}
