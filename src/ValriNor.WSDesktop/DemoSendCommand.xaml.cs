/*
 * A page that sends the typed command text to a card-reader device object and writes the device's
 * replies, as hex, to the main page's display. The constructor stores the device and the main
 * page. Page_Loaded and Page_Unloaded attach and detach the data handler. Send_Click only forwards
 * the text, while Get_Click waits for a byte reply and logs it, or logs an error.
 */
using MTPPSCRANET;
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
 
namespace ValriNor.WSDesktop
{
	public sealed partial class DemoSendCommand: Page, IDemoMTPinPad
    {
        private MTPPSCRA ipad;
        public MTPPSCRA IPAD
        {
            set { this.ipad = value; }
        }
        
        private Page m_MainPage;
        public DemoSendCommand( Page main, MTPPSCRA ipad )
		{
            this.InitializeComponent();
            m_MainPage = main;
            this.IPAD = ipad;
		}
        
        public DemoSendCommand()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Casts the stored page to MainPage, so the page given to the two-argument constructor
        /// must be a MainPage.
        /// </summary>
        private void AddLog(string log)
        {
            ((MainPage)m_MainPage).sendToDisplay(log + Environment.NewLine);
        }

        #region Misc..
        /// <summary>
        /// Returns null when Source is null or index is past its end; a length of -1 means "to the
        /// end", so a 5-element array with index 2 yields 3 elements.
        /// </summary>
        private static T[] SubArray<T>(T[] Source, int index, int length = -1)
        {
            if ((Source != null) && (Source.Length > index))
            {
                if (length == -1)
                    length = Source.Length - index;

                T[] part = new T[length];
                Array.Copy(Source, index, part, 0, length);
                return part;
            }

            return null;
        }

        private static byte[] HexStringToByteArray(String hex)
        {
            byte[] bytes = null;
            hex = hex.Replace("\n", "").Replace(" ", "").Replace("\t", "");

            // An odd digit count gets a leading zero, so "ABC" becomes "0ABC" and then { 0x0A,
            // 0xBC }; an empty string returns null.
            if ((hex.Length % 2) == 1)
                hex = "0" + hex;

            if (hex.Length > 0)
                bytes = new byte[hex.Length / 2];

            for (int pos = 0; pos < hex.Length; pos += 2)
            {
                String pair = hex.Substring(pos, 2);
                try
                {
                    bytes[pos / 2] = byte.Parse(pair, System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    // A pair that is not valid hex becomes 0 rather than stopping the parse.
                    bytes[pos / 2] = (byte)0;
                }
            }
            return bytes;
        }
        #endregion

        private void Send_Click(object sender, RoutedEventArgs e)
        {
            if (ipad != null)
                ipad.sendSpecialCommand(Command.Text);
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            if (ipad != null)
                ipad.onDataReady += ipad_onDataReady;
        }
        #region Event Handlers
        private void ipad_onDataReady(byte[] data)
        {
            // BitConverter gives "0A-BC"; removing the dashes logs "0ABC".
            AddLog("DATA : " + BitConverter.ToString(data).Replace("-", ""));
        }
        #endregion

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaching keeps a later load from subscribing a second time, which would log each
            // packet twice.
            if (ipad != null)
                ipad.onDataReady -= ipad_onDataReady;
        }

        private void Get_Click(object sender, RoutedEventArgs e)
        {
            if (ipad != null)
            {
                byte[] resp = ipad.getSpecialCommand(Command.Text);
                if (resp != null)
                    AddLog("Result : " + BitConverter.ToString(resp).Replace("-", ""));
                else
                    AddLog("Error to get special command : " + Command.Text);
            }
        }
	}
}
