/*
 * Adds to the PCIPED_HASim1 form a no-argument delegate, a default network address read from
 * application settings, and private enums for transaction types, tag kinds and kernel version or
 * checksum identifiers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace UsbApp
{
    public partial class PCIPED_HASim1 : Form
    {
        /// <summary>
        /// Has no parameters and no return value, so any deferred action fits it.
        /// </summary>
        private delegate void DeferCall();
        /// <summary>
        /// Read once from the saved settings when the type is first used; settings changed later
        /// are not picked up by this field.
        /// </summary>
        private static string ETHERNET_DEFAULT = PCIPED_HASim.Properties.Settings.Default.IP_Address;

        /// <summary>
        /// Each Description starts with the value's hex code, e.g. Refund is 0x20 and is shown as
        /// "20 - Refund", so the display text matches the code sent.
        /// </summary>
        internal enum EMVTransactionType : int
        {
            [
            Description("00 - Purchase")]
            Purchase = 0x00,

            [
            Description("01 - Cash Advance")]
            CashAdvance = 0x01,

            [
            Description("02 - Cashback, contact")]
            CashBackContact = 0x02,

            [
            Description("04 - Goods")]
            Goods = 0x04,

            [
            Description("08 - Services")]
            Services = 0x08,

            [
            Description("09 - Cashback, contactless")]
            CashBackContactless = 0x09,

            [
            Description("12 - Cash-Manual")]
            CashManuel = 0x12,

            [
            Description("20 - Refund")]
            Refund = 0x20,

            [
            Description("21 - New")]
            New21 = 0x21,

            [
            Description("50 - Payment")]
            Payment = 0x50,

            [
            Description("88 - Invalid")]
            Invalid = 0x88,
        }

        private enum TagType : int
        {
            ReaderTag = 0,

            ApplicationTag = 1,
        }

        /// <summary>
        /// Values 0x00 to 0x08 identify version queries; 0x10 to 0x14, 0x1F and 0x20 to 0x24
        /// identify the matching checksum or signature queries.
        /// </summary>
        private enum KernelID : int
        {
            L1_Kernel_Version = 0x00,
            L2_Kernel_Lib_Version = 0x01,
            CL1_Kernel_Version = 0x02,
            L2_HAL_Version = 0x03,
            SW_Lib_Version = 0x04,
            CL2_HAL_Version = 0x05,
            CL2_Entry_Point_Version = 0x06,
            CL2_PayPass_Kernel_Vesrion = 0x07,
            CL2_PayWave_Kernel_Version = 0x08,
            L1_Kernel_ChkSum_Sig = 0x10,
            L2_Kernel_Lib_ChkSum_Sig = 0x11,
            L2_Kernel_Cfg_ChkSum_Sig = 0x12,
            L2_HAL_ChkSUm_Sig = 0x13,
            SW_Lib_ChkSum_Sig = 0x14,
            L2_Kernel_ChkSum_Sig = 0x1F,
            CL1_Kernel_ChkSum_Sig = 0x20,
            CL2_HAL_ChkSum_Sig = 0x21,
            CL2_Entry_Point_ChkSum_Sig = 0x22,
            CL2_PayPass_Kernel_ChkSum_Sig = 0x23,
            CL2_PayWave_Kernel_ChkSum_Sig = 0x24,
        }
    }



}
