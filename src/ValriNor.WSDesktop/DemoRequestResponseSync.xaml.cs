/*
 * Drives an MTPPSCRA device object through blocking request calls and reports each result through
 * the main page's display. Users can build custom display messages as hex strings and queue them.
 * The request button first uploads the queue with sendBigBlockData, then calls requestResponseSync
 * only if that upload succeeded. m_IPAD is set only through the IPAD setter, so it must be
 * assigned before any button handler runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using System.Runtime.CompilerServices;
using MTPPSCRANET;

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoRequestResponseSync : Page, IDemoMTPinPad
    {
        /// <summary>
        /// Queue of hex-encoded messages from buildDisplayMessage, kept free of duplicates; its
        /// count is sent as the first byte of the uploaded block.
        /// </summary>
        private List<string> UserDefinedMessage = new List<string>();
        private Page m_MainPage;
        private MTPPSCRA m_IPAD;
        /// <summary>
        /// Only the main page is stored here; the device reaches m_IPAD through the IPAD property.
        /// </summary>
        public DemoRequestResponseSync(Page main, MTPPSCRA ipad)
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
            get { return m_MainPage; }
        }


        private void Page_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Forwards to MainPage.sendToDisplay, so MainUIPage must really be a MainPage or the cast
        /// throws InvalidCastException.
        /// </summary>
        private void sendToDisplay(string message, [CallerMemberName] string caller = "")
        {
            ((MainPage)this.MainUIPage).sendToDisplay(message);
        }

        /// <summary>
        /// Toggles the message-builder panel between shown and collapsed.
        /// </summary>
        private void AppDetail_Tapped(object sender, RoutedEventArgs e)
        {
            if (stkBuildMessage.Visibility == Visibility.Visible)
            {
                stkBuildMessage.Visibility = Visibility.Collapsed;
            }
            else
            {
                stkBuildMessage.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// Builds the hex string as a length byte (5 plus the text's character count), then X, Y,
        /// background, a zero byte, and the UTF-8 bytes of the text. For example, text "Hi" with
        /// X=10, Y=20 and BG=1 gives "07" "0A" "14" "01" "00" "4869", which is "070A1401004869".
        /// Non-numeric or out-of-range fields make Convert.ToByte throw; the exception is reported
        /// and "" is returned, which callers treat as failure.
        /// </summary>
        private String buildDisplayMessage()
        {
            try
            {
                StringBuilder displayMessage = new StringBuilder();
                byte messageLength = (byte)(5 + txtMessageString.Text.Length);
                displayMessage.Append(String.Format("{0:X2}", messageLength));
                displayMessage.Append(String.Format("{0:X2}", Convert.ToByte(txtCoorX.Text)));
                displayMessage.Append(String.Format("{0:X2}", Convert.ToByte(txtCoorY.Text)));
                displayMessage.Append(String.Format("{0:X2}", Convert.ToByte(txtBG.Text)));
                displayMessage.Append(String.Format("{0:X2}", 0));
                byte[] messageString = Encoding.UTF8.GetBytes(txtMessageString.Text);
                for (int i = 0; i < messageString.Length; i++)
                {
                    displayMessage.Append(String.Format("{0:X2}", messageString[i]));
                }
                return displayMessage.ToString();
            }
            catch (Exception e)
            {
                sendToDisplay("Error : " + e.Message);
                return "";
            }

        }




        /// <summary>
        /// Parses two hex digits per byte with the invariant culture, so "0A14" becomes {0x0A,
        /// 0x14}. An odd-length input returns an empty array instead of throwing. Non-hex
        /// characters make byte.Parse throw FormatException.
        /// </summary>
        public static byte[] ToByteArray(string hexString)
        {
            if ((hexString.Length % 2) != 0) return new byte[0];

            byte[] resultByteArray = new byte[hexString.Length / 2];
            for (int i = 0; i < resultByteArray.Length; i++)
            {
                string sloc = hexString.Substring(i * 2, 2);
                resultByteArray[i] = byte.Parse(sloc, System.Globalization.NumberStyles.HexNumber
                    , System.Globalization.CultureInfo.InvariantCulture);
            }
            return resultByteArray;
        }

        private void btRequestResponse_Click(object sender, RoutedEventArgs e)
        {
            // retCode starts at 0, so the following check always passes.
            Int32 retCode = 0;
            int opStatus = 0;
            if (retCode == 0)
            {
                try
                {
                    int waitTime = Convert.ToInt32(txtWaitTime.Text);
                    int message = Convert.ToInt32(txtMessage.Text);
                    int mask = Convert.ToInt32(txtMask.Text);
                    if (UserDefinedMessage.Count > 0)
                    {
                        // The queued strings are concatenated and parsed, then sent as block type
                        // 6 behind a one-byte message count. The count is cast to byte, so 256
                        // queued messages would wrap to 0.
                        byte[] buildMessage = ToByteArray(String.Join("", UserDefinedMessage));
                        retCode = m_IPAD.sendBigBlockData(6, new byte[] { (byte)UserDefinedMessage.Count }.Concat(buildMessage).ToArray(), ref opStatus);
                        // The status is re-read from the device after the upload and replaces the
                        // value written through ref.
                        opStatus = m_IPAD.getStatusCode();
                        // Whenever queued messages were uploaded, the message number typed by the
                        // user is replaced with 0xff.
                        message = 0xff;
                    }
                    // Both conditions are int comparisons, so & evaluates both sides, with the
                    // same result as &&.
                    if (retCode == 0 & opStatus == 0)
                    {
                        int tone = Convert.ToInt32(txtTone.Text);
                        byte key = 0;
                        retCode = m_IPAD.requestResponseSync(waitTime, message, mask, tone, ref key, ref opStatus);
                        sendToDisplay(String.Format("retCode={0}, opStatus={1}, key={2:X2}", retCode, opStatus, key));
                        // The queue is cleared only after requestResponseSync has been called. If
                        // the upload fails, the messages stay queued for the next attempt.
                        UserDefinedMessage.Clear();
                    }
                    else
                    {
                        sendToDisplay(String.Format("retCode={0}, opStatus={1}", retCode, opStatus));
                    }

                }
                catch (Exception ex)
                {
                    sendToDisplay("Error : " + ex.Message);
                }

            }
        }

        /// <summary>
        /// Reads the wait time and tone, then blocks on selectCreditDebitSync. The pressed key is
        /// shown in hex.
        /// </summary>
        private void btSelectCreditDebit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int waitTime = Convert.ToInt32(txtWaitTime.Text);
                int opStatus = 0;
                int tone = Convert.ToInt32(txtTone.Text);
                byte key = 0;
                int retCode = m_IPAD.selectCreditDebitSync(waitTime, tone, ref key, ref opStatus);
                sendToDisplay(String.Format("retCode={0}, opStatus={1}, key={2:X2}\r\n", retCode, opStatus, key));
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message);
            }
        }

        private void btEndSession_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                int[] opStatus = new int[1];
                // The txtMessage value is passed to endSession. The status comes from
                // getStatusCode afterwards and is shown in hex.
                int retCode = m_IPAD.endSession(Convert.ToInt32(txtMessage.Text));
                opStatus[0] = m_IPAD.getStatusCode();

                sendToDisplay(String.Format("retCode={0}, opStatus={1:X2}", retCode, opStatus[0]));
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message);
            }
        }

        private void btBuildMessage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                String newDisplayMessage = buildDisplayMessage();
                // An empty result means buildDisplayMessage already reported an error.
                if (newDisplayMessage.Length == 0) return;
                if (!UserDefinedMessage.Contains(newDisplayMessage))
                {
                    UserDefinedMessage.Add(newDisplayMessage);
                }
                else
                {
                    sendToDisplay("Already have this message!");
                }

                sendToDisplay(UserDefinedMessage.Count + " messages:");
                foreach (string message in UserDefinedMessage)
                {
                    // IndexOf returns the first match, which is the message's own position because
                    // the list holds no duplicates.
                    sendToDisplay("User defined message " + UserDefinedMessage.IndexOf(message) + " :" + message);
                }
            }
            catch (Exception ex)
            {
                sendToDisplay("Error in buildDisplayMessage : " + ex.Message);
            }
        }


    }
}
