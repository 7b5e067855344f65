/*
 * Tests the TLS12, TLS12Trust and Listening connection types. MakeCertificate runs openssl to
 * write the client PKCS12 file where the form's settings look for it, and each TLS test deletes
 * that file in finally so that later tests start without it. Listen selects the listening type and
 * reads the port the form shows. Announce then plays the device side over a loopback TcpClient and
 * returns the form's reply. After an announcement the form connects to the device by itself, which
 * the tests observe through the serial label, the selected type and the address text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using PCIPED_HASim_Sample;
using Xunit;

namespace PCIPEDHASim.Tests
{
    /// <summary>
    /// The TLS12 and TLS12Trust connection types (the client certificate named in Settings, made
    /// here at run time) and the Listening type (the Settings port, on loopback).
    /// </summary>
    public class ConnectionTypeTests
    {
        // Settings: TLS12ClientCert.pfx beside the exe, with an empty password.
        static readonly string CertFile = Path.Combine(Path.GetDirectoryName(new Uri(typeof(PCIPED_HASim_Form).Assembly.CodeBase).LocalPath), "TLS12ClientCert.pfx");

        /// <summary>
        /// Runs a tool without the shell so that stderr can be captured; a nonzero exit fails the
        /// test, with stderr as the message.
        /// </summary>
        static void Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = true });
            // Stderr is read to its end before WaitForExit so that a full pipe cannot stall the
            // child process.
            string error = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, error);
        }

        /// <summary>A self-signed client certificate in PKCS12 (encrypted as Mono reads it).</summary>
        static void MakeCertificate(string password)
        {
            // A unique base name in the temp folder keeps concurrent runs from sharing key files.
            string key = Path.Combine(Path.GetTempPath(), "PCIPEDHASim.Tests-" + Guid.NewGuid().ToString("N"));
            try
            {
                // A one-day self-signed certificate; the key is written without encryption
                // (-nodes) because it only feeds the next command.
                Run("openssl", "req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=PCIPEDHASim.Tests -keyout " + key + ".key -out " + key + ".crt");
                // The certificate and key are bundled into CertFile; with an empty password the
                // argument ends in "pass:" with nothing after it.
                Run("openssl", "pkcs12 -export -in " + key + ".crt -inkey " + key + ".key -out " + CertFile +
                    " -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -passout pass:" + password);
            }
            finally
            {
                // The intermediate files are removed even when openssl fails; File.Delete does not
                // throw for a file that does not exist.
                File.Delete(key + ".key");
                File.Delete(key + ".crt");
            }
        }

        static void SelectType(FormHarness app, int index)
        {
            app.On(() => app.Get<ComboBox>("cmbConnectType").SelectedIndex = index);
        }

        /// <summary>What the device sends to the listening host: its port, TLS or not, and its name.</summary>
        static byte[] Announce(int listeningPort, int devicePort, bool tls, string name)
        {
            // Connects to the form's listening port from the device's side.
            using (var client = new TcpClient("127.0.0.1", listeningPort))
            {
                byte[] cn = Encoding.ASCII.GetBytes(name);
                // Byte 0 is 0xC0, bytes 1 and 2 stay zero, bytes 3 and 4 hold the port high byte
                // first, byte 5 is the TLS flag, byte 6 the name length, and the ASCII name
                // follows; for port 26443 bytes 3 and 4 are 0x67 and 0x4B.
                byte[] data = new byte[7 + cn.Length];
                data[0] = 0xC0;
                data[3] = (byte)(devicePort >> 8);
                data[4] = (byte)devicePort;
                data[5] = (byte)(tls ? 1 : 0);
                data[6] = (byte)cn.Length;
                cn.CopyTo(data, 7);
                client.GetStream().Write(data, 0, data.Length);
                // A single Read of up to 16 bytes, trimmed to the count actually received.
                byte[] reply = new byte[16];
                int n = client.GetStream().Read(reply, 0, reply.Length);
                Array.Resize(ref reply, n);
                return reply;
            }
        }

        static int Listen(FormHarness app)
        {
            // Type 5 is the listening type; the form shows the port it listens on in the address
            // box, which is parsed here.
            SelectType(app, 5);
            Assert.Equal("Listening", app.Text("lbl_devstate"));
            return int.Parse(app.Text("cmbTcpIpAddr"));
        }

        [Fact]
        public void TlsTypesConnectWithTheCertificateFromSettings()
        {
            try
            {
                MakeCertificate("");
                // Types 3 and 4 each connect to loopback with the same certificate, each on a
                // fresh form.
                foreach (var type in new[] { Tuple.Create(3, "TLS12://127.0.0.1"), Tuple.Create(4, "TLS12TRUST://127.0.0.1") })
                    using (var app = new FormHarness(FormHarness.Device()))
                        app.Connect(type.Item1, type.Item2);

                // A device that calls in over TLS is connected as TLS12, at the port it names.
                using (var app = new FormHarness(FormHarness.Device()))
                {
                    int port = Listen(app);
                    // The reply is the same as for a plain device in the Listening test, so only
                    // the TLS flag and the port differ.
                    Assert.Equal(new byte[] { 0xC0, 0x02, 0x01, 0x00, 0x2F, 0xC0 }, Announce(port, 26443, true, "127.0.0.1"));
                    Assert.True(app.WaitUntil(() => app.Get<Label>("lbl_serial").Text == FormHarness.SERIAL));
                    // The announcement switches the form to type 3 and builds the address from the
                    // announced name and port.
                    Assert.Equal(3, app.On(() => app.Get<ComboBox>("cmbConnectType").SelectedIndex));
                    Assert.Equal("TLS12://127.0.0.1:26443/", app.Text("cmbTcpIpAddr"));
                }
            }
            finally
            {
                File.Delete(CertFile);
            }
        }

        [Fact]
        public void TlsNeedsTheCertificateFileAndItsPassword()
        {
            try
            {
                using (var app = new FormHarness(FormHarness.Device()))
                {
                    // The file is deleted after the form has started, so it is missing only when
                    // Connect needs it.
                    File.Delete(CertFile);
                    SelectType(app, 3);
                    app.Click("btnConnect");
                    Assert.Contains("TLS12ClientCert.pfx", app.Message());

                    // The certificate does not open with the Settings password: the device refuses TLS.
                    MakeCertificate("other");
                    SelectType(app, 4);
                    app.Click("btnConnect");
                    // The device refuses TLS with code 2, and no serial is set.
                    Assert.Equal("openDevice(TLS12TRUST://127.0.0.1) failed with 2", app.Message());
                    Assert.Equal("", app.Text("lbl_serial"));
                }
            }
            finally
            {
                File.Delete(CertFile);
            }
        }

        [Fact]
        public void ListeningConnectsToTheDeviceThatCallsInAndStopsWhenAnotherTypeIsChosen()
        {
            using (var app = new FormHarness(FormHarness.Device()))
            {
                int port = Listen(app);
                // Choosing USB stops the listener, so connecting to the old port is refused.
                SelectType(app, 0);
                Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port).Dispose());

                // The returned port is not read again; the test relies on the form listening on
                // the same Settings port once more.
                Listen(app);
                Assert.Equal(new byte[] { 0xC0, 0x02, 0x01, 0x00, 0x2F, 0xC0 }, Announce(port, 26001, false, "127.0.0.1"));
                Assert.True(app.WaitUntil(() => app.Get<Label>("lbl_serial").Text == FormHarness.SERIAL));
                // A device calling in without TLS gets type 1 and an address built from the
                // announced port.
                Assert.Equal(1, app.On(() => app.Get<ComboBox>("cmbConnectType").SelectedIndex));
                Assert.Equal("IP://127.0.0.1:26001/", app.Text("cmbTcpIpAddr"));
            }
        }
    }
}
