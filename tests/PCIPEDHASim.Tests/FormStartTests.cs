using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PCIPEDHASim.Tests
{
    public class FormStartTests
    {
        [Fact]
        public void FormConnectsToTheDeviceAndShowsTheTabsOfItsModel()
        {
            // A K25/K80 (product type 7) with contact and contactless EMV, reached over TCP/IP.
            using (var app = new FormHarness(FormHarness.Device()))
            {
                app.Connect(1, "IP://127.0.0.1");

                string[] tabs = app.On(() => app.Get<TabControl>("tabCtlIpad").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray());
                Assert.Equal(new[] { "tabTransCardData", "tabEMV", "tabCAPublicKey", "tabEMVTags", "tabDeviceConfig", "tabMisc" }, tabs);
            }
        }
    }
}
