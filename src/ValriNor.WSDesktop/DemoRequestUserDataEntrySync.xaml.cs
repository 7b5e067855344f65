/*
 * Runs a user data entry on the PIN pad and logs the result in one step. Unlike the event-based
 * page, the result comes back through ref parameters of requestUserDataEntrySync. For that reason
 * no event is subscribed, and the load and unload handlers are empty. The device object comes from
 * the constructor or from the IPAD setter.
 */
using System;
using Windows.UI.Xaml;
using System.Runtime.CompilerServices;
using MTPPSCRANET;

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoRequestUserDataEntrySync : Windows.UI.Xaml.Controls.Page, IDemoMTPinPad
    {
        private Windows.UI.Xaml.Controls.Page m_MainPage;
        private MTPPSCRANET.MTPPSCRA m_IPAD;

        public DemoRequestUserDataEntrySync(Windows.UI.Xaml.Controls.Page main, MTPPSCRANET.MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
            // Stored here so the page works without a later IPAD assignment.
            m_IPAD = ipad;
        }


        public MTPPSCRANET.MTPPSCRA IPAD { set { m_IPAD = value; } }
        public Windows.UI.Xaml.Controls.Page MainUIPage { get { return m_MainPage; } }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        // used to send output to Display TextBox
        private void sendToDisplay(string message, [CallerMemberName] string caller = "")
        {
            ((MainPage)MainUIPage).sendToDisplay(string.Format("{0} {1} => {2}", this.GetType().Name, caller, message));
        }

        private void btRequestUserDataEntry_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int[] opStatus = { 0 };
                int waitTime = Convert.ToInt32(txtWaitTime.Text);
                int option = Convert.ToInt32(txtOption.Text);
                int tone = Convert.ToInt32(txtTone.Text); 
                USER_ENTRY_DATA data = new USER_ENTRY_DATA();
                // data and opStatus[0] are filled by reference before the result is logged, and
                // data is shown through its ToString.
                int retCode = m_IPAD.requestUserDataEntrySync(waitTime, option, tone, ref data, ref opStatus[0]);
                sendToDisplay(string.Format("retCode={0}, opStatus={1}, userData={2}", retCode, opStatus[0], data), "requestUserDataEntry");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btRequestUserDataEntry_Click");
            }
        }

        private void btEndSession_Click(object sender, RoutedEventArgs e)
        {
            // Ends the device session with argument 0 and logs only its return code.
            int retCode = m_IPAD.endSession(0);
            sendToDisplay(string.Format("retCode={0}", retCode), "endSession");
        }
    }
}
