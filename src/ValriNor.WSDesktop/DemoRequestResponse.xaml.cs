/*
 * Drives a PIN pad through the MTPPSCRA object. Display messages are built as uppercase hex
 * strings from text boxes and queued, then sent as one block before the device is asked to prompt
 * and wait for a key response. The page can also run credit/debit selection and end the session.
 * Every result and error goes to the main page's log. The device must be handed in through IPAD
 * before the page loads, because Loaded attaches the key-input handler and Unloaded detaches it.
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
using Windows.UI.Xaml.Navigation;
using Windows.Storage;
using System.Globalization;
using System.Xml.Serialization;
using MTPPSCRANET;
using System.Runtime.CompilerServices;

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoRequestResponse : Page, IDemoMTPinPad
    {
        /// <summary>
        /// Receives every log line; sendToDisplay casts it to MainPage, so any other Page type
        /// makes logging throw InvalidCastException.
        /// </summary>
        Page m_MainPage;
        /// <summary>
        /// Set only through the IPAD setter, so it must be assigned before Page_Loaded for key
        /// events to be attached.
        /// </summary>
        MTPPSCRANET.MTPPSCRA m_IPAD;
        /// <summary>
        /// Built messages, each an uppercase hex string from buildDisplayMessage, sent in insertion
        /// order by btRequestResponse_Click.
        /// </summary>
        List<String> UserDefinedMessage = new List<string>();
        public DemoRequestResponse(Page main, MTPPSCRANET.MTPPSCRA ipad)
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

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            setupDelagate(true, m_IPAD);
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            setupDelagate(false, m_IPAD);
        }

        private void sendToDisplay(string message, [CallerMemberName] string caller = "")
        {
            ((MainPage)MainUIPage).sendToDisplay(message);
        }

        /// <summary>
        /// With no device this does nothing, so a device assigned after Loaded gets no key events
        /// here. Detaching with a new delegate over the same method still removes the earlier one,
        /// because delegates compare target and method.
        /// </summary>
        private void setupDelagate(bool addCallback, MTPPSCRANET.MTPPSCRA ipad)
        {
            if (ipad == null)
            {
                return;
            }
            if (addCallback)
            {
                ipad.onKeyInput += new OnKeyInputCompleteEvent(this.onKeyInput);
            }
            else
            {
                ipad.onKeyInput -= new OnKeyInputCompleteEvent(this.onKeyInput);
            }
        }

        public void onKeyInput(byte status, byte key)
        {
            // Status is logged in decimal and the key as two hex digits, so status 0 and key 13
            // give "OpStatus=0, key=0D".
            sendToDisplay(string.Format("DemoRequestResponse => {0} : OpStatus={1}, key={2:X2}\r\n", "onKeyInput", status, key), "onKeyInput");
        }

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
        /// For "Hi" at X=10, Y=20 and background 1 the result is "070A1401004869": 07 is 5 plus the
        /// 2 UTF-8 text bytes, then 0A, 14, 01, a zero text-size byte, and 48 69.
        /// </summary>
        private string buildDisplayMessage()
        {
            try
            {
                StringBuilder sbMessage = new StringBuilder();
                byte[] buf = System.Text.Encoding.UTF8.GetBytes(txtMessageString.Text);
                byte bTotalLength = (Byte)(5 + buf.Length);
                sbMessage.Append(String.Format("{0:X2}", bTotalLength));//Total Length
                // Non-numeric text or a value outside 0 to 255 throws here; the catch logs it and
                // the method returns an empty string.
                sbMessage.Append(String.Format("{0:X2}", Convert.ToByte(txtCoorX.Text)));//X Coordination			
                sbMessage.Append(String.Format("{0:X2}", Convert.ToByte(txtCoorY.Text)));//Y Coordination						
                sbMessage.Append(String.Format("{0:X2}", Convert.ToByte(txtBG.Text)));//Background Number				
                sbMessage.Append(String.Format("{0:X2}", 0));//sTextAttr.TextSize

                for (int i = 0; i < buf.Length; i++)
                {
                    sbMessage.Append(String.Format("{0:X2}", buf[i]));//Response.Text[]
                }
                return sbMessage.ToString();
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "buildDisplayMessage");
            }
            return "";
        }
        /// <summary>
        /// Reads two digits per byte, so "0A14" gives {0x0A, 0x14}; odd-length input yields an
        /// empty array and a non-hex pair throws FormatException.
        /// </summary>
        public static byte[] ToByteArray(string hexString)
        {
            if (0 != (hexString.Length % 2))
            {
                return new byte[0];
            }
            byte[] retval = new byte[hexString.Length / 2];
            for (int i = 0; i < retval.Length; ++i)
            {
                string byteValue = hexString.Substring(i * 2, 2);
                retval[i] = byte.Parse(byteValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return retval;
        }
        private void btRequestResponse_Click(object sender, RoutedEventArgs e)
        {
        
            int retOpStatus = 0, retCode = 0;
            if (retCode == 0)
            {
                try
                {
                    // Any non-numeric field throws here, before anything reaches the device.
                    int waitTime = Convert.ToInt32(txtWaitTime.Text);
                    int endOp = Convert.ToInt32(txtMessage.Text);
                    int DataMask = Convert.ToInt32(txtMask.Text);
                    if (UserDefinedMessage.Count > 0)
                    {
                        // display user message, format      total length(2 bytes) | total message | total length(2 bytes) | total message | xx | xx | xx
                        byte[] byteMessage = ToByteArray(string.Join("", UserDefinedMessage));
                     
                       // The payload is a count byte followed by every queued message joined in
                       // order. Each message has even length, so the joined hex converts fully.
                       retCode =  m_IPAD.sendBigBlockData(0x06, new byte[1] { (byte)UserDefinedMessage.Count }.Concat(byteMessage).ToArray(),ref retOpStatus);
						// The status read back from the device replaces the value returned through
						// the ref argument.
						retOpStatus = m_IPAD.getStatusCode();
						//send UserDefinedMessage as 1 message, endOp = 0xff(255), which can capture key
						endOp = 255; 
                    }
                    if ((retCode==0) && (retOpStatus==0))
                    {
                        // A bad tone value throws after the block has already been sent, leaving
                        // the queue intact.
                        int tone = Convert.ToInt32(txtTone.Text);
                        retCode = m_IPAD.requestResponse(waitTime, endOp, DataMask, tone);
                        retOpStatus = m_IPAD.getStatusCode();
						sendToDisplay(String.Format("retCode={0}, opStatus={1}", retCode, retOpStatus), "requestResponse");
                        // The queue empties once requestResponse has been called, whatever it
                        // returns; a failed block send skips this and keeps the messages.
                        UserDefinedMessage.Clear();                       
                     }
                    else
                    {
                        // Labelled sendBigBlockData because requestResponse was never called on
                        // this path.
                        sendToDisplay(String.Format("retCode={0}, opStatus={1}", retCode, retOpStatus), "sendBigBlockData");                        
                    }
                }
                catch (Exception ex)
                {
                    sendToDisplay("Error : " + ex.Message, "btRequestResponse_Click");
                }
              
            }
        }

        private void btSelectCreditDebit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int waitTime = Convert.ToInt32(txtWaitTime.Text);

                int[] retOpStatus = new int[1];
                int tone = Convert.ToInt32(txtTone.Text);
                int retCode = m_IPAD.selectCreditDebit(waitTime, tone);
                retOpStatus[0] = m_IPAD.getStatusCode();
                sendToDisplay(string.Format("retCode={0}, opStatus={1}\r\n", retCode, retOpStatus[0]), "selectCreditDebit");

            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btSelectCreditDebit_Click");
            }
        }

        private void btEndSession_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int[] retOpStatus = new int[1];
				// Reads the same text box that supplies the end-operation value for
				// requestResponse; the status is logged as two hex digits.
				int display_index = Convert.ToInt32(txtMessage.Text);
                int retCode = m_IPAD.endSession(display_index);
                retOpStatus[0] = m_IPAD.getStatusCode();
                sendToDisplay(string.Format("retCode={0}, opStatus={1:X2}", retCode, retOpStatus[0]), "endSession");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btEndSession_Click");
            }
        }

        /// <summary>
        /// Adds the built message unless an identical hex string is already present, then logs the
        /// whole list. A failed build adds nothing, since its error has already been logged.
        /// </summary>
        private void btBuildMessage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string message = buildDisplayMessage();
                if (message.Length == 0)
                {
                    return;
                }
                if (UserDefinedMessage.Contains(message))
                {
                    sendToDisplay("Already have this message!", "btBuildMessage_Click");
                }
                else
                {
                    UserDefinedMessage.Add(message);
                }
                sendToDisplay(UserDefinedMessage.Count + " messages:", "btBuildMessage_Click");
                foreach (string msgs in UserDefinedMessage)
                {
                    // IndexOf returns the first match, which equals the item's position because
                    // duplicates are never added.
                    sendToDisplay("User defined message " + UserDefinedMessage.IndexOf(msgs) + " :" + msgs, "btBuildMessage_Click");
                }
            }
            catch (Exception ex)
            {
                sendToDisplay("Error in buildDisplayMessage : " + ex.Message, "btBuildMessage_Click");
            }
        }
    }
}
