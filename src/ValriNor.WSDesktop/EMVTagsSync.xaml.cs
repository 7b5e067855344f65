/*
 * Provides a UWP page for reading and writing EMV tags on a reader held as an MTPPSCRA object,
 * either one request at a time from form controls or in bulk from an XML configuration file.
 * Page_Loaded fills the tag type list and calls GetOrSet_SelectionChanged to fill the operation
 * list that Send_Click later reads. Send_Click combines tag type, slot, database, options and tag
 * data into one synchronous get or set request and logs the result and any returned TLV tags. For
 * files, UpdateTagFromXML_Click parses a TAGconfig, UpdateConfig walks its tag groups, and
 * UpdateTag sends each usable tag. The device must be set through the constructor or the IPAD
 * setter before requests are sent, and all output goes through the MainPage given to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using MTPPSCRANET;
using Windows.UI.Xaml.Controls.Primitives;
using TelsaLio;
using System.Xml.Serialization;
using Windows.Storage.Pickers;
using Windows.Storage;
using ValriNor.WSDesktop.DecryptService;

namespace ValriNor.WSDesktop
{
    public sealed partial class EMVTagsSync : Page, IDemoMTPinPad
    {
        /// <summary>
        /// Device handle used by every request; Send_Click checks it for null, but UpdateTag calls
        /// it directly.
        /// </summary>
        MTPPSCRA ipad;
        Page m_MainPage;

        string ksn = "";
        /// <summary>
        /// Caches the first non-empty KSN from the device; an empty result is not cached, so the
        /// device is asked again on the next read.
        /// </summary>
        private string KSN
        {
            get
            {
                if(string.IsNullOrEmpty(ksn))
                {
                    ksn = ipad.getKSN();
                }
                return ksn;
            }
        }

        DecryptClient cryptoService;
        /// <summary>
        /// Creates the DecryptClient on first use; a failed construction is swallowed, so this
        /// returns null and retries on the next read.
        /// </summary>
        private DecryptClient CryptoService
        {
            get
            {
                if(cryptoService == null)
                {
                    try
                    {
                        cryptoService = new DecryptClient();
                    }
                    catch { }
                }
                return cryptoService;
            }
        }

        // Add LOG
        void AddLog(string log)
        {
            ((MainPage)m_MainPage).sendToDisplay(log + Environment.NewLine);
        }

        #region USEFUL ROUTINE
        /// <summary>
        /// Returns null when Source is null or index is past its end; length -1 means "to the end",
        /// e.g. a 10-element array with index 2 gives 8 elements. Array.Copy throws when index plus
        /// length runs past the end.
        /// </summary>
        static T[] SubArray<T>(T[] Source, int index, int length = -1)
        {
            if (Source != null && Source.Length > index)
            {
                if (length == -1) length = Source.Length - index;
                T[] b = new T[length];
                Array.Copy(Source, index, b, 0, length);
                return b;
            }

            return null;
        }
        /// <summary>
        /// Strips newlines, spaces and tabs and pads odd lengths with a leading zero, e.g. "ABC"
        /// becomes "0ABC" and gives 0x0A,0xBC. A pair that is not hex becomes 0, and empty input
        /// returns null.
        /// </summary>
        static byte[] HexStringToByteArray(string hex)
        {
            byte[] arr = null;

            hex = hex.Replace("\n", "").Replace(" ", "").Replace("\t","");
            if(hex.Length % 2 == 1)
            {
                hex = "0" + hex;
            }

            if (hex.Length > 0) arr = new byte[hex.Length / 2];

            for (int i = 0; i < hex.Length; i += 2)
            {
                string ss = hex.Substring(i, 2);
                try
                {
                    arr[i / 2] = Byte.Parse(ss, System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    arr[i / 2] = 0;
                }
            }

            return arr;
        #endregion

        }

        /// <summary>
        /// Write-only; the constructor uses it to store the device.
        /// </summary>
        public MTPPSCRA IPAD
        {
            set { ipad = value; }
        }

        /// <summary>
        /// main is cast to MainPage inside AddLog, so another Page type makes every log call throw.
        /// </summary>
        public EMVTagsSync(Page main, MTPPSCRA ipad)
        {
            this.InitializeComponent();

            m_MainPage = main;

            this.IPAD = ipad;

        }

        public EMVTagsSync()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Index 0 means get and index 1 means set, matching the cases in Send_Click. Get selects
        /// ReadAllReaderTag by default and set selects WriteReaderTag. Exceptions are swallowed,
        /// and Page_Loaded calls this with null arguments.
        /// </summary>
        private void GetOrSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (GetOrSet != null && GetOrSet.SelectedIndex == 0)
                {
                    this.TagOperation.Items.Clear();
                    this.TagOperation.Items.Add(TagOperationValue.ReadReaderTag);
                    this.TagOperation.Items.Add(TagOperationValue.ReadAllReaderTag);
                    this.TagOperation.Items.Add(TagOperationValue.ReadApplicationTag);
                    this.TagOperation.Items.Add(TagOperationValue.ReadAllApplicationTag);
                    this.TagOperation.SelectedIndex = 1;
                }
                else if (GetOrSet != null && GetOrSet.SelectedIndex == 1)
                {
                    this.TagOperation.Items.Clear();
                    this.TagOperation.Items.Add(TagOperationValue.WriteReaderTag);
                    this.TagOperation.Items.Add(TagOperationValue.WriteApplicationTag);
                    this.TagOperation.Items.Add(TagOperationValue.FactoryDefault);
                    this.TagOperation.SelectedIndex = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Slot is enabled only for the types that Send_Click adds a slot number to; for Reader the
        /// slot is ignored.
        /// </summary>
        private void TagType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.TagType.SelectedItem.Equals(TagTypeValue.Reader))
            {
                this.Slot.IsEnabled = false;
            }
            else if(this.TagType.SelectedItem.Equals(TagTypeValue.Application))
            {
                this.Slot.IsEnabled = true;
            }
            else if (this.TagType.SelectedItem.Equals(TagTypeValue.DynamicReaderLimits))
            {
                this.Slot.IsEnabled = true;
            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Adds the enum values in order Reader, Application, DynamicReaderLimits; selecting
            // index 0 makes Reader the starting type.
            foreach (TagTypeValue value in Enum.GetValues(typeof(TagTypeValue)))
            {
                this.TagType.Items.Add(value);
            }
            this.TagType.SelectedIndex = 0;

            // Called by hand so that TagOperation is filled before the user touches GetOrSet.
            GetOrSet_SelectionChanged(sender,null);
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Base values that a slot number is added to; for example Application with slot 3 gives
        /// 131 and DynamicReaderLimits with slot 2 gives 194. Both non-reader bases have the 0x80
        /// bit, which UpdateTag tests.
        /// </summary>
        private enum TagTypeValue
        {
            Reader = 0,
            Application = 128,
            DynamicReaderLimits = 192,
        }

        /// <summary>
        /// Cast to int and passed to the device as the operation code.
        /// </summary>
        private enum TagOperationValue
        {
            ReadReaderTag = 0,
            ReadAllReaderTag = 1,
            ReadApplicationTag = 2,
            ReadAllApplicationTag = 3,

            WriteReaderTag = 4,
            WriteApplicationTag = 5,

            FactoryDefault = 255,
        }

        private async void Send_Click(object sender, RoutedEventArgs e)
        {
            EMV_DATA reply;
            if (ipad != null)
            {
                try
                { 
                    // int.Parse throws on empty or non-numeric slot text, and the outer catch
                    // reports it as an input error.
                    int tagType = (int)this.TagType.SelectedItem + ((this.Slot.IsEnabled) ? int.Parse(this.Slot.Text, System.Globalization.NumberStyles.Integer) : 0);
                    // The database is the selector's index, so item order in that control decides
                    // the database number.
                    byte database = (byte)(this.dbSelector.SelectedIndex);

                    // Null for operations that take no tag data, which gives a data length of 0.
                    byte[] ldata = await VerifyTagValue();
                    int ldataLength = (ldata == null) ? 0 : ldata.Length;

                    int oper = ((int)this.TagOperation.SelectedItem);
                    // byte.Parse throws for text that is not a number from 0 to 255, which the
                    // outer catch logs.
                    byte options = byte.Parse(this.Options.Text);

                    switch (GetOrSet.SelectedIndex)
                    {
                        case 1:                       
                            reply = new EMV_DATA();
                            int opStatus = 0;

                            // Blocks until the device answers; reply and opStatus come back by
                            // ref, but only the return value is logged.
                            int rv = ipad.requestSetEMVTagsSync( tagType, oper, ldata, ldataLength, database, options, null, ref reply, ref opStatus);

                            AddLog("requestSetEMVTags return :" + rv);
                            break;

                        case 0:
                            reply = new EMV_DATA();
                            opStatus = 0;
                        
                            rv = ipad.requestGetEMVTagsSync(tagType, oper, ldata, ldataLength, database, options, null, ref reply, ref opStatus);

                            AddLog("requestGetEMVTags return :" + rv + " opStatus :" + opStatus);
                    
                            // Parses only when the reply reports status 0 and carries data;
                            // otherwise only the return values are logged.
                            if (reply.OpStatus == 0 && reply.Length > 0)
                            {
                                try
                                {
                                    // A parse failure is logged here and does not reach the outer
                                    // catch.
                                    List<TLV> tvList = await ExtractTLV(reply.getData());

                                    foreach (TLV tlvObj in tvList)
                                    {
                                        AddLog(tlvObj.getFormattedTagString());
                                    }
                                }
                                catch(Exception ex2)
                                {
                                    AddLog("Failed on extract data : " + ex2.Message);
                                }
                            }
                            break;

                    }
                    ldata = null;
                }
                catch (Exception ex)
                {
                    AddLog("Exception - please check the input : " + ex.Message);
                }
            }
            else
            {
                AddLog("Please Connect DynaPro!");
            }
        }


        // Build Message Package
        async Task<byte[]> BuildTLVPackage(byte[] tlv)
        {
            AddLog(" Build EMV Tags Message Package Then use AMK MAC Key to apply CBCMAC. ");
            AddLog(" Now we send empty data will cause failure. ");
            return null;
        }

        async Task<List<TLV>> ExtractTLV(byte[] tlv)
        {
            AddLog(" ExtractTLV source code demostrate how to extract TLV data for the EMV tags ");

            // Logs the raw block as continuous hex before parsing.
            AddLog(" TLV Block Data : " + BitConverter.ToString(tlv).Replace("-", ""));

            // Bytes 0 and 1 hold a big-endian body length; the padding and MAC after the body
            // are not part of it. For example, 0x00,0x0C is 12.
            int n = tlv[0] * 256 + tlv[1];

            // Takes n bytes starting after the two length bytes; with n = 12 that is bytes 2 to
            // 13. If n is larger than the bytes present, SubArray throws and the caller logs the
            // failure.
            return TLV.parseTLVData( BitConverter.ToString(SubArray<byte>(tlv, 2, n)).Replace("-", "") );

        }

        async Task<byte[]> VerifyTagValue()
        {
            byte[] data = null;

            // Only the single-tag read and write operations use the Tag text; ReadAll operations
            // and FactoryDefault return null.
            if(((TagOperationValue)TagOperation.SelectedItem).Equals(TagOperationValue.ReadReaderTag)
                || ((TagOperationValue)TagOperation.SelectedItem).Equals(TagOperationValue.ReadApplicationTag))
            { 
                byte[] temp = HexStringToByteArray(this.Tag.Text.Replace(" ","").Replace("\n",""));
                data = await BuildTLVPackage(temp);
            }
            else if (((TagOperationValue)TagOperation.SelectedItem).Equals(TagOperationValue.WriteApplicationTag)
            || ((TagOperationValue)TagOperation.SelectedItem).Equals(TagOperationValue.WriteReaderTag))
            {
                byte[] temp = HexStringToByteArray(this.Tag.Text.Replace(" ", "").Replace("\n", ""));
                data = await BuildTLVPackage(temp);
            }
            
            return (data);
        }

        /// <summary>
        /// Returns an empty string when Tag, TagLen or TagValue is blank, so UpdateConfig skips
        /// that entry; otherwise returns TagCfg's string form, which UpdateTag parses as hex.
        /// </summary>
        string CheckTag(TagCfg tag)
        {
            if( string.IsNullOrWhiteSpace(tag.Tag) )
            {
                return "";
            }
            if (string.IsNullOrWhiteSpace(tag.TagLen))
            {
                return "";
            }
            if (string.IsNullOrWhiteSpace(tag.TagValue))
            {
                return "";
            }
            return (tag.ToString());
        }

        async Task UpdateTag(string tag, int tagType, int database, string display)
        {
            byte[] data = await BuildTLVPackage(HexStringToByteArray(tag));
            int tmp = 0;
            // The 0x80 bit separates reader tags from slot tags, e.g. 131 & 0x80 is 0x80 and gives
            // WriteApplicationTag, while 0 gives WriteReaderTag. DynamicReaderLimits values (192
            // plus slot) also set this bit.
            TagOperationValue oper = (((tagType & 0x80) == 0x80) ? TagOperationValue.WriteApplicationTag : TagOperationValue.WriteReaderTag);

            // Options are fixed at 0x01 here, unlike Send_Click, which reads them from the form.
            int returnValue = ipad.requestSetEMVTags(tagType, (int)oper, data, (data == null) ? 0 : data.Length, (byte)database, 0x01, null);

            if (returnValue == 0 && tmp == 0)
            {
                AddLog(display + " Tag:" + tag + " completed.");
            }
            else
            {
                // X2 shows the codes as hex with at least two digits, e.g. 5 appears as 05.
                AddLog(string.Format("{0} Tag:{1} failed with ({2:X2},{3:X2})", display, tag, returnValue, tmp));
            }
        }

        async Task UpdateConfig(TAGconfig config)
        {
            if(config != null)
            {
                // Stays 0 when PaymentBrandGroupID is blank or not an integer.
                int database = 0;
                if(!string.IsNullOrWhiteSpace(config.PaymentBrandGroupID))
                {
                    try
                    {
                        database = int.Parse(config.PaymentBrandGroupID);
                    }
                    catch { }
                }
                // Groups are sent in a fixed order (reader tags, DRL slots, application slots,
                // then per-application slots), and each tag is awaited before the next, so the
                // device gets one request at a time.
                string check = "";
                if (config.ReaderTag != null)
                {
                        foreach (TagCfg datum in config.ReaderTag)
                        {
                            check = CheckTag(datum);
                            if (!string.IsNullOrWhiteSpace(check))
                            {
                                await UpdateTag(check, (int)TagTypeValue.Reader, database, "Update reader Tags");
                            }
                        }
                }
                if (config.DRLSlotApplTag != null)
                {
                    foreach (var slot in config.DRLSlotApplTag)
                    {
                          foreach(TagCfg datum in slot.ApplTag)
                          {
                              check = CheckTag(datum);
                              if (!string.IsNullOrWhiteSpace(check))
                              {
                                  // DRL tags use base 192 plus the slot number, e.g. slot 1 gives
                                  // 193.
                                  await UpdateTag(check, slot.SlotNum + (int)TagTypeValue.DynamicReaderLimits, database, "Update DLR Tags slot " + slot.SlotNum);
                              }
                          }
                    }
                }
                if (config.SlotApplTag != null)
                {
                    foreach (var slot in config.SlotApplTag)
                    {
                        foreach (TagCfg datum in slot.ApplTag)
                        {
                            check = CheckTag(datum);
                            if (!string.IsNullOrWhiteSpace(check))
                            {
                                await UpdateTag(check, slot.SlotNum + (int)TagTypeValue.Application, database, "Update App Tags slot " + slot.SlotNum);
                            }
                        }
                    }
                }
                if (config.ApplicationTagCfgs != null)
                {
                    // Each per-application entry is sent with the same Application tag type as
                    // top-level slots; no application identity is passed to UpdateTag.
                    foreach (var applID in config.ApplicationTagCfgs)
                    {
                        foreach (var slot in applID.SlotApplTag)
                        {
                            foreach (TagCfg datum in slot.ApplTag)
                            {
                                check = CheckTag(datum);
                                if (!string.IsNullOrWhiteSpace(check))
                                {
                                    await UpdateTag(check, slot.SlotNum + (int)TagTypeValue.Application, database, "Update App Tags slot " + slot.SlotNum);
                                }
                            }
                        }
                    }
                }
            }
        }

        private async void UpdateTagFromXML_Click(object sender, RoutedEventArgs e)
        {
            // Stays null when the picker is cancelled, and then nothing happens.
            Stream f = null;

            var picker = new FileOpenPicker();
            picker.SuggestedStartLocation = PickerLocationId.ComputerFolder;
            picker.ViewMode = PickerViewMode.List;
            picker.FileTypeFilter.Clear();
            picker.FileTypeFilter.Add(".xml");
            StorageFile file = await picker.PickSingleFileAsync();//file picker dialog

            if(file != null)
            {
                f = await file.OpenStreamForReadAsync();
            }

            if (f != null)
            { 
                // Disposing the reader also closes the file stream, including on the early return
                // below.
                using (StreamReader sr = new StreamReader(f))
                {
                    try
                    { 
                        // Update Config
                        TAGconfig config = TAGconfig.FromReader(sr);

                        // FromReader returning null marks a file it could not read as a
                        // configuration, and no tags are sent.
                        if(config == null)
                        {
                            AddLog("Invalid EMV Tag Configuration file!");
                            return;
                        }
                        await UpdateConfig(config);
                        AddLog("Update completed!");
                    }
                    catch(Exception ex)
                    {
                        // Catches parse and device errors; tags sent before the failure stay
                        // written.
                        AddLog("Exception in update configs : "+ ex.Message);
                    }
                }
            }
        }
    }
}
