/*
 * Demo page that runs the blocking form of clear-text user data entry and prints its return code,
 * status and entered data in one message. No device event is subscribed, since Page_Loaded and
 * Page_Unloaded are empty. The result comes back only through the ref arguments of
 * requestClearTextUserDataEntrySync. The IPAD setter has to run before a click, because the handle
 * starts null.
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
    public sealed partial class DemoClearTextDataEntrySync : Page, IDemoMTPinPad
    {
        private Windows.UI.Xaml.Controls.Page m_MainPage;
        private MTPPSCRANET.MTPPSCRA m_IPAD = null;
        
        

        public DemoClearTextDataEntrySync(Windows.UI.Xaml.Controls.Page main,MTPPSCRANET.MTPPSCRA ipad)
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
                   
         }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
       
        }

        /// <summary>
        /// Uses the same prefix format as the other demo pages; the explicit caller argument passed
        /// by each call site replaces the CallerMemberName default.
        /// </summary>
        private void sendToDisplay(string message, [System.Runtime.CompilerServices.CallerMemberName] string caller = "")
        {
            ((MainPage)this.MainUIPage).sendToDisplay(string.Format("{0} {1} => {2}", this.GetType().Name, caller, message));
        }

        public void onClearTextUserDataEntry(MTPPSCRANET.CLEAR_TEXT_USER_ENTRY_DATA CTUED)
        {
            sendToDisplay(string.Format("Mode={0}, Data={1}, OpStatus={2}\n", CTUED.UserDataMode, CTUED.Data, CTUED.OpStatus), "onClearTextUserDataEntry");
        }

        private void txtRequestClearUserDataEntry_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int OpStatus = 0;
                // Wait, mode and tone come straight from the text boxes. Non-numeric text throws a
                // FormatException before the device call, and the catch reports it.
                int wait = Convert.ToInt32(txtWaitTime.Text);
                int mode = Convert.ToInt32(txtMode.Text);
                int tone = Convert.ToInt32(txtTone.Text);
                // Zero-initialised placeholders; the device call fills A and OpStatus through ref.
                MTPPSCRANET.CLEAR_TEXT_USER_ENTRY_DATA A = default(MTPPSCRANET.CLEAR_TEXT_USER_ENTRY_DATA);
                int i = m_IPAD.requestClearTextUserDataEntrySync(wait, mode, tone, ref A, ref OpStatus);
                // OpStatus is shown as two hex digits, e.g. 5 as 05.
                sendToDisplay(string.Format("retCode={0}, opStatus={1:X2}, User Data={2}", i, OpStatus, A), "requestClearTextUserDataEntrySync");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "txtRequestClearUserDataEntry_Click");
            }
        }
    }
}
