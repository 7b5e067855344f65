/*
 * Starts the simulator form through a harness and checks it from outside. The first test connects
 * to a simulated device and compares the tab pages the form keeps for that model. The second runs
 * the program's entry point itself and finds its visible form. It then clicks End Session with no
 * device open, so that the handler's exception reaches the application's exception dialog.
 * Choosing Ignore must keep the program running, and Abort must end it and dispose the form.
 */
using System;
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
        [Fact]
        public void FormConnectsToTheDeviceAndShowsTheTabsOfItsModel()
        {
            // A K25/K80 (product type 7) with contact and contactless EMV, reached over TCP/IP.
            using (var app = new FormHarness(FormHarness.Device()))
            {
                app.Connect(1, "IP://127.0.0.1");

                // Page names are read in their order in the tab control, so a tab added or moved
                // for this model breaks the exact comparison below.
                string[] tabs = app.On(() => app.Get<TabControl>("tabCtlIpad").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray());
                Assert.Equal(new[] { "tabTransCardData", "tabEMV", "tabCAPublicKey", "tabEMVTags", "tabDeviceConfig", "tabMisc" }, tabs);
            }
        }

        /// <summary>Program.Main, on the tests' UI thread: its form, and the dialog of an exception.</summary>
        [Fact]
        public void AnExceptionThatAHandlerLeavesIsShownAndTheUserGoesOnOrQuits()
        {
            var ended = new ManualResetEventSlim();
            FormHarness.Post(() =>
            {
                try
                {
                    // Main is invoked with no arguments and does not return until Abort is chosen
                    // in the dialog, which the asserts on ended below rely on.
                    typeof(PCIPED_HASim_Form).Assembly.EntryPoint.Invoke(null, null);
                }
                finally
                {
                    // The tests' forms are made with Mono's default text rendering, as before.
                    Application.SetCompatibleTextRenderingDefault(true);
                    ended.Set();
                }
            });
            PCIPED_HASim_Form form = FormHarness.WaitFor(() => Application.OpenForms.OfType<PCIPED_HASim_Form>().FirstOrDefault(f => f.Visible));
            Assert.NotNull(form);
            // Polls through the form's Invoke so that Application.OpenForms is read on the thread
            // that owns the form.
            Func<ThreadExceptionDialog> dialog = () => FormHarness.WaitFor(() => (ThreadExceptionDialog)form.Invoke(new Func<ThreadExceptionDialog>(() =>
                Application.OpenForms.OfType<ThreadExceptionDialog>().FirstOrDefault())));
            // End Session before any device is open, clicked as a user does: its messages go through
            // the message loop, which hands what the handler leaves to Application.ThreadException.
            Action endSession = () => form.Invoke(new Action(() =>
            {
                Type xplatUI = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI"), msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
                IntPtr button = ((Button)typeof(PCIPED_HASim_Form).GetField("btnEndSession", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Handle;
                // 0x201 and 0x202 are the left button down and up messages; the down carries 1 as
                // its key state, and both carry the point 5,5 packed as low and high words.
                foreach (int message in new[] { 0x201, 0x202 })
                    xplatUI.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null).Invoke(null, new object[] { button, Enum.ToObject(msg, message), (IntPtr)(message == 0x201 ? 1 : 0), (IntPtr)0x00050005 });
            }));

            endSession();
            ThreadExceptionDialog shown = dialog();
            Assert.NotNull(shown);
            form.Invoke(new Action(() => shown.DialogResult = DialogResult.Ignore));
            // true maps to "" and false to null, so WaitFor's non-null result means the dialog has
            // left OpenForms.
            Assert.True(FormHarness.WaitFor(() => (bool)form.Invoke(new Func<bool>(() => !Application.OpenForms.Cast<Form>().Contains(shown))) ? "" : null) != null);
            Assert.False(ended.IsSet);
            Assert.True(form.Visible);

            endSession();
            shown = dialog();
            Assert.NotNull(shown);
            form.Invoke(new Action(() => shown.DialogResult = DialogResult.Abort));
            Assert.True(ended.Wait(20000));
            Assert.True(form.IsDisposed);
        }
    }
}
