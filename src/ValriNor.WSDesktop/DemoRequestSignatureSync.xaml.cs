/*
 * Requests a signature from the PIN pad synchronously and logs the return code and status. On
 * success it draws the returned point data as black polylines on the canvas. The page can also end
 * the session. Logging goes through the main page, with each line prefixed by the class and caller
 * names.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;
using MTPPSCRANET;
using System.Runtime.CompilerServices;

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoRequestSignatureSync : Page, IDemoMTPinPad
    {
        Page m_MainPage;
        MTPPSCRANET.MTPPSCRA m_IPAD;

        public DemoRequestSignatureSync(Page main, MTPPSCRANET.MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
        }
        public MTPPSCRA IPAD
        {
            set
            {
                m_IPAD = value;
            }
        }
        public Page MainUIPage
        {
            get
            {
                return m_MainPage;
            }
        }

        /// <summary>
        /// Loaded and Unloaded are empty, so this page attaches no device events.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Gives lines such as "DemoRequestSignatureSync endSession =&gt; retCode=0, opStatus=00";
        /// MainUIPage must be a MainPage or the cast throws.
        /// </summary>
        private void sendToDisplay(string message, [CallerMemberName] string caller = "")
        {
            ((MainPage)MainUIPage).sendToDisplay(string.Format("{0} {1} => {2}", this.GetType().Name, caller, message));
        }

        /// <summary>
        /// Converts the array of bytes into a string of hexadecimal digits.
        /// </summary>
        /// <param name="data">The array of bytes to convert.</param>
        /// <returns>The string representation of the array.</returns>
        public static String ToHexString(byte[] data)
        {
            // A null array, or any exception caught below, gives an empty string.
            try
            {
                if (null != data)
                {
                    StringBuilder hexString = new StringBuilder(data.Length * 2);
                    foreach (byte b in data)
                    {
                        hexString.AppendFormat("{0:X2}", b);
                    }

                    return hexString.ToString();
                }
            }
            catch (Exception)
            { }

            return "";
        }

       
        private void btRequestSignature_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SIG_DATA sigData =new SIG_DATA();
                int retOpStatus = 0;              
                int waitTime = Convert.ToInt32(txtWaitTime.Text);
                int option = Convert.ToInt32(txtOption.Text);
                int tone = Convert.ToInt32(txtTone.Text);
                // Blocks until the device answers; sigData and retOpStatus are filled through the
                // ref arguments.
                int retCode = m_IPAD.requestSignatureSync(waitTime, tone, option, ref sigData, ref retOpStatus);

                sendToDisplay(string.Format("retCode={0}, opStatus={1}", retCode, retOpStatus), "requestSignatureSync");

               
                // Anything other than a successful call with signature data clears the canvas, so
                // an earlier signature does not stay on screen.
                if (retCode == 0 && retOpStatus == 0 && sigData.Sig_Length > 0)
                {
                    PresentSignature(sigData.getData());
                }
                else
                {
                    SignatureCanvas.Children.Clear();
                }
                
            }
            catch (Exception ex)
            {
                sendToDisplay("Error  : " + ex.Message, "btRequestSignature_Click");
            }

        }
        /// <summary>
        /// Reads the data as (x, y) byte pairs in canvas units, and a y of 255 ends the current
        /// stroke. For example, 10,20, 12,22, 0,255, 30,40, 0,255 draws a line from (10,20) to
        /// (12,22), then a one-point stroke at (30,40).
        /// </summary>
        private void PresentSignature(byte[] signature)
        {
            SignatureCanvas.Children.Clear();

            if ((null == signature) || (0 == signature.Length))
            {
                return;
            }
            Polyline signatureLine = new Polyline();
            signatureLine.Stroke = new SolidColorBrush(Colors.Black);

            // The Length - 1 bound keeps i + 1 in range, so an odd trailing byte is ignored.
            for (int i = 0; i < (signature.Length - 1); i += 2)
            {
                if (signature[i + 1] == 255)
                {
                    // A marker that arrives with no points collected, such as two markers in a
                    // row, adds nothing.
                    if (signatureLine.Points.Count > 1)
                    {
                        SignatureCanvas.Children.Add(signatureLine);
                        signatureLine = new Polyline();
                        signatureLine.Stroke = new SolidColorBrush(Colors.Black);
                    }
                    else if (signatureLine.Points.Count == 1)
                    {
                        // A lone point is repeated so the stroke has two points before it is
                        // added.
                        signatureLine.Points.Add(signatureLine.Points.First());
                        SignatureCanvas.Children.Add(signatureLine);
                        signatureLine = new Polyline();
                        signatureLine.Stroke = new SolidColorBrush(Colors.Black);
                    }
                }
                else
                {
                    signatureLine.Points.Add(new Point(signature[i], signature[i + 1]));
                }
            }

            // Add the last line.
            if (signatureLine.Points.Count > 1)
            {
                SignatureCanvas.Children.Add(signatureLine);
            }
        }
        private void btEndSession_Click(object sender, RoutedEventArgs e)
        {
            int retOpStatus =0;
            // Uses display index 0. There is no try block here, so exceptions from the device
            // calls leave this handler uncaught.
            int retCode =  m_IPAD.endSession(0);     
            retOpStatus = m_IPAD.getStatusCode();
            sendToDisplay(String.Format("retCode={0}, opStatus={1:X2}", retCode, retOpStatus), "endSession");
        }


 
    }
}
