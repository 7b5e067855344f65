/*
 * Reads EMV key records from XML files into hex-string properties and byte lengths. The
 * constructor that takes a file name fills the properties from one key stored as child elements of
 * the root. GetCAPK treats each child of the root as a separate key and returns every one it can
 * read as a string array. Both load the file through GetXMLFileContent and size the exponent and
 * modulus with CalculateDataLength. isValid and ErrorMsg describe the most recent load, so read
 * them right after the call whose outcome matters.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;

namespace PCIPED_HASim
{
    class EMVConfigFileParser
    {
        private string _rid;
        private string _ridKeyIndex;
        private string _hashAlgorithmIndicator;
        private string _publicKeyAlgorithmIndicator;
        private string _exponent;
        /// <summary>
        /// Byte count of Exponent, set only by the file-name constructor through
        /// CalculateDataLength; _keyModulusLength below does the same for Modulus.
        /// </summary>
        private int _exponentLength;
        private string _checkSum;
        private string _modulus;
        private int _keyModulusLength;
        private bool _isValid = false;
        private string _errorMsg = string.Empty;

        public string RID
        {
            set { _rid = value; }
            get { return _rid; }
        }

        public string RIDKeyIndex
        {
            set { _ridKeyIndex = value; }
            get { return _ridKeyIndex; }
        }

        public string HashAlgorithmIndicator
        {
            set { _hashAlgorithmIndicator = value; }
            get { return _hashAlgorithmIndicator; }
        }

        public string PublicKeyAlgorithmIndicator
        {
            set { _publicKeyAlgorithmIndicator = value; }
            get { return _publicKeyAlgorithmIndicator; }
        }

        public string Exponent
        {
            set { _exponent = value; }
            get { return _exponent; }
        }

        public int ExponentLength
        {
            set { _exponentLength = value; }
            get { return _exponentLength; }
        }

        public string CheckSum 
        {
            set { _checkSum = value; }
            get { return _checkSum; }
        }

        public string Modulus
        {
            set { _modulus = value; }
            get { return _modulus; }
        }

        public int KeyModulusLength
        {
            set { _keyModulusLength = value; }
            get { return _keyModulusLength; }
        }

        /// <summary>
        /// True only after a load that read every required element of at least one key.
        /// </summary>
        public bool isValid
        {
            get { return _isValid; }
        }

        public string ErrorMsg
        {
            get { return _errorMsg; }
        }

        /// <summary>
        /// Leaves every property unset and isValid false; GetCAPK still works on an instance made
        /// this way.
        /// </summary>
        public EMVConfigFileParser()
        {

        }

        /// <summary>
        /// Loads one key from the document's root element; isValid stays false on a
        /// missing file, a load error or a missing element. ErrorMsg stays empty when the document
        /// has no child nodes.
        /// </summary>
        public EMVConfigFileParser(string filename)
        {
            XmlDocument doc = new XmlDocument();

            _isValid = false;

            if (File.Exists(filename))
            {
                if (this.GetXMLFileContent(filename, ref doc) == 0)
                {
                    if (doc.HasChildNodes)
                    {
                        try
                        {
                            // The root element, with or without an XML declaration before it.
                            RID = doc.DocumentElement["RID"].InnerText;
                            RIDKeyIndex = doc.DocumentElement["RIDKeyIndex"].InnerText;
                            HashAlgorithmIndicator = doc.DocumentElement["HashAlgorithmIndicator"].InnerText;
                            PublicKeyAlgorithmIndicator = doc.DocumentElement["PublicKeyAlgorithmIndicator"].InnerText;
                            Exponent = doc.DocumentElement["Exponent"].InnerText;
                            Modulus = doc.DocumentElement["Modulus"].InnerText;
                            // CheckSum is not read here, so it stays null when this constructor is
                            // used.
                            ExponentLength = CalculateDataLength(Exponent);
                            KeyModulusLength = CalculateDataLength(Modulus);

                            _isValid = true;
                        }
                        catch (Exception e)
                        {
                            // A missing element makes the indexer return null, so InnerText throws
                            // and lands here. Properties assigned before the failure keep their
                            // values while isValid stays false.
                            _errorMsg = e.Message;
                        }
                    }
                }
            }
            else
                _errorMsg = "File does not exist!";

            doc = null;
        }

        public List<string[]> GetCAPK(string filename)
        {
            string[] capk = null;
            XmlDocument doc = new XmlDocument();
            List<string[]> capkList = new List<string[]>();

            // Reset so that isValid reports only on this call.
            _isValid = false;

            if (File.Exists(filename))
            {
                if (this.GetXMLFileContent(filename, ref doc) == 0)
                {
                    // Each child node of the root is one record. A child lacking any required
                    // element throws and is skipped, as is a comment node, while the remaining
                    // children are still read.
                    foreach (XmlNode node in doc.DocumentElement)
                    {
                        // Array layout: 0 RID, 1 key index, 2 hash indicator, 3 public key
                        // indicator, 4 modulus length, 5 exponent length, 6 exponent, 7 checksum,
                        // 8 modulus.
                        capk = new string[9];

                        try
                        {
                            capk[0] = node["RID"].InnerText;
                            capk[1] = node["RIDKeyIndex"].InnerText;
                            capk[2] = node["HashAlgorithmIndicator"].InnerText;
                            capk[3] = node["PublicKeyAlgorithmIndicator"].InnerText;
                            capk[6] = node["Exponent"].InnerText;
                            capk[7] = node["CheckSum"].InnerText;
                            capk[8] = node["Modulus"].InnerText;
                            // Lengths are stored as uppercase hex with at least two digits.
                            // Exponent "010001" gives 3, stored as "03", and a 248-character
                            // modulus gives 124, stored as "7C". Above 255 the text grows to three
                            // digits.
                            capk[5] = CalculateDataLength(node["Exponent"].InnerText).ToString("X2");
                            capk[4] = CalculateDataLength(node["Modulus"].InnerText).ToString("X2");
                            capkList.Add(capk);

                            // Once any record succeeds this stays true, even if later records
                            // fail, and ErrorMsg then holds the last failure.
                            _isValid = true;
                        }
                        catch (Exception e)
                        {
                            _errorMsg = e.Message;
                        }
                    }
                }
            }
            else
            {
                _isValid = false;
                _errorMsg = "File does not exists!";
            }

            doc = null;
            capk = null;

            return capkList;
        }

        /// <summary>
        /// Returns 0 when the document loaded and 1 otherwise. On failure it clears isValid and
        /// records the exception text in ErrorMsg.
        /// </summary>
        private int GetXMLFileContent(string filename, ref XmlDocument doc)
        {
            int retVal = 0;

            try
            {
                // A null resolver stops the load from fetching external DTDs or entities that the
                // file references.
                doc.XmlResolver = null;
                doc.Load(filename);
            }
            catch (Exception e)
            {
                _isValid = false;
                _errorMsg = e.Message;
                retVal = 1;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the byte count of a hex string, rounding odd lengths up: "10001" is padded to
        /// "010001" and yields 3. Characters are not checked for being hex, and a null argument
        /// throws.
        /// </summary>
        public int CalculateDataLength(string hexString)
        {
            if ((hexString.Length % 2) == 1)
                hexString = "0" + hexString;

            return (hexString.Length / 2);
        }
    }
}
