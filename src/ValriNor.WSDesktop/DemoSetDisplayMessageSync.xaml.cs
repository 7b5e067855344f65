/*
 * Lets a user compose display messages and show them on a PIN pad through MTPPSCRANET.MTPPSCRA.
 * The build button encodes position, background and text into a hex record and queues it in
 * UserDefinedMessage. The display button uploads any queued records as one block, then calls
 * setDisplayMessageSync; with nothing queued it uses the typed message ID. Every result or error
 * goes to the main page through sendToDisplay. m_IPAD is set only through the IPAD property, so
 * that must be assigned before the buttons are used.
 */
using System;
using System.Collections.Generic;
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
using System.Linq;
using System.Runtime.CompilerServices;

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoSetDisplayMessageSync : Page, IDemoMTPinPad
    {
        private Page m_MainPage = null;

        private MTPPSCRANET.MTPPSCRA m_IPAD = null;


        /// <summary>
        /// Hex records from buildDisplayMessage, one string per message, waiting for the next
        /// display request.
        /// </summary>
        private List<string> UserDefinedMessage = new List<string>();

        public DemoSetDisplayMessageSync(Page main, MTPPSCRANET.MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
        }
        public MTPPSCRANET.MTPPSCRA IPAD
        {
            set { m_IPAD = value; }
        }
        public Page MainUIPage
        {
            get { return m_MainPage; }
        }

        /// <summary>
        /// Strips whitespace and pads odd lengths with a leading zero, e.g. "ABC" becomes "0ABC"
        /// and yields {0x0A, 0xBC}. A pair that is not valid hex becomes 0x00, and an empty input
        /// returns null because the array is never allocated.
        /// </summary>
        private static byte[] HexStringToByteArray(String hex)
        {
            byte[] bytes = null;
            hex = hex.Replace("\n", "").Replace(" ", "").Replace("\t", "");
            if (hex.Length % 2 == 1)
                hex = "0" + hex;

            if (hex.Length > 0)
            {
                bytes = new byte[hex.Length / 2];
            }

            for (int i = 0; i < hex.Length; i += 2)
            {
                var b = hex.Substring(i, 2);
                try
                {
                    bytes[i / 2] = byte.Parse(b, System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    bytes[i / 2] = 0x00;
                }
            }
            return bytes;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// caller defaults to the calling method's name, and the text is prefixed with this class
        /// name. MainUIPage must be a MainPage, or the cast throws.
        /// </summary>
        private void sendToDisplay(string message, [CallerMemberName] string caller = "")
        {
            ((MainPage)MainUIPage).sendToDisplay(string.Format("{0} {1} => {2}", this.GetType().Name, caller, message));
        }

        private void btEndSession_Click(object sender, RoutedEventArgs e)
        {
            int[] opStatus = new int[1];
            try
            {
                // Convert.ToInt32 throws on non-numeric text, which the catch below reports.
                int ret = this.m_IPAD.endSession(Convert.ToInt32(txtMessageID.Text));
                opStatus[0] = this.m_IPAD.getStatusCode();
                sendToDisplay(string.Format("retCode={0}, opStatus={1}\r\n", ret, opStatus[0]), "endSession");
            }
            catch (Exception ex)
            {
                   sendToDisplay("Error : " + ex.Message, "btEndSession_Click");
            }
        }
        private async void btDisplayMessage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                byte messageID = Convert.ToByte(txtMessageID.Text);
                byte wait = Convert.ToByte(txtWaitTime.Text);

                int retCode = 0;

                int[] opStatus = new int[1];
                // check User defined message
                if (UserDefinedMessage.Count > 0)
                {
                    // The records are joined into one hex string before conversion, so their
                    // boundaries come only from each record's own length byte.
                    byte[] data = HexStringToByteArray(string.Join("", UserDefinedMessage));
                    // The payload is one count byte followed by the records; two queued records
                    // send 0x02 and then their bytes. The count is cast to byte, so more than 255
                    // records wraps.
                    retCode = this.m_IPAD.sendBigBlockData(0x07, new byte[] { (byte)(UserDefinedMessage.Count)}.Concat(data).ToArray(), ref opStatus[0]);
                    // After the upload, the typed message ID is replaced with 0xFF.
                    messageID = 0xFF;
                }
             
                // Shows the message only if the upload returned 0; otherwise the upload's code is
                // the one reported.
                if(retCode == 0)
                    retCode = this.m_IPAD.setDisplayMessageSync(wait, messageID, ref opStatus[0]);
                 
                sendToDisplay(string.Format("retCode={0}, opStatus={1}", retCode, opStatus[0]), "setDisplayMessage");
                // The queue is cleared after any attempt that completes, successful or not, but is
                // kept if an exception is thrown above.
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
                StringBuilder displayString = new StringBuilder();
                // The length byte counts text characters, not encoded bytes. Example: text "Hi"
                // with X=10, Y=20 and BG=1 gives the record "070A1401004869".
                byte messageLen = (byte)(5 + txtMessageString.Text.Length);
                displayString.Append(string.Format("{0:X2}", messageLen));
                // Convert.ToByte throws for non-numeric input or values outside 0–255. The catch
                // then reports the error and the method returns "".
                displayString.Append(string.Format("{0:X2}", Convert.ToByte(txtCoorX.Text)));
                displayString.Append(string.Format("{0:X2}", Convert.ToByte(txtCoorY.Text)));
                displayString.Append(string.Format("{0:X2}", Convert.ToByte(txtBG.Text)));

                displayString.Append(string.Format("{0:X2}", 0));

                byte[] msg = Encoding.UTF8.GetBytes(txtMessageString.Text);
                for (int i = 0; i < msg.Length; i++)
                {
                    displayString.Append(string.Format("{0:X2}", msg[i]));
                }
                return displayString.ToString();
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "buildDisplayMessage");
            }
            // Returning an empty string tells btBuildMessage_Click to skip queueing.
            return "";
        }

        private void btBuildMessage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string temp = buildDisplayMessage();
                if (temp.Length == 0)
                    return;
                UserDefinedMessage.Add(temp);
                sendToDisplay(UserDefinedMessage.Count + " messages:", "btBuildMessage_Click");
                foreach (string t in UserDefinedMessage)
                {
                    // IndexOf returns the first match, so duplicate records are listed with the
                    // same index.
                    sendToDisplay("User defined message " + UserDefinedMessage.IndexOf(t) + " :" + t, "btBuildMessage_Click");
                }
            }
            catch (Exception ex)
            {
                sendToDisplay("Error in buildDisplayMessage : " + ex.Message, "btBuildMessage_Click");
            }
          
        }

        private void AppDetail_Tapped(object sender, RoutedEventArgs e)
        {
            // Shows or hides the message-building panel each time it is tapped.
            if (stkBuildMessage.Visibility == Visibility.Collapsed)
                stkBuildMessage.Visibility = Visibility.Visible;
            else
                stkBuildMessage.Visibility = Visibility.Collapsed;
        }
    }
}
