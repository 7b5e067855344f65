/*
 * Demo page that starts clear-text user data entry on the PIN pad and shows two things on the main
 * page's display: the call's immediate return code, and the entered data when it arrives later.
 * The data comes through onClearTextUserDataEntry. Page_Loaded attaches that method to the device
 * event and Page_Unloaded detaches it, so IPAD must be set before the page loads.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using ValriNor.WSDesktop;
namespace ValriNor.WSDesktop
{
    public sealed partial class DemoClearTextDataEntry : Page, IDemoMTPinPad
    {
				private Windows.UI.Xaml.Controls.Page m_MainPage;
        /// <summary>
        /// Assigned only through the IPAD setter and null until then. A null handle makes
        /// setupDelagate do nothing, and makes the click handler throw, which its catch reports.
        /// </summary>
        private MTPPSCRANET.MTPPSCRA m_IPAD = null;
        
        

        public DemoClearTextDataEntry(Windows.UI.Xaml.Controls.Page main,MTPPSCRANET.MTPPSCRA ipad)
        {
            this.InitializeComponent();
            this.m_MainPage = main;
        }

        public MTPPSCRANET.MTPPSCRA IPAD
        {
            set { this.m_IPAD = value; }
        }

        public Windows.UI.Xaml.Controls.Page MainUIPage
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
        /// Prefixes the message with the page type and caller, e.g. "DemoClearTextDataEntry
        /// onClearTextUserDataEntry =&gt; Mode=...". The cast throws if the main page is not a
        /// MainPage.
        /// </summary>
        private void sendToDisplay(string message, [System.Runtime.CompilerServices.CallerMemberName] string caller = "")
        {
            ((MainPage)this.MainUIPage).sendToDisplay(string.Format("{0} {1} => {2}", this.GetType().Name, caller, message));
        }

        private void setupDelagate(bool addCallback, MTPPSCRANET.MTPPSCRA ipad)
        {
            if (ipad == null)
            {
                return;
            }
            if (addCallback)
            {
                ipad.onClearTextUserDataEntry += new MTPPSCRANET.OnClearTextUserDataEntryCompleteEvent(onClearTextUserDataEntry);
            }
            else
            {
                // Removal works with a fresh delegate instance because delegates compare equal by
                // target and method.
                ipad.onClearTextUserDataEntry -= new MTPPSCRANET.OnClearTextUserDataEntryCompleteEvent(onClearTextUserDataEntry);
            }
        }

        public void onClearTextUserDataEntry(MTPPSCRANET.CLEAR_TEXT_USER_ENTRY_DATA CTUED)
        {
            sendToDisplay(string.Format("Mode={0}, Data={1}, OpStatus={2}\n", CTUED.UserDataMode, CTUED.Data, CTUED.OpStatus), "onClearTextUserDataEntry");
        }

        private void txtRequestClearUserDataEntry_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int[] opStatus = new int[1];
                int wait = Convert.ToInt32(txtWaitTime.Text);
                int mode = Convert.ToInt32(txtMode.Text);
                int tone = Convert.ToInt32(txtTone.Text);
                // Only starts the entry: the data arrives later in onClearTextUserDataEntry, and
                // getStatusCode gives this call's status.
                int i = m_IPAD.requestClearTextUserDataEntry(wait, mode, tone);
                opStatus[0] = m_IPAD.getStatusCode();

                sendToDisplay(string.Format("retCode={0}, opStatus={1:X2}", i, opStatus[0]), "requestClearTextUserDataEntry");
            }
            catch (Exception ex)
            {
                // Non-numeric text in any box makes Convert.ToInt32 throw a FormatException before
                // the device is called, and it is reported here.
                sendToDisplay("Error : " + ex.Message, "txtRequestClearUserDataEntry_Click");
            }
        }
    }
}
