/*
 * Demo page that passes amount requests from text boxes to an MTPPSCRA device and echoes each
 * return code and status to the main page's display. Loading the page subscribes onKeyInput to the
 * device's key events, and unloading removes it. Both go through setupDelagate with whatever
 * m_IPAD holds at that moment. Each button handler calls one device method and then reports the
 * result through sendToDisplay.
 */
using MTPPSCRANET;
using System;
using System.Runtime.CompilerServices;
 


using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoConfimAmount : Page,IDemoMTPinPad
    {
        private Page m_MainPage;
        private MTPPSCRA m_IPAD;
        public DemoConfimAmount(Page main,MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
        }
        /// <summary>
        /// Setting this before the page loads decides which device Page_Loaded subscribes to.
        /// </summary>
        public MTPPSCRA IPAD
        {
            set { m_IPAD = value; }
        }

        public Page MainUIPage
        {
            get { return m_MainPage; }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            setupDelagate(true, m_IPAD);
        }
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            setupDelagate(false, m_IPAD);
        }

        /// <summary>
        /// Requires MainUIPage to be a MainPage, or the cast throws. Output looks like
        /// "DemoConfimAmount setAmount =&gt; retCode=0, opStatus=-1".
        /// </summary>
        private void sendToDisplay(string message, [CallerMemberName] string caller = "")
        {
            ((MainPage)MainUIPage).sendToDisplay(string.Format("{0} {1} => {2}",this.GetType().Name, caller, message));
        }

        private void setupDelagate(bool addCallback, MTPPSCRA ipad)
        {
            // With no device yet, nothing is subscribed, and the matching unload call does nothing
            // either.
            if (ipad == null) return;
            if (addCallback)
            {
                ipad.onKeyInput += onKeyInput;
            }
            else
            {
                ipad.onKeyInput -= onKeyInput;
            }
        }

        //IDemoMTPinPad Members

        public void onKeyInput(byte status, byte key)
        {
           // The key is shown as two hex digits, so key 10 prints "0A".
           sendToDisplay(string.Format("opStatus={0}, key={1:X2}", status, key), "onKeyInput");
        }

        private void btSetAmount_Click(object sender, RoutedEventArgs e)
        {
            // The report shows -1 if setAmount does not write this value.
            int opStatus = -1;
            string amout = txtAmount.Text;
            int retCode = m_IPAD.setAmount((byte)0x43, amout,ref opStatus);
            sendToDisplay(string.Format("retCode={0}, opStatus={1}", retCode, opStatus), "setAmount");
        }

        private void btConfirmAmount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int[] opStatus = new int[] { -1 };
                // Non-numeric text makes Convert.ToInt32 throw FormatException before the device
                // is called, and the catch below shows its message.
                Int32 waittime = Convert.ToInt32(txtWaitTime.Text);
                Int32 tone = Convert.ToInt32(txtTone.Text);
                int retCode = m_IPAD.confirmAmount(waittime, tone);
                // The status is read after confirmAmount returns and is printed as hex, so 5 shows
                // as "05".
                opStatus[0] = m_IPAD.getStatusCode();
                sendToDisplay(string.Format("retCode={0}, opStatus={1:X2}", retCode, opStatus[0]), "confirmAmount");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btConfirmAmount_Click");
            }
        }

        private void btEndSession_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int returnInt = m_IPAD.endSession(0);
                sendToDisplay("endSession return :" + returnInt +
                               "  status :" + m_IPAD.getStatusCode(), "btEndSession_Click");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btEndSession_Click");
            }
        }
    }
}
