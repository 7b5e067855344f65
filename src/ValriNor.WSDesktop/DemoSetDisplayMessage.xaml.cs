/*
 * Demo page that builds user-defined display messages as hex strings and has the PIN pad show a
 * stored or custom message and end the session. Each Build click appends one encoded message to a
 * queue. Display uploads the whole queue as one block and then requests display of the custom
 * message (ID 0xFF), or of the typed ID when the queue is empty. Device callbacks are attached
 * while the page is loaded and detached when it unloads, and every result goes to the main page's
 * output through sendToDisplay.
 */
using MTPPSCRANET;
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
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoSetDisplayMessage : Page, ValriNor.WSDesktop.IDemoMTPinPad
    {
        /// <summary>
        /// Queue of hex-encoded messages from buildDisplayMessage; btDisplayMessage_Click sends
        /// them together as one block, and clears the queue only once the display request returns
        /// without throwing.
        /// </summary>
        private List<string> UserDefinedMessage = new List<string>();
        private Windows.UI.Xaml.Controls.Page m_MainPage;
        private MTPPSCRANET.MTPPSCRA m_IPAD;
        #region Constructor
        public DemoSetDisplayMessage(Windows.UI.Xaml.Controls.Page main, MTPPSCRANET.MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Write-only, so the device must be set before the page loads; setupDelagate does nothing
        /// while it is null, and the completion callback then stays unattached.
        /// </summary>
        public MTPPSCRANET.MTPPSCRA IPAD
        {
            set
            {
                m_IPAD = value;
            }
        }

        public Windows.UI.Xaml.Controls.Page MainUIPage
        {
            get
            {
                return m_MainPage;
            }
        }
        #endregion
        /// <summary>
        /// Converts hexidecimal strings to byte array
        /// </summary>
        /// <param name="hex">unformateted hex string</param>
        /// <returns>Converted byte array</returns>
        private static byte[] HexStringToByteArray(string hex)
        {
            // Stays null when the cleaned string is empty, because the loop below then never runs.
            byte[] bytes = null;
            hex = hex.Replace("\n", "").Replace(" ", "").Replace("\t", "");

            // An odd length gets a leading zero, so "A 1F" becomes "0A1F" and yields {0x0A, 0x1F}.
            if (hex.Length % 2 == 1)
            {
                hex = '0' + hex;
            }

            if(hex.Length>0)
            {
                bytes = new byte[hex.Length / 2];
            }

            for (int i = 0; i < hex.Length; i += 2)
            {
                string r = hex.Substring(i, 2);
                // A pair that is not valid hex becomes 0 instead of aborting the conversion.
                try { bytes[i / 2] = byte.Parse(r, System.Globalization.NumberStyles.HexNumber); }
                catch { bytes[i / 2] = (byte)0; }
            }
            return bytes;
        }
        #region Common methods
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The Loaded event occurs when the page is loaded.
            setupDelagate(true,m_IPAD);
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // The Unloaded event occurs when the page is unloaded.
            setupDelagate(false,m_IPAD);
        }
        /// <summary>
        /// CallerMemberName fills caller with the calling method's name when no name is passed,
        /// giving output such as "DemoSetDisplayMessage endSession =&gt; retCode=0, opStatus=0".
        /// </summary>
        private void sendToDisplay(string message, [System.Runtime.CompilerServices.CallerMemberName] String caller = "")
        {
            ((ValriNor.WSDesktop.MainPage)this.MainUIPage).sendToDisplay(String.Format("{0} {1} => {2}", this.GetType().Name, caller, message));
        }
        private void setupDelagate(bool addCallback, MTPPSCRANET.MTPPSCRA ipad)
        {
            if (ipad == null)
                return;
            // Pairs subscribe on Loaded with unsubscribe on Unloaded, so a page that is loaded
            // again holds only one handler.
            if (addCallback)
            {
                ipad.onDisplayRequestComplete += this.onDisplayRequestComplete;
            }            
            else
            {
                ipad.onDisplayRequestComplete -= this.onDisplayRequestComplete;
            }
        }
        public void onDisplayRequestComplete(byte lpData)
        {
            sendToDisplay(lpData + "", "onDisplayRequestComplete");
        }
        #endregion
        #region Cancel button

        private void btEndSession_Click(object sender, RoutedEventArgs e)
        {
            int[] opStatus = new int[1];
            try
            {
                // The message ID box doubles as the endSession argument; text that is not a number
                // throws and is reported by the catch.
                int ret = m_IPAD.endSession(Convert.ToInt32(txtMessageID.Text));
                opStatus[0] = m_IPAD.getStatusCode();
                sendToDisplay(String.Format("retCode={0}, opStatus={1}\r\n", ret, opStatus[0]),"endSession");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btEndSession_Click");
            }
        }
        #endregion

        private async void btDisplayMessage_Click(object sender, RoutedEventArgs e)
        {
            int opStatus = 0;
            try
            {
                byte messageID = Convert.ToByte(txtMessageID.Text);
                byte messageWaitTime = Convert.ToByte(txtWaitTime.Text);

                int retCode = 0;
                // The block sent starts with one count byte before the joined messages; two queued
                // messages give 0x02 followed by both byte sequences.
                if (UserDefinedMessage.Count > 0)
                {
                    byte[] b = HexStringToByteArray(string.Join("", UserDefinedMessage));
                    retCode = m_IPAD.sendBigBlockData(0x07, new byte[] { (byte)UserDefinedMessage.Count }.Concat(b).ToArray(), ref opStatus);
                    messageID = (byte)0xFF;
                }

                // A nonzero result from the block upload skips the display request, and that
                // result is the one reported.
                if (retCode == 0)
                    retCode = m_IPAD.setDisplayMessage(messageWaitTime, messageID, ref opStatus);

                sendToDisplay(string.Format("retCode={0}, opStatus={1}", retCode, opStatus),"setDisplayMessage");

                UserDefinedMessage.Clear();

            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btDisplayMessage_Click");
            }
        }

        private string buildDisplayMessage()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // The length byte counts characters of the text, e.g. "Hi" with X=10, Y=20, BG=1
                // builds "070A14010048" plus "69".
                byte DataLength = (byte)(5 + txtMessageString.Text.Length);
                sb.Append(String.Format("{0:X2}", DataLength));
                // Convert.ToByte throws for values outside 0–255 or non-numeric text; the catch
                // reports it and the method returns "".
                sb.Append(String.Format("{0:X2}", Convert.ToByte(txtCoorX.Text)));
                sb.Append(String.Format("{0:X2}", Convert.ToByte(txtCoorY.Text)));
                sb.Append(String.Format("{0:X2}", Convert.ToByte(txtBG.Text)));
                sb.Append(String.Format("{0:X2}", 0));
                byte[] b = System.Text.Encoding.UTF8.GetBytes(txtMessageString.Text);
                for (int x = 0; x < b.Length; x++)
                {
                    sb.Append(String.Format("{0:X2}", b[x]));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "buildDisplayMessage");
            }
            return "";
        }
        private void btBuildMessage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string s = buildDisplayMessage();
                // An empty string means building failed, so nothing is queued.
                if (s.Length == 0)
                    return;
                UserDefinedMessage.Add(s);

                sendToDisplay(UserDefinedMessage.Count + " messages:","btBuildMessage_Click");
                // Lists the whole queue after each addition; IndexOf gives the position of the
                // first equal entry.
                foreach (string str in UserDefinedMessage)
                {
                    sendToDisplay("User defined message " + UserDefinedMessage.IndexOf(str) + " :" + str, "btBuildMessage_Click");
                }

            }
            catch (Exception ex)
            {
                sendToDisplay("Error in buildDisplayMessage : " + ex.Message, "btBuildMessage_Click");
            }
        }

        private void AppDetail_Tapped(object sender, RoutedEventArgs e)
        {
            // Toggles the message builder panel between shown and collapsed.
            if (stkBuildMessage.Visibility == Windows.UI.Xaml.Visibility.Visible)
            {
                stkBuildMessage.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            }
            else
            {
                stkBuildMessage.Visibility = Windows.UI.Xaml.Visibility.Visible;
            }
        }
    }
}
