/*
 * A XAML page that sends an image to a PIN pad device through the MTPPSCRA object and shows the
 * device's upload progress. Browse_Click picks a file and previews it, storing it in m_BitmapFile.
 * SetBitmap_Click checks the slot and option typed in and then sends one of two ways. Option 0 is
 * sent at once with no data. Options 1 and 2 hand off to SetBitmapAsync on a worker thread, which
 * scales the stored file to 320x240 RGB565 bytes, or falls back to the raw file bytes, before
 * calling sendBitmap. Progress events, registered while the page is loaded, move the progress bar
 * or end the session.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.ApplicationModel.Activation;
using Windows.ApplicationModel.Core;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using MTPPSCRANET;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using System;

// The Blank Page item template is documented at http://go.microsoft.com/fwlink/?LinkId=234238

namespace ValriNor.WSDesktop
{
    public sealed partial class DemoSetBitmap : Page, IDemoMTPinPad
    {
        /// <summary>
        /// File chosen in Browse_Click and read later by SetBitmapAsync; it stays null until a file
        /// is picked, and picking is cancelled sets it back to null.
        /// </summary>
        private Windows.Storage.StorageFile m_BitmapFile = null;

        /// <summary>
        /// Host page, cast to MainPage by sendToDisplay, so it must really be a MainPage.
        /// </summary>
        private Windows.UI.Xaml.Controls.Page m_MainPage = null;
        /// <summary>
        /// Device object, assigned through the IPAD setter; it must be set before the page loads,
        /// or setupDelagate skips hooking the progress event.
        /// </summary>
        private MTPPSCRANET.MTPPSCRA m_IPAD = null;

        /// <summary>
        /// Keeps the host page for logging; the device is taken from the IPAD setter, not from the
        /// ipad argument.
        /// </summary>
        public DemoSetBitmap(Windows.UI.Xaml.Controls.Page main, MTPPSCRANET.MTPPSCRA ipad)
        {
            this.InitializeComponent();
            m_MainPage = main;
        }

        public MTPPSCRANET.MTPPSCRA IPAD
        {
            set
            {
                m_IPAD = value;
            }
        }

        public Windows.UI.Xaml.Controls.Page MainUIPage
        {
            get
            {
                return m_MainPage;
            }
        }

        //
        // page class interface (from IDemoMTPinPad)
        //
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribes to progress events for as long as the page is shown; Page_Unloaded
            // removes the same handler.
            setupDelagate(true, m_IPAD);
        }

        //
        // page class interface (from IDemoMTPinPad)
        //
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            setupDelagate(false, m_IPAD);
        }

        /// <summary>
        /// Prefixes each log line with the type name and caller, so sendToDisplay("x",
        /// "sendBitmap") shows "DemoSetBitmap sendBitmap =&gt; x"; CallerMemberName fills caller
        /// only when none is passed.
        /// </summary>
        private void sendToDisplay(string message, [CallerMemberName]string caller = "")
        {
            ((MainPage)MainUIPage).sendToDisplay((
                    string.Format("{0} {1} => {2}", GetType().Name, caller, message)
                ));
        }
        //
        // do addCallback or removeCallbck
        //
        private void setupDelagate(bool addCallback, MTPPSCRANET.MTPPSCRA ipad)
        {
            // With no device, neither subscribing nor unsubscribing is attempted.
            if (ipad == null)
                return;// test purpose

            // add or remove callback
            if (addCallback)
            {
                // add callback
                ipad.onProgressUpdated += new OnProgressUpdateEvent(onProgressUpdateEvent);
            }
            else
            {
                // remove callback
                ipad.onProgressUpdated -= new OnProgressUpdateEvent(onProgressUpdateEvent);
            }
        }

        /// <summary>
        /// Marshals onto the UI thread because the progress bar can only be touched there. A
        /// fraction up to 1 updates the bar; any larger value is treated as completion and ends the
        /// session.
        /// </summary>
        public async void onProgressUpdateEvent(byte opStatus, int UpdateItem, double updateProgress)
        {
            await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
               if (updateProgress <= 1)
               {
                   SetBitmapUpdateProgress(UpdateItem, updateProgress);
               }
               else
               {
                   this.EndSession_Click(this, null);
               }

            });
        }

        // This is a caller of Dispatcher.RunAsync()
        // If thread is not at same as calling thread which is the thread 
        // attached to Form, UI cannot update value 
        private void SetBitmapUpdateProgress(int updateItem, double updateProgress)
        {
            // Scales the 0..1 fraction to percent, so 0.45 shows 45.
            UpdateProgress.Value = updateProgress * 100;
        }

        // convert image file to binary data
        private async Task<byte[]> GetBitmapBytes(StorageFile file)
        {
            byte[] buffer;

            try
            {
                // Reads the whole file unconverted; used for files, such as .bin, that
                // BitmapDecoder cannot decode.
                IRandomAccessStream stream = await file.OpenReadAsync();
                Stream st = stream.AsStreamForRead();
                BinaryReader reader = new BinaryReader(st);
                // The buffer is sized to the full stream length and filled by one Read call; any
                // exception gives null instead of throwing.
                buffer = new byte[st.Length];
                reader.Read(buffer, 0, buffer.Length);
            }
            catch (FileNotFoundException fnfe)
            {
                buffer = null;
            }
            catch (Exception ex1)
            {
                buffer = null;
            }
            return buffer;
        }

        private async Task<byte[]> GetSelectBitmapData()
        {
            try
            {
                IRandomAccessStream stream = await m_BitmapFile.OpenReadAsync();
                BitmapDecoder decoder = await BitmapDecoder.CreateAsync(stream);
                BitmapTransform transform = new BitmapTransform();
                // The decoded image is resized to 320x240 whatever its source size, ignoring EXIF
                // rotation and colour management.
                transform.ScaledHeight = 240;
                transform.ScaledWidth = 320;
                // fetch image data
                PixelDataProvider pixelData = await decoder.GetPixelDataAsync(
                        BitmapPixelFormat.Bgra8,
                        BitmapAlphaMode.Ignore,
                        transform,
                        ExifOrientationMode.IgnoreExifOrientation,
                        ColorManagementMode.DoNotColorManage
                    );
                // encode as RGB565
                byte[] sourcePixels = pixelData.DetachPixelData();
                // Bgra8 gives 4 bytes per pixel and RGB565 needs 2, so the output is half the
                // size: 320*240*4 = 307200 bytes in, 153600 out.
                byte[] bmp_data = new byte[sourcePixels.Length / 2];
                for (int i = 0; i < sourcePixels.Length; i += 4)
                {
                    // Keeps the top 5 bits of blue, 6 of green and 5 of red. For B=200, G=100,
                    // R=50: 25 + (25<<5) + (6<<11) = 13113 = 0x3339.
                    ushort rgb565 = (ushort)((sourcePixels[i] >> 3) + ((sourcePixels[i + 1] >> 2) << 5) + ((sourcePixels[i + 2] >> 3) << 11));
                    // Writes the 16-bit value low byte first, so 0x3339 becomes 0x39 then 0x33, at
                    // output index i/2.
                    bmp_data[i / 2] = (byte)(rgb565 & 0xFF);
                    bmp_data[i / 2 + 1] = (byte)((rgb565 >> 8) & 0xFF);
                }

                return bmp_data;

            }
            catch
            {
                // Any failure, such as an undecodable file, gives null so the caller can fall back
                // to GetBitmapBytes.
                return null;
            }

        }

        // async button handler, must use await in method body with 'async' modifier
        private async void SetBitmap_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Non-numeric text or values over 255 throw here and are reported by the outer
                // catch.
                byte msg = Convert.ToByte(txtMessageID.Text);
                byte option = Convert.ToByte(txtOption.Text);
                if (msg > 4 || msg < 1)
                {
                    sendToDisplay(string.Format("slot can be value 1,2,3 or 4"), "sendBitmap");
                    return;
                }


                if (option > 2 || option < 0)
                {
                    sendToDisplay(string.Format("option can be value 0,1 or 2"), "sendBitmap");
                    return;
                }

                UpdateProgress.Value = 0.0;

                if (option == 0)
                {
                    //
                    // call setBitmap in a normal way with option '0'
                    //
                    int opStatus = 0;
                    // Option 0 passes no image data and reports the result synchronously on the UI
                    // thread.
                    int retCode = m_IPAD.sendBitmap(msg, option, null, out opStatus);
                    sendToDisplay(string.Format("retCode:{0}, opStatus={1:X2}", retCode, opStatus), "sendBitmap");
                    return;
                }
                else if (option == 1 || option == 2)
                {
                    // use new APIs
                    Task.Run(async () =>
                    {
                        try
                        {
                            // Task.Run is not awaited, so the click handler returns at once while
                            // the upload runs on a worker thread.
                            await SetBitmapAsync(msg, option);
                        }
                        catch (Exception ex1)
                        {
                            // Errors are logged through the dispatcher because this lambda runs
                            // off the UI thread.
                            Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                            {
                                sendToDisplay("Error :" + ex1.Message, "SetBitmap_Click");
                            });
                            return;
                        }
                    });

                }
                else
                {
                    sendToDisplay("option should be 0, 1 or 2", "SetBitmap_Click");
                    return;
                }
            }
            catch (Exception ex)
            {
                sendToDisplay("Error :" + ex.Message, "SetBitmap_Click");
            }
        }

        private async Task SetBitmapAsync(int slot, int option)
        {
            int opStatus = 0;
            // Options 1 and 2 need a file picked with Browse first.
            if (m_BitmapFile == null)
            {
                this.sendToDisplay(string.Format("No bitmap data selected", "sendBitmap"));
                return;
            }
            // Tries the scaled RGB565 conversion first, then raw bytes if decoding failed.
            byte[] bitmap_data = await GetSelectBitmapData();

            if (bitmap_data == null)
            {
                bitmap_data = await GetBitmapBytes(m_BitmapFile);
            }

            if (bitmap_data != null)
            {
                try
                {
                    int retCode = m_IPAD.sendBitmap(slot, option, bitmap_data, out opStatus);
                    this.sendToDisplay(string.Format("retCode:{0}, opStatus={1:X2}", retCode, opStatus), "sendBitmap");
                    // Only a zero return code together with a zero status ends the session
                    // automatically.
                    if (retCode == 0 && opStatus == 0)
                    {
                        // Ending the session reads txtMessageID.Text, so it is queued on the UI
                        // thread rather than called from this worker thread.
                        this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, new Windows.UI.Core.DispatchedHandler(this.callEndSession));
                    }
                }
                catch (Exception ex2)
                {
                    this.sendToDisplay("Exception in sendBitmap : " + ex2.Message, "SetBitmapAsync");
                    return;
                }
            }
            else
                this.sendToDisplay("Error in getting image data!", "SetBitmapAsync");  // should not be here.
        }
        //
        // end session manually
        //
        private void EndSession_Click(object sender, RoutedEventArgs e)
        {
            // Reached from the button, from the progress callback once the value passes 1, and
            // through callEndSession after a successful send. The slot number is read again from
            // txtMessageID.
            int[] opStatuses = new int[1];
            try
            {

                int retCode = m_IPAD.endSession(Convert.ToInt32(txtMessageID.Text));
                // The status is fetched in a separate call made right after endSession.
                opStatuses[0] = m_IPAD.getStatusCode();
                sendToDisplay(string.Format("retCode={0}, opStatus={1:X2}", retCode, opStatuses[0]), "endSession");
            }
            catch (Exception ex)
            {
                sendToDisplay("Error : " + ex.Message, "EndSession_Click");
            }
        }

        //
        //
        //
        private async void Browse_Click(object sender, RoutedEventArgs e)
        {
            var picker = new FileOpenPicker();
            picker.SuggestedStartLocation = PickerLocationId.PicturesLibrary;
            picker.ViewMode = PickerViewMode.Thumbnail;
            picker.FileTypeFilter.Clear();
            // Accepts .bin as well as image types; only the image types can be previewed or
            // converted to RGB565.
            picker.FileTypeFilter.Add(".bin");
            picker.FileTypeFilter.Add(".bmp");
            picker.FileTypeFilter.Add(".png");
            picker.FileTypeFilter.Add(".jpeg");
            picker.FileTypeFilter.Add(".jpg");

            // The stored file is replaced before the preview is tried, so a file that fails to
            // preview is still kept for sending.
            m_BitmapFile = await picker.PickSingleFileAsync();


            try
            {
                if (m_BitmapFile != null)
                {
                    // Set the image source to the selected bitmap
                    var bitmapImage = new BitmapImage();

                    IRandomAccessStream streamWithContentType = await m_BitmapFile.OpenAsync(FileAccessMode.Read);

                    bitmapImage.SetSource(streamWithContentType);

                    // A source with no usable size leaves the preview empty rather than showing a
                    // blank image.
                    if (bitmapImage.PixelHeight > 0 && bitmapImage.PixelWidth > 0)
                    {
                        Preview.Source = bitmapImage;
                    }
                    else
                    {
                        Preview.Source = null;
                    }

                }
                else
                    Preview.Source = null;

            }
            catch
            {
                // An unreadable file clears the preview; m_BitmapFile keeps the chosen file.
                Preview.Source = null;
            }
        }

        //
        // page class interface (from IDemoMTPinPad)
        //
        void viewActivated(CoreApplicationView sender, IActivatedEventArgs args1)
        {
        }
        /// <summary>
        /// Lets SetBitmapAsync queue EndSession_Click as a DispatchedHandler, which takes no
        /// arguments.
        /// </summary>
        void callEndSession()
        {
            EndSession_Click(null, null);
        }


    }
}
