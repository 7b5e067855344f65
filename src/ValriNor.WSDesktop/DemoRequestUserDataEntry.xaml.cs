/*
 * Starts a user data entry on the PIN pad and logs the result, which arrives asynchronously. The
 * request button reports only the immediate return code and status. The entered data comes later
 * through onUserDataEntry, which is attached to the device's event while the page is loaded and
 * m_IPAD has been set through IPAD.
 */
using System;
using Windows.UI.Xaml;
using System.Runtime.CompilerServices;
using MTPPSCRANET;

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoRequestUserDataEntry : Windows.UI.Xaml.Controls.Page, IDemoMTPinPad
    {
        private Windows.UI.Xaml.Controls.Page m_MainPage;
        private MTPPSCRANET.MTPPSCRA m_IPAD;

        public DemoRequestUserDataEntry(Windows.UI.Xaml.Controls.Page main, MTPPSCRANET.MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
        }

        /// <summary>
        /// Must be set before the page loads; otherwise setupDelagate returns early and this page
        /// logs no entry result.
        /// </summary>
        public MTPPSCRANET.MTPPSCRA IPAD { set { m_IPAD = value; } }
        public Windows.UI.Xaml.Controls.Page MainUIPage { get { return m_MainPage; } }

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

        private void setupDelagate(bool addCallback, MTPPSCRANET.MTPPSCRA ipad)
        {
            if (ipad == null) return;

            if (addCallback == true)
                ipad.onUserDataEntry += onUserDataEntry;
            else
                ipad.onUserDataEntry -= onUserDataEntry;
        }

        /// <summary>
        /// Logs the MSRKsn, EDB and OpStatus fields of the result, calling sendToDisplay directly
        /// with no dispatcher hop.
        /// </summary>
        public void onUserDataEntry(MTPPSCRANET.USER_ENTRY_DATA data)
        {
            sendToDisplay(string.Format("KSN={0}, EDB={1}, opStatus={2}\r\n", data.MSRKsn, data.EDB, data.OpStatus), "onUserDataEntry");
        }

        private void btRequestUserDataEntry_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int[] opStatus = { 0 };
                int waitTime = Convert.ToInt32(txtWaitTime.Text);
                int option = Convert.ToInt32(txtOption.Text);
                int tone = Convert.ToInt32(txtTone.Text); 
                // The arguments go in the order wait time, option, tone, and opStatus[0] is filled
                // by reference with the device status.
                int retCode = m_IPAD.requestUserDataEntry(waitTime, option, tone, ref opStatus[0]);
                sendToDisplay(string.Format("retCode={0}, opStatus={1}", retCode, opStatus[0]), "requestUserDataEntrySync");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btRequestUserDataEntry_Click");
            }
        }

        private void btEndSession_Click(object sender, RoutedEventArgs e)
        {
            // Not wrapped in a try, so an exception from endSession, or a null m_IPAD, reaches the
            // caller.
            int retCode = m_IPAD.endSession(0);
            sendToDisplay(string.Format("retCode={0}", retCode), "endSession");
        }
    }
}
