/*
 * Runs a page for reading and writing EMV tags on a card reader through the MTPPSCRA device
 * object. Send_Click turns the TagType, Slot, TagOperation, dbSelector and Options controls into
 * one requestGetEMVTags or requestSetEMVTags call. UpdateTagFromXML_Click loads an XML tag
 * configuration and writes it one tag at a time through UpdateConfig and UpdateTag. Results come
 * back through the onEMVTagsComplete event, which is hooked on load and unhooked on unload, and
 * are shown as parsed TLV lines in the main page's log.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.Storage.Pickers;
using System.IO;
using MTPPSCRANET;
using ValriNor.WSDesktop.DecryptService;
using System.ServiceModel;
using TelsaLio;

namespace ValriNor.WSDesktop
{
    public sealed partial class EMVTags : Page, IDemoMTPinPad
    {
        /// <summary>
        /// The reader object comes from the constructor or the IPAD setter; every device call below
        /// checks it for null or runs only after it is set.
        /// </summary>
        private MTPPSCRA ipad;

        /// <summary>
        /// AddLog casts this to MainPage, so the page passed to the constructor must be a MainPage
        /// or logging throws.
        /// </summary>
        private Page m_MainPage;
        private string ksn = "";

        public EMVTags(Page main, MTPPSCRA ipad)
        {
            this.InitializeComponent();
            this.m_MainPage = main;
            this.IPAD = ipad;
        }

        public EMVTags()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The KSN is read from the device once and cached; an empty result is not cached, so the
        /// next read asks the device again.
        /// </summary>
        private string KSN 
        { 
            get
            {
                if (string.IsNullOrEmpty(ksn))
                    ksn = ipad.getKSN();
                return ksn;
            } 
        }

        private DecryptClient cryptoService;
        /// <summary>
        /// A failure while constructing the client is swallowed, so this returns null and the next
        /// access tries to construct it again.
        /// </summary>
        private DecryptClient CryptoService
        {
            get
            {
                if (cryptoService == null)
                    try
                    {
                        cryptoService = new DecryptClient();
                    }
                    catch
                    {
                    }

                return cryptoService;
            }
        }
        public MTPPSCRA IPAD
        {
            set
            {
                ipad = value;
            }
        }
        private void AddLog(string log)
        {
            ((MainPage)m_MainPage).sendToDisplay(log + Environment.NewLine);
        }

        /// <summary>
        /// Returns null when source is null or index is at or past its end. A length of -1 means
        /// "to the end": source length 10 and index 2 give 8 elements. A length reaching past the
        /// end makes Array.Copy throw.
        /// </summary>
        private static T[] SubArray<T>(T[] source, int index, int length = -1)
        {
            if (source != null && source.Length > index)
            {
                if (length == -1)
                    length = source.Length - index;
                T[] result = new T[length];
                Array.Copy(source, index, result, 0, length);
                return result;
            }
            return null;
        }

        /// <summary>
        /// Whitespace is removed and an odd-length string gets a leading zero, so "ABC" becomes
        /// "0ABC" and yields 0x0A, 0xBC. A pair that is not hex becomes 0. An empty string yields
        /// null, not an empty array.
        /// </summary>
        private static byte[] HexStringToByteArray(string hex)
        {
            byte[] result = null;
            hex = hex.Replace("\n", "").Replace(" ", "").Replace("\t", "");
            if (hex.Length % 2 == 1)
                hex = "0" + hex;
            if (hex.Length > 0)
                result = new byte[hex.Length / 2];
            for (int i = 0; i < hex.Length; i += 2)
            {
                string digits = hex.Substring(i, 2);
                try
                {
                    result[i / 2] = byte.Parse(digits, System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    result[i / 2] = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// The numeric values are what Send_Click and UpdateTag pass as the operation argument of
        /// the device requests.
        /// </summary>
        enum TagOperationValue
        {
            ReadReaderTag = 0x00,
            ReadAllReaderTag = 0x01,
            ReadApplicationTag = 0x02,
            ReadAllApplicationTag = 0x03,
            WriteReaderTag = 0x04,
            WriteApplicationTag = 0x05,
            FactoryDefault = 0xff,
        }
        /// <summary>
        /// The base value is added to the slot number to form the tag type sent to the device:
        /// Application with slot 3 gives 0x83, and DynamicReaderLimits with slot 2 gives 0xC2.
        /// </summary>
        enum TagTypeValue
        {
            Reader = 0x00,
            Application = 0x80,
            DynamicReaderLimits = 0xC0,
        }
        #region EMVTags
        /// <summary>
        /// The tag types are added as boxed enum values, so Send_Click can unbox the selected item
        /// straight to int.
        /// </summary>
        private void Page_Loaded(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            foreach (var tagtype in Enum.GetValues(typeof(TagTypeValue)))
            {
                this.TagType.Items.Add(tagtype);
            }
            this.TagType.SelectedIndex = 0;
            // Called directly with null arguments so the operation list is filled before the user
            // changes GetOrSet.
            GetOrSet_SelectionChanged(sender, null);

            if (ipad != null)
            {
                ipad.onEMVTagsComplete += new OnEMVTagsCompleteEvent(ipad_onEMVTagsComplete);
            }
        }
        /// <summary>
        /// Index 0 lists the read operations and preselects ReadAllReaderTag. Index 1 lists the
        /// write operations and the factory default, and preselects WriteReaderTag. Any other index
        /// leaves the list as it was.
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
        /// Slot is enabled only for the types whose value is combined with a slot number. For
        /// Reader, Send_Click uses slot 0.
        /// </summary>
        private void TagType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.TagType.SelectedItem.Equals(TagTypeValue.Reader))
            {
                this.Slot.IsEnabled = false;
            }
            else if (this.TagType.SelectedItem.Equals(TagTypeValue.Application))
            {
                this.Slot.IsEnabled = true;
            }
            else if (this.TagType.SelectedItem.Equals(TagTypeValue.DynamicReaderLimits))
            {
                this.Slot.IsEnabled = true;
            }
        }

        private void Page_Unloaded(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            if (ipad != null)
            {
                // A new delegate for the same target and method compares equal to the one added in
                // Page_Loaded, so this removes that handler.
                ipad.onEMVTagsComplete -= new OnEMVTagsCompleteEvent(ipad_onEMVTagsComplete);
            }
        }

        /// <summary>
        /// The event is marshalled onto the UI dispatcher because the handler writes to the log. A
        /// null or truncated Tags array throws inside ExtractTLV and is reported as a failed
        /// extract.
        /// </summary>
        private void ipad_onEMVTagsComplete(byte opStatus, byte[] Tags)
        {
            Dispatcher.RunAsync(
                Windows.UI.Core.CoreDispatcherPriority.Normal,
                async () =>
                {
                    try
                    {
                        var tlvlst = await ExtractTLV(Tags);
                        foreach (TLV tlv in tlvlst)
                        {
                            AddLog(tlv.getFormattedTagString());
                        }
                    }
                    catch (Exception ex)
                    {
                        AddLog("Failed on extract data : " + ex.Message);
                    }
                }
                );
        }

        private async void Send_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            if (ipad != null)
            {
                try
                {
                    int tagType;
                    int slot = 0;
                    int operation, tagLen;
                    byte option;
                    byte dbOption;
                    byte[] tlv;

                    // Unboxing the boxed enum to its underlying int gives the base tag type, to
                    // which the slot is added.
                    tagType = (int)this.TagType.SelectedItem;
                    if (this.Slot.IsEnabled)
                        slot = int.Parse(this.Slot.Text);

                    tagType += slot;
                    dbOption = (byte)this.dbSelector.SelectedIndex;
                    // For read-all and factory-default operations this is null, and the request is
                    // sent with a length of 0.
                    tlv = await VerifyTagValue();
                    tagLen = (tlv == null ? 0 : tlv.Length);

                    operation = (int)this.TagOperation.SelectedItem;
                    option = byte.Parse(this.Options.Text);

                    // GetOrSet chooses the call. Index 0 uses the get request and index 1 the set
                    // request; any other index sends nothing.
                    if (this.GetOrSet.SelectedIndex == 0)
                    {
                        int ret = ipad.requestGetEMVTags(tagType, operation, tlv, tagLen, dbOption, option, null);
                        AddLog("requestGetEMVTags return :" + ret);
                    }
                    else if (this.GetOrSet.SelectedIndex == 1)
                    {
                        int ret = ipad.requestSetEMVTags(tagType, operation, tlv, tagLen, dbOption, option, null);
                        AddLog("requestSetEMVTags return :" + ret);
                    }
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
        #endregion

        /// <summary>
        /// Logs two notes and returns null for any input, so every caller sends a null TLV with
        /// length 0.
        /// </summary>
        private async Task<byte[]> BuildTLVPackage(byte[] tlv)
        {
            AddLog(" Build EMV Tags Message Package Then use AMK MAC Key to apply CBCMAC. ");
            AddLog(" Now we send empty data will cause failure. ");

            // sample build empty case.  
            return null;
        }

        private async Task<List<TLV>> ExtractTLV(byte[] tlv)
        {
            // extract TLV data for the EMV tags, after the first two length bytes.
            AddLog(" ExtractTLV source code demostrate how to extract TLV data for the EMV tags ");
            // BitConverter.ToString throws on a null array; the caller catches this and logs it.
            AddLog(" TLV Block Data : " + BitConverter.ToString(tlv).Replace("-", ""));
            // The first two bytes are a big-endian length of the data that follows them; the
            // padding and the MAC after the data are not part of it. Length bytes 0x00 0x0A give
            // 10 bytes taken from offset 2.
            int dataLen = tlv[0] * 256 + tlv[1];
            // The slice is turned into an unseparated hex string, which TLV.parseTLVData parses
            // into a list.
            return TLV.parseTLVData(BitConverter.ToString(SubArray<byte>(tlv, 2, dataLen)).Replace("-", ""));
        }

        /// <summary>
        /// Only the single-tag operations (ReadReaderTag, ReadApplicationTag, WriteReaderTag,
        /// WriteApplicationTag) build a package from the Tag text box. For every other operation
        /// this returns null.
        /// </summary>
        private async Task<byte[]> VerifyTagValue()
        {
            if (((TagOperationValue)this.TagOperation.SelectedItem).Equals(TagOperationValue.ReadReaderTag) ||
                ((TagOperationValue)this.TagOperation.SelectedItem).Equals(TagOperationValue.ReadApplicationTag))
            {
                byte[] tlv = HexStringToByteArray(Tag.Text.Replace(" ", "").Replace("\n", ""));
                return await BuildTLVPackage(tlv);
            }
            else if (((TagOperationValue)this.TagOperation.SelectedItem).Equals(TagOperationValue.WriteApplicationTag) ||
                ((TagOperationValue)this.TagOperation.SelectedItem).Equals(TagOperationValue.WriteReaderTag))
            {
                byte[] tlv = HexStringToByteArray(Tag.Text.Replace(" ", "").Replace("\n", ""));
                return await BuildTLVPackage(tlv);
            }
            else
                return null;
        }

        /// <summary>
        /// A tag missing its tag, length or value yields an empty string, which the callers in
        /// UpdateConfig skip. Otherwise its string form is used as the hex sent to UpdateTag.
        /// </summary>
        private string CheckTag(TagCfg tag)
        {
            if (string.IsNullOrWhiteSpace(tag.Tag))
                return "";
            if (string.IsNullOrWhiteSpace(tag.TagLen))
                return "";
            if (string.IsNullOrWhiteSpace(tag.TagValue))
                return "";

            return tag.ToString();
        }

        private async Task UpdateTag(string tag, int tagType, int database, string display)
        {
            var tlv = await BuildTLVPackage(HexStringToByteArray(tag));

            TagOperationValue action = TagOperationValue.WriteReaderTag;
            // Tag types with bit 0x80 set are written as application tags. DynamicReaderLimits
            // slot 2 is 0xC2, and 0xC2 & 0x80 is 0x80, so limit slots also use
            // WriteApplicationTag.
            if ((tagType & 0x80) == 0x80)
                action = TagOperationValue.WriteApplicationTag;
            // The database argument carries the payment brand group ID from the configuration, and
            // the option byte is fixed at 0x01.
            int status = ipad.requestSetEMVTags(tagType,
                (int)action,
                tlv,
                (tlv == null ? 0 : tlv.Length),
                (byte)database,
                0x01,
                null);


            // Success needs both the call's return value and the device status code to be 0.
            // Otherwise both are logged as two-digit hex, so a status of 5 prints as 05.
            if ((status == 0) && (ipad.getStatusCode() == 0))
            {
                AddLog(display + " Tag:" + tag + " completed.");
            }
            else
            {
                AddLog(string.Format("{0} Tag:{1} failed with ({2:X2},{3:X2})", display, tag, status, ipad.getStatusCode()));
            }
        }

        /// <summary>
        /// Tags are written in a fixed order: reader tags, dynamic reader limit slots, slot
        /// application tags, then each application environment's slots. Each write completes before
        /// the next begins.
        /// </summary>
        private async Task UpdateConfig(TAGconfig config)
        {
            if (config == null)
                return;
            int PaymentBrandGroupID = 0;
            if (!string.IsNullOrWhiteSpace(config.PaymentBrandGroupID))
            {
                try
                {
                    // A group ID that does not parse as an int leaves the database at 0 rather
                    // than stopping the update.
                    PaymentBrandGroupID = int.Parse(config.PaymentBrandGroupID);
                }
                catch{}
            }

            string tag = "";

            if (config.ReaderTag != null)
            {
                foreach (TagCfg TlvTag in config.ReaderTag)
                {
                    tag = CheckTag(TlvTag);
                    if (string.IsNullOrWhiteSpace(tag))
                        continue;
                    await UpdateTag(tag, (int)TagTypeValue.Reader, PaymentBrandGroupID, "Update reader Tags");
                }
            }
            if (config.DRLSlotApplTag != null)
            {
                foreach (SlotApplTagCfg A in config.DRLSlotApplTag)
                {
                    tag = "";
                    foreach (TagCfg TlvTag in A.ApplTag)
                    {
                        tag = CheckTag(TlvTag);
                        if (string.IsNullOrWhiteSpace(tag))
                            continue;
                        // The slot number is added to 0xC0, so the slot selects which dynamic
                        // reader limit set is written.
                        await UpdateTag(tag, (int)TagTypeValue.DynamicReaderLimits + A.SlotNum, PaymentBrandGroupID, "Update DLR Tags slot " + A.SlotNum);
                    }
                }
            }

            if (config.SlotApplTag != null)
            {
                foreach (SlotApplTagCfg A in config.SlotApplTag)
                {
                    tag = "";
                    foreach (TagCfg TlvTag in A.ApplTag)
                    {
                        tag = CheckTag(TlvTag);
                        if (string.IsNullOrWhiteSpace(tag))
                            continue;
                        // The slot number is added to 0x80, giving application slot 1 the tag type
                        // 0x81.
                        await UpdateTag(tag, (int)TagTypeValue.Application + A.SlotNum, PaymentBrandGroupID, "Update App Tags slot " + A.SlotNum);
                    }
                }
            }
            if (config.ApplicationTagCfgs != null)
            {
                foreach (var env in config.ApplicationTagCfgs)
                {
                    foreach (SlotApplTagCfg A in env.SlotApplTag)
                    {
                        tag = "";
                        foreach (TagCfg TlvTag in A.ApplTag)
                        {
                            tag = CheckTag(TlvTag);
                            if (string.IsNullOrWhiteSpace(tag))
                                continue;
                            // Slots inside application environments are written in the same way as
                            // the top-level slot application tags.
                            await UpdateTag(tag, (int)TagTypeValue.Application + A.SlotNum, PaymentBrandGroupID, "Update App Tags slot " + A.SlotNum);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Because this handler is async void, any exception it lets escape would not reach a
        /// caller. The outer catch logs picker and file errors, and the inner catch logs parse and
        /// update errors separately.
        /// </summary>
        private async void UpdateTagFromXML_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            try
            {
                var openPicker = new FileOpenPicker();
                openPicker.SuggestedStartLocation = PickerLocationId.ComputerFolder;
                openPicker.ViewMode = PickerViewMode.List;
                openPicker.FileTypeFilter.Clear();
                openPicker.FileTypeFilter.Add(".xml");
                Windows.Storage.StorageFile file = await openPicker.PickSingleFileAsync();
                // A null file means the picker was cancelled, so nothing is read or logged.
                if (file != null)
                {
                    using (var stream = await file.OpenStreamForReadAsync())
                    using (var r = new StreamReader(stream))
                    {
                        try
                        {
                            TAGconfig cfg = TAGconfig.FromReader(r);
                            // A null configuration ends the handler after logging, so no tags are
                            // written.
                            if (cfg == null)
                            {
                                AddLog("Invalid EMV Tag Configuration file!");
                                return;
                            }

                            await UpdateConfig(cfg);
                            AddLog("Update completed!");
                        }
                        catch (Exception ex)
                        {
                            AddLog("Exception in update configs : " + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddLog("Exception in UpdateTagFromXML : " + ex.Message);
            }
        }
    }
}
