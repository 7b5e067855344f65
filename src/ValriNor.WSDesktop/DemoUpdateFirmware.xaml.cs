/*
 * Lets the user pick a .bin or .ie2 firmware image, reads it into memory and passes the bytes to
 * the pin pad's updateFirmware call on a background task, then logs elapsed time, return code and
 * status to the main page. Progress events are subscribed on load and dropped on unload. Each
 * event is marshalled to the UI thread to move the progress bar or report the final outcome. The
 * button stays disabled from the click until the background call finishes, or is re-enabled at
 * once if no upload started.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.Storage.Pickers;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.ApplicationModel.Core;

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoUpdateFirmware : Page, IDemoMTPinPad
    {
        /// <summary>
        /// Set only through the write-only IPAD property; the parameterless constructor leaves it
        /// null, while UpdateFirmware_Click uses it without a check.
        /// </summary>
        private MTPPSCRANET.MTPPSCRA ipad;
        public MTPPSCRANET.MTPPSCRA IPAD
        {
            set { ipad = value; }
        }

        /// <summary>
        /// The cast requires the page to have been built with the two-argument constructor from a
        /// MainPage before any log is written.
        /// </summary>
        private void AddLog(string log)
        {
            ((MainPage)m_MainPage).sendToDisplay(log + Environment.NewLine);
        }

        private Page m_MainPage;
        public DemoUpdateFirmware(Page main,MTPPSCRANET.MTPPSCRA ipad)
        {
            this.InitializeComponent();

            m_MainPage = main;
            IPAD = ipad;
        }

        public DemoUpdateFirmware()
        {
            this.InitializeComponent();

        }

        private async void UpdateFirmware_Click(object sender, RoutedEventArgs e)
        {
            // Tells the finally block whether re-enabling the button is left to the background
            // task's callback; a cancelled pick or an exception leaves it false.
            bool started = false;
            try
            {
                UpdateFirmware.IsEnabled = false;
                var openPicker = new FileOpenPicker();
                openPicker.SuggestedStartLocation = PickerLocationId.DocumentsLibrary;
                openPicker.FileTypeFilter.Clear();
                openPicker.FileTypeFilter.Add(".bin");
                openPicker.FileTypeFilter.Add(".ie2");
                var file = await openPicker.PickSingleFileAsync();
                if (file != null)
                {
                    var BinFilePath = file.Path;
                    FilePath.Text = BinFilePath;

                    var inputStream = await file.OpenSequentialReadAsync();
                    // The stream's length sizes the buffer, and the whole file is read in one
                    // ReadAsync whose result replaces Firmware.
                    long size = inputStream.AsStreamForRead().Length;
                    IBuffer Firmware = new Windows.Storage.Streams.Buffer((uint)size);
                    Firmware = await inputStream.ReadAsync(Firmware, (uint)size, InputStreamOptions.None);

                    UpdateProgressPanel.Visibility = Visibility.Visible;
                    // The blocking device call runs off the UI thread and is not awaited; the
                    // timing covers only updateFirmware, and results go back through Dispatcher
                    // because controls may only be touched on the UI thread.
                    Task.Factory.StartNew(() =>
                    {
                        int status = 0;
                        DateTime before = DateTime.Now;
                        int iRet = ipad.updateFirmware(Firmware.ToArray(), ref status);
                        DateTime after = DateTime.Now;
                        Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, new Windows.UI.Core.DispatchedHandler(() =>
                        {
                            AddLog("Firmware uploading time :" + (after - before));
                            AddLog("updateFirmware return:" + iRet + " status:" + status);
                            UpdateFirmware.IsEnabled = true;
                        }));
                    });
                    started = true;
                }
            }
            catch (Exception exp)
            {
                AddLog("Exception : " + exp.Message);
            }
            finally
            {
                if (!started)
                {
                    UpdateFirmware.IsEnabled = true;
                }
            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            if (ipad != null)
            {
                ipad.onProgressUpdated += ipad_onProgressUpdated;
            }
        }

        /// <summary>
        /// updateProgress is a fraction: 0.5 sets the bar to 50, exactly 1 means the upload
        /// finished, and above 1 means opStatus carries the final result, with zero triggering a
        /// device reset.
        /// </summary>
        void ipad_onProgressUpdated(byte opStatus, int UpdateItem, double updateProgress)
        {
            Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, new Windows.UI.Core.DispatchedHandler(() =>
            {
                if (updateProgress > 1.0)
                {
                    if (opStatus == 0x00)
                    {
                        ipad.deviceReset();
                        AddLog("Updating completed! Reset device now!");
                    }
                    else
                    {
                        AddLog("Updating Failed :" + opStatus);
                    }
                }
                else
                {
                    UpdateProgress.Value = updateProgress * 100;
                    if (updateProgress == 1)
                    {
                        AddLog("Uploading completed, please wait for updating! Do NOT turn off device!");
                    }
                }
            }));
        }

        /// <summary>
        /// Mirrors Page_Loaded so the device no longer calls into a page that has been unloaded.
        /// </summary>
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            if (ipad != null)
            {
                ipad.onProgressUpdated -= ipad_onProgressUpdated;
            }
        }
    }
}
