/*
 * Holds the form's shared state. The text-box Validated handlers fill the per-field validity flags
 * and the parsed CA public key values, and the CA public key button handler reads them. Also
 * declared here are the designer controls those handlers show, hide and mark with errors, and the
 * device object and EMV tag input state used by the event code.
 */
using System.Windows.Forms;
using MTPPSCRANET;
using System.Drawing.Imaging;


namespace PCIPED_HASim_Sample
{
    public partial class PCIPED_HASim_Form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each flag is written only by its text box's Validated handler and stays false until that
        /// box has parsed successfully; the set button sends or builds nothing for an operation
        /// until all of that operation's flags are true.
        /// </summary>
        bool RidValid = false, RidIndexValid = false, HashAlgoValid = false, PKAlgoValid = false, KeyModuludLenValid = false, expLenValid = false, ExponentValid = false, CheckSumValid = false, ModulusValid = false;

        /// <summary>
        /// Parsed hex values that the validators store. Read them together with their matching
        /// flag, since a validator can leave an older value in place when the new text is rejected.
        /// </summary>
        byte[] Rid, CheckSum, Exponent, Modulus;
        byte RidIndex, HashAlgo, PKAlgo, KeyModuludLen, expLen;

        #region Designer Variables
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label lblSigReqd;
        private System.Windows.Forms.DataGridView dataGridViewRID;
        private System.Windows.Forms.RichTextBox txtRawCAPKData;
        private System.Windows.Forms.ComboBox cmbCAPKPayLoadType;
        private TextBox txtName;
        private TextBox txtKeyDesc;
        private Label lblKeyDesc;
        private TextBox txtexpLen;
        private Label lblExponentLen;
        private TextBox txtModulus;
        private Label lblModulus;
        private TextBox txtCheckSum;
        private Label lblCheckSum;
        private TextBox txtExponent;
        private Label lblExponent;
        private Label lblKeyModLen;
        private TextBox txtKeyModulusLen;
        private Label lblPKAlgo;
        private TextBox txtPKAlgo;
        private Label lblHashAlgo;
        private TextBox txtHashAlgo;
        private Label lblRid;
        private TextBox txtRidIndex;
        private Label lblRidIndex;
        private TextBox txtRid;
        private ComboBox cmbOptions;
        private TextBox txtEMVTagInput;
        public RichTextBox richtxtCAPublicKey;
        

        #endregion

        #region User Variables
        /// <summary>
        /// When this is null, the CA public key button handler returns without validating or
        /// sending anything.
        /// </summary>
        protected MTPPSCRANET.MTPPSCRA ppscra;

        bool bInputForEMVTagsValid = false;
        byte[] Input;
        int Operation;
        private bool IsEMVSig = false;
        #endregion
    }
}
