using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PCIPED_HASim_Sample;
using Xunit;

namespace PCIPEDHASim.Tests
{
    public class FormStartTests
    {
        const string SERIAL = "0011223344556677";
        // A K25/K80 (product type 7) with contact and contactless EMV, reached over TCP/IP.
        const string DEVICE_FILE = "device_list=IP://127.0.0.1\nproduct_type=7\nmodel=K80\nserial=" + SERIAL + "\ncapabilities=MSR=1,CE=2,CLE=2\n";

        static T Get<T>(Form form, string name)
        {
            return (T)typeof(PCIPED_HASim_Form).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        static T On<T>(Form form, Func<T> f)
        {
            return (T)form.Invoke(f);
        }

        static T WaitFor<T>(Func<T> f) where T : class
        {
            for (DateTime end = DateTime.Now.AddSeconds(30); DateTime.Now < end; Thread.Sleep(100))
            {
                T result = f();
                if (result != null)
                    return result;
            }
            return null;
        }

        [Fact]
        public void FormConnectsToTheDeviceAndShowsTheTabsOfItsModel()
        {
            string device = Path.Combine(Path.GetTempPath(), "FormStartTests-" + Guid.NewGuid().ToString("N") + ".device");
            File.WriteAllText(device, DEVICE_FILE);
            Environment.SetEnvironmentVariable("MTPPSCRA_DEVICE", device);
            // TagDesc.xml and AID.json are read from the working directory, as beside the exe.
            Environment.CurrentDirectory = Path.GetDirectoryName(new Uri(typeof(PCIPED_HASim_Form).Assembly.CodeBase).LocalPath);

            // As Program starts it: an STA thread that runs the form's message loop.
            Form started = null;
            Exception error = null;
            var ui = new Thread(() =>
            {
                try
                {
                    started = new PCIPED_HASim_Form();
                    Application.Run(started);
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Form form = WaitFor(() => error != null || (started != null && started.IsHandleCreated) ? started : null);
            try
            {
                Assert.Null(error);
                Assert.NotNull(form);
                On(form, () =>
                {
                    Get<ComboBox>(form, "cmbConnectType").SelectedIndex = 1;
                    Get<ComboBox>(form, "cmbTcpIpAddr").Text = "IP://127.0.0.1";
                    Get<Button>(form, "btnConnect").PerformClick();
                    return 0;
                });
                string[] tabs = WaitFor(() =>
                {
                    string[] names = On(form, () => Get<TabControl>(form, "tabCtlIpad").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray());
                    return names.Contains("tabMisc") ? names : null;
                });

                Assert.Equal(new[] { "tabTransCardData", "tabEMV", "tabCAPublicKey", "tabEMVTags", "tabDeviceConfig", "tabMisc" }, tabs);
                Assert.Equal(SERIAL, On(form, () => Get<Label>(form, "lbl_serial").Text));
            }
            finally
            {
                if (form != null)
                    form.BeginInvoke(new Action(form.Close));
                ui.Join(10000);
                File.Delete(device);
            }
        }
    }
}
