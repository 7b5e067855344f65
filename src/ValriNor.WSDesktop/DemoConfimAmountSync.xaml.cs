/*
 * Demo page for the amount confirmation flow on the PIN pad. One button sends an amount, another
 * asks the cardholder to confirm it and reports the key pressed, and a third ends the session.
 * Each handler calls the device directly and reports the return code and status on the main page's
 * display. No events are subscribed on load, so results come back through ref arguments or
 * getStatusCode.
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
using MTPPSCRANET;
using ValriNor.WSDesktop;
namespace ValriNor.WSDesktop
{
    public sealed partial class DemoConfimAmountSync : Page, IDemoMTPinPad
    {
        private Windows.UI.Xaml.Controls.Page m_MainPage;
        /// <summary>
        /// Null until the IPAD setter runs. Any button clicked before that throws a
        /// NullReferenceException, which that handler's catch reports.
        /// </summary>
        private MTPPSCRANET.MTPPSCRA m_IPAD = null;
        

        public DemoConfimAmountSync(Windows.UI.Xaml.Controls.Page main,MTPPSCRANET.MTPPSCRA ipad)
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

        private void sendToDisplay(string message, [System.Runtime.CompilerServices.CallerMemberName] string caller = "")
        {
            ((MainPage)this.MainUIPage).sendToDisplay(string.Format("{0} {1} => {2}", this.GetType().Name, caller, message));
        }

        public void onKeyInput(byte status, byte key)
        {
            // Status is printed in decimal and the key as two hex digits, e.g. status 0 and key 10
            // give "opStatus=0, key=0A".
            sendToDisplay(string.Format("opStatus={0}, key={1:X2}", status, key), "onKeyInput");
        }

      
        private void btSetAmount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int opStatus = 0;
                string amount = txtAmount.Text;
                // The amount text is passed without parsing or checks here, and 0x43 is passed
                // unchanged. opStatus comes back by ref.
                int i = m_IPAD.setAmount(0x43, amount, ref opStatus);
                sendToDisplay(string.Format("retCode={0}, opStatus={1}", i, opStatus), "setAmount");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btSetAmount_Click");
            }
        }

        private void btConfirmAmount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                
               int opStatus = 0;

               int wait = Convert.ToInt32(txtWaitTime.Text);
               int tone = Convert.ToInt32(txtTone.Text);
               // Both outputs start at zero and are filled through ref by confirmAmountSync.
               byte key = 0;
               int i = m_IPAD.confirmAmountSync(wait, tone, ref key, ref opStatus);

               // Unlike setAmount's output, opStatus here is shown in hex, e.g. 16 as 10.
               sendToDisplay(string.Format("retCode={0}, opStatus={1:X2}, key={2:X2}", i, opStatus, key), "confirmAmountSync");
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
                // endSession returns no status by ref, so getStatusCode is read right after it.
                int i = m_IPAD.endSession(0);
                sendToDisplay("endSession return :" + i + "  status :" + m_IPAD.getStatusCode(), "btEndSession_Click");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "btEndSession_Click");
            }
        }
        
    }

 
}
