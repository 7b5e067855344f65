using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PCIPED_HASim_Sample;

namespace PCIPEDHASim.Tests
{
    /// <summary>
    /// Starts the main form as Program does (an STA thread running its message loop), against the
    /// device stand-in with a device file that the test writes, and lets a test click its controls,
    /// read them, and read and close the message boxes that the form shows.
    /// </summary>
    public sealed class FormHarness : IDisposable
    {
        public const string SERIAL = "0011223344556677";
        static readonly FieldInfo MessageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);

        readonly string device;
        public readonly PCIPED_HASim_Form Form;

        // One UI thread for every form of the run: Mono posts every await continuation to a control
        // made on the first UI thread, so a form on a later thread would never resume after an await.
        // The form's FormClosed ends the message loop (Application.Exit), so the loop starts again.
        // A loop that ends leaves a plain SynchronizationContext behind, which would run the form's
        // awaits on the thread pool: each loop starts with the UI thread's own context again, and
        // the next form is made only once the loop before has ended (loops counts them).
        static Control ui;
        static int loops;

        static Control UiThread()
        {
            if (ui == null)
            {
                var ready = new ManualResetEventSlim();
                var thread = new Thread(() =>
                {
                    ui = new Control();
                    ui.CreateControl();
                    ready.Set();
                    while (true)
                    {
                        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                        Application.Run();
                        Interlocked.Increment(ref loops);
                    }
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                ready.Wait();
            }
            return ui;
        }

        /// <param name="deviceFile">key=value lines of the device file (see stubs/MTPPSCRANET/MTPPSCRA.device)</param>
        /// <param name="create">makes the form, when a test overrides one of its hooks</param>
        public FormHarness(string deviceFile, Func<PCIPED_HASim_Form> create = null)
        {
            device = Path.Combine(Path.GetTempPath(), "PCIPEDHASim.Tests-" + Guid.NewGuid().ToString("N") + ".device");
            File.WriteAllText(device, deviceFile);
            Environment.SetEnvironmentVariable("MTPPSCRA_DEVICE", device);
            // TagDesc.xml and AID.json are read from the working directory, as beside the exe.
            Environment.CurrentDirectory = Path.GetDirectoryName(new Uri(typeof(PCIPED_HASim_Form).Assembly.CodeBase).LocalPath);

            // As Program starts it, on the UI thread; Show raises Load.
            Form = Call(UiThread(), () =>
            {
                var form = create == null ? new PCIPED_HASim_Form() : create();
                form.Show();
                return form;
            });
            // Load has run once the connection type is chosen.
            WaitUntil(() => Get<ComboBox>("cmbConnectType").SelectedIndex == 0);
        }

        /// <summary>Starts a on the UI thread without waiting for it (Program.Main runs its own loop there).</summary>
        public static void Post(Action a)
        {
            UiThread().BeginInvoke(a);
        }

        static T Call<T>(Control on, Func<T> f)
        {
            if (!on.InvokeRequired)
                return f();
            IAsyncResult call = on.BeginInvoke(f);
            if (!call.AsyncWaitHandle.WaitOne(30000))
                throw new TimeoutException("The form's UI thread is blocked");
            return (T)on.EndInvoke(call);
        }

        /// <summary>A device file for a model with every EMV tab and one application slot, reached over USB or TCP/IP.</summary>
        public static string Device(string more = "")
        {
            return "device_list=USB://PINPAD1,IP://127.0.0.1\nproduct_type=7\nmodel=K80\nserial=" + SERIAL +
                "\ncapabilities=MSR=1,CE=2,CLE=2,UDE=2,SC=1\nsecond_ms=20\ncardholder_delay_ms=20\n" +
                "emv_reader_tags.0=DFDF210101\n" + more;
        }

        public T Get<T>(string name)
        {
            return (T)typeof(PCIPED_HASim_Form).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        /// <summary>Runs f on the UI thread; a UI thread that doesn't answer within 30 s fails the test.</summary>
        public T On<T>(Func<T> f)
        {
            return Call(Form, f);
        }

        public void On(Action a)
        {
            On(() => { a(); return 0; });
        }

        /// <summary>Reads a control's Text on the UI thread.</summary>
        public string Text(string name)
        {
            return On(() => Get<Control>(name).Text);
        }

        /// <summary>Clicks a button; an async handler runs on until its first await.</summary>
        public void Click(string button)
        {
            Form.BeginInvoke(new Action(() => Get<Button>(button).PerformClick()));
        }

        public static T WaitFor<T>(Func<T> f, int seconds = 20) where T : class
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(50))
            {
                T result = f();
                if (result != null)
                    return result;
            }
            return null;
        }

        /// <summary>Waits until the condition holds on the UI thread; false on timeout.</summary>
        public bool WaitUntil(Func<bool> condition, int seconds = 20)
        {
            return WaitFor(() => On(condition) ? "" : null, seconds) != null;
        }

        /// <summary>Waits for a message box, closes it, and returns its text (null when none came).</summary>
        public string Message(int seconds = 20)
        {
            Form box = WaitFor(() => On(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().DeclaringType == typeof(MessageBox))), seconds);
            if (box == null)
                return null;
            string text = (string)MessageText.GetValue(box);
            On(() => box.DialogResult = DialogResult.OK);
            // The next click goes to the form once the box has closed and its handler has gone on.
            WaitUntil(() => !Application.OpenForms.Cast<Form>().Contains(box), 10);
            return text;
        }

        /// <summary>Chooses the connection type and device, connects, and waits for the device's state.</summary>
        public void Connect(int connectType = 0, string address = "USB://PINPAD1")
        {
            On(() =>
            {
                Get<ComboBox>("cmbConnectType").SelectedIndex = connectType;
                Get<ComboBox>("cmbTcpIpAddr").Text = address;
            });
            Click("btnConnect");
            if (!WaitUntil(() => Get<Label>("lbl_serial").Text == SERIAL))
                throw new TimeoutException("The device did not connect: " + Message(1));
        }

        /// <summary>Connects, waits until the model shows the tab, and selects it.</summary>
        public void Open(string tab, int connectType = 0)
        {
            Connect(connectType);
            Xunit.Assert.True(WaitUntil(() => Get<TabControl>("tabCtlIpad").TabPages.Contains(Get<TabPage>(tab))), tab);
            On(() => Get<TabControl>("tabCtlIpad").SelectedTab = Get<TabPage>(tab));
        }

        public void Dispose()
        {
            if (Form != null)
            {
                int loop = loops;
                Form.BeginInvoke(new Action(Form.Close));
                WaitFor(() => Form.IsDisposed && loops > loop ? "" : null, 10);
            }
            File.Delete(device);
        }
    }
}
