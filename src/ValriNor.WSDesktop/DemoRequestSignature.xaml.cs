/*
 * Lets the user request a signature from the PIN pad and draws the returned signature on a canvas.
 * While the page is loaded it listens for the device's signature event. The request button only
 * starts the capture. The signature arrives later through onSignatureArrived, which logs it as hex
 * and hands the bytes to PresentSignature on the page's dispatcher. Every result and error goes to
 * the main page's display through sendToDisplay.
 */
using System;
using System.Linq;
using System.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.UI;

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoRequestSignature : Page, IDemoMTPinPad
    {
        private Page m_MainPage;
        private MTPPSCRANET.MTPPSCRA m_IPAD;

        public DemoRequestSignature(Page main, MTPPSCRANET.MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
        }


        /// <summary>
        /// Must be set before the page loads, because Page_Loaded subscribes through m_IPAD and
        /// does nothing while it is null.
        /// </summary>
        public MTPPSCRANET.MTPPSCRA IPAD { set { m_IPAD = value; } }
        public Page MainUIPage { get { return m_MainPage; } }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            setupDelagate(true, m_IPAD);
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            setupDelagate(false, m_IPAD);
        }

        // used to send output to Display TextBox
        private void sendToDisplay(string message, [CallerMemberName] string caller = "")
        {
            ((MainPage)MainUIPage).sendToDisplay(string.Format("{0} {1} => {2}", this.GetType().Name, caller, message));
        }

        /// <summary>
        /// Attaches or detaches onSignatureArrived; the detach on unload stops signature events
        /// from reaching this page once it is gone.
        /// </summary>
        private void setupDelagate(bool addCallback, MTPPSCRANET.MTPPSCRA ipad)
        {
            if (ipad == null) return;

            if (addCallback == true)
                ipad.onSignatureArrived += onSignatureArrived;
            else
                ipad.onSignatureArrived -= onSignatureArrived;
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits, so {0x0A, 0xFF} gives "0AFF"; null input
        /// returns an empty string.
        /// </summary>
        public static string ToHexString(byte[] data)
        {
            try
            {
                if (data != null)
                {
                    StringBuilder sb = new StringBuilder(data.Length * 2);

                    foreach (byte b in data)
                    {
                        sb.AppendFormat("{0:X2}", b);
                    }

                    return sb.ToString();
                }
            }
            catch (Exception) { }

            return string.Empty;
        }

        // Callback to receive Signature data
        public void onSignatureArrived(byte status, byte[] data)
        {
            sendToDisplay(string.Format("\r\n{0} : opStatus={1}, data={2}\r\n", "", status, ToHexString(data)), "onSignatureArrived");

            // Drawing is queued on the page's Dispatcher so the canvas is changed on its UI
            // thread; the returned operation is not awaited.
            this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                PresentSignature(data);
            });
        }

        private void btRequestSignature_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int[] opStatus = { 0 };
                // Non-numeric text makes Convert.ToInt32 throw, and the catch below reports it
                // instead of sending a request.
                int waitTime = Convert.ToInt32(txtWaitTime.Text);
                int option = Convert.ToInt32(txtOption.Text); 
                int tone = Convert.ToInt32(txtTone.Text); 
                int retCode = m_IPAD.requestSignature(waitTime, tone, option);
                opStatus[0] = m_IPAD.getStatusCode();
                sendToDisplay(string.Format("retCode={0}, opStatus={1}", retCode, opStatus[0]), "requestSignature");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error  : " + ex.Message, "btRequestSignature_Click");
            }
        }

        /// <summary>
        /// Reads the data as (x, y) byte pairs, where a y of 0xFF ends a stroke. For {10,20, 30,40,
        /// 0,0xFF, 50,60, 0,0xFF} it draws a line from (10,20) to (30,40), then a stroke of the
        /// single point (50,60).
        /// </summary>
        private void PresentSignature(byte[] signature)
        {
            // Clears first so that an empty or null signature leaves a blank canvas rather than
            // the previous drawing.
            SignatureCanvas.Children.Clear();
            if (signature == null || signature.Length == 0) return;

            Polyline line = new Polyline();
            line.Stroke = new SolidColorBrush(Colors.Black);

            // Stopping at Length - 1 skips a trailing odd byte.
            for (int i = 0; i < signature.Length - 1; i += 2)
            {
                //Get the next point
                if (signature[i + 1] == 0xFF)
                {
                    if (line.Points.Count > 1)
                    {
                        SignatureCanvas.Children.Add(line);
                        line = new Polyline();
                        line.Stroke = new SolidColorBrush(Colors.Black);
                    }
                    else if (line.Points.Count == 1)
                    {
                        // A one-point stroke is doubled so that it is kept as a two-point line
                        // rather than dropped.
                        line.Points.Add(line.Points.First());
                        SignatureCanvas.Children.Add(line);
                        line = new Polyline();
                        line.Stroke = new SolidColorBrush(Colors.Black);
                    }
                }
                else
                {
                    line.Points.Add(new Point(signature[i], signature[i + 1]));
                }
            }

            //Add whatever is left
            if (line.Points.Count > 1)
            {
                SignatureCanvas.Children.Add(line);
            }
        }

        private void btEndSession_Click(object sender, RoutedEventArgs e)
        {
            int[] opStatus = { 0 };
            int retCode = m_IPAD.endSession(0);
            opStatus[0] = m_IPAD.getStatusCode();
            // {1:X2} shows the status in hex, so 10 prints as 0A.
            sendToDisplay(string.Format("retCode={0}, opStatus={1:X2}", retCode, opStatus[0]), "endSession");
        }
    }
}
