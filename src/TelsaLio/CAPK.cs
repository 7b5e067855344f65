/*
 * Models a group of key records read from XML, each holding RID, key index, modulus, exponent and
 * checksum as hex text, and turns every record into hex data for a device update. CAPKeys is
 * deserialized from a stream or file, and each CAPKItem then has all whitespace removed from its
 * hex fields. A record can be rendered three ways: as concatenated tag records, as key/value pairs
 * for checking, or as one flat block in DynaPro layout. UpdateCAKeys and UpdateCAKeysDynaPro walk
 * the records in array order and use each index as the slot and the parsed PaymentBrandGroupID as
 * the database. For each record they pass the data to a package-building callback, then pass that
 * package to an update callback, stopping at the first failure.
 */
using System;

using System.Collections.Generic; 
using System.Linq;
using System.Linq.Expressions;


using System.Text.RegularExpressions;

using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TelsaLio
{
    public class CAPK
    {
        public class CAPKeys
        {
            [System.Xml.Serialization.XmlAttribute()]
            public string PaymentBrandGroupID;

            [System.Xml.Serialization.XmlAttribute()]
            public string PaymentBrandGroupDescription;
            
            /// <summary>
            /// In XML the records sit as PKey elements inside one PKeys element; if that wrapper is
            /// missing, the array may stay null, which fromReader checks for.
            /// </summary>
            [XmlArray("PKeys")]
            [XmlArrayItem("PKey", typeof(CAPKItem))]
            public CAPKItem[] PKey;           
            

            /// <summary>
            /// Deserializing alone keeps any spaces or line breaks inside the hex text, so each
            /// record is trimmed here. ToTagVerifyList depends on this, because it uses the fields
            /// without stripping them itself.
            /// </summary>
            static public CAPKeys fromReader(StreamReader t)
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(CAPKeys));
                CAPKeys f2 = (CAPKeys)deserializer.Deserialize(t);

                if (f2.PKey != null)
                {
                    foreach (CAPKItem pk in f2.PKey)
                    {
                        pk.Trim();
                    }
                }
                
                return f2;
            }

            static public CAPKeys fromFile(string file)
            {
                return fromReader( new StreamReader(file) );
            }

            /// <summary>
            /// Writes the group back in the same XML shape that fromReader reads, including the
            /// PKeys/PKey nesting.
            /// </summary>
            public void ToXMLFile(string fileName)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CAPKeys));
                StreamWriter sw = new StreamWriter(fileName);
                serializer.Serialize(sw, this);
                sw.Close();
            }


            /// <summary>
            /// Prefixes every key with the 1-based record number so pairs from different records
            /// stay distinct; the second record yields keys such as "2-" followed by the key from
            /// ToKeyValuePair.
            /// </summary>
            public List<KeyValuePair<string, string>> ToTagList()
            {
                var rval = new List<KeyValuePair<string, string>>();

                for (var i = 0; i < PKey.Length; i++)
                {
                    var keypair = PKey[i].ToTagVerifyList().Select(x => new KeyValuePair<string, string>($"{i + 1}-{x.Key}", x.Value));
                    rval = rval.Concat(keypair).ToList();
                }

                return rval;
            }
        }

        public class CAPKItem
        {
            internal void Trim()
            {
                // \s matches spaces, tabs, carriage returns and newlines, so for example "A0 00
                // 00\r\n00 03" becomes "A000000003".
                Regex rgx = new Regex(@"\s");
                RID                             = rgx.Replace(RID                            , "");
                RIDKeyIndex                     = rgx.Replace(RIDKeyIndex                    , "");
                HashAlgorithmIndicator          = rgx.Replace(HashAlgorithmIndicator         , "");
                PublicKeyAlgorithmIndicator     = rgx.Replace(PublicKeyAlgorithmIndicator    , "");
                ModulusLength                   = rgx.Replace(ModulusLength                  , "");
                ExponentLength                  = rgx.Replace(ExponentLength                 , "");
                Exponent                        = rgx.Replace(Exponent                       , "");
                CheckSum                        = rgx.Replace(CheckSum                       , "");
                Modulus                         = rgx.Replace(Modulus                        , "");
            }

            /// <summary>
            /// Builds a hex length field: under 128 it is one byte, e.g. 100 gives "64". At 128 or
            /// more it gets an "8n" prefix, where n is the number of length bytes that follow: 200
            /// gives "81C8", 300 gives "82012C", 70000 gives "830111 70".
            /// </summary>
            internal string MakeTagLength(int len)
            {
                string retval = 
                    len.ToString("X2");

                if (len >= 0xFFFFFF)
                {
                    retval = 
                        "84" + len.ToString("X8");
                }
                else if (len >= 0xFFFF)
                {
                    retval = 
                        "83" + len.ToString("X6");
                }
                else if (len >= 256)
                {
                    retval = 
                        "82" + len.ToString("X4");
                }
                else if (len >= 128)
                {
                    retval = 
                        "81" + len.ToString("X2");
                }

                return retval;
            }

            internal string ToTagList()
            {
                // Whitespace is stripped again here, so the result does not depend on Trim having
                // run; the byte length is the hex digit count halved, e.g. 10 hex digits give
                // length 5.
                var eDFDF79 = new EMVTagXML.TagCfg() { Tag= "DFDF79"
                    , TagValue  = this.RID.Replace(" ", "").Replace(Environment.NewLine, "").Replace("\t", "").Replace("\n", "").Replace("\r", "")
                    , TagLen    = MakeTagLength(this.RID.Replace(" ", "").Replace(Environment.NewLine, "").Replace("\t", "").Replace("\n", "").Replace("\r", "").Length / 2)
                };

                var eDFDF7A = new EMVTagXML.TagCfg() { Tag = "DFDF7A"
                    , TagValue  = this.RIDKeyIndex.Replace(" ", "").Replace(Environment.NewLine, "").Replace("\t", "").Replace("\n", "").Replace("\r", "")
                    , TagLen    = MakeTagLength(this.RIDKeyIndex.Replace(" ", "").Replace(Environment.NewLine, "").Replace("\t", "").Replace("\n", "").Replace("\r", "").Length / 2)
                };

                var eDFDF7B = new EMVTagXML.TagCfg() { Tag = "DFDF7B"
                    , TagValue  = this.Modulus.Replace(" ", "").Replace(Environment.NewLine, "").Replace("\t", "").Replace("\n", "").Replace("\r", "")
                    , TagLen    = MakeTagLength(this.Modulus.Replace(" ", "").Replace(Environment.NewLine, "").Replace("\t", "").Replace("\n", "").Replace("\r", "").Length / 2)
                };

                var eDFDF7C = new EMVTagXML.TagCfg() { Tag = "DFDF7C"
                    , TagValue  = this.Exponent.Replace(" ", "").Replace(Environment.NewLine, "").Replace("\t", "").Replace("\n", "").Replace("\r", "")
                    , TagLen    = MakeTagLength(this.Exponent.Replace(" ", "").Replace(Environment.NewLine, "").Replace("\t", "").Replace("\n", "").Replace("\r", "").Length / 2)
                };

                var eDFDF7D = new EMVTagXML.TagCfg() { Tag = "DFDF7D"
                    , TagValue  = this.CheckSum.Replace(" ", "").Replace(Environment.NewLine, "").Replace("\t", "").Replace("\n", "").Replace("\r", "")
                    , TagLen    = MakeTagLength(this.CheckSum.Replace(" ", "").Replace(Environment.NewLine, "").Replace("\t", "").Replace("\n", "").Replace("\r", "").Length / 2)
                };

                // The five tags are always emitted in the fixed order DFDF79, DFDF7A, DFDF7B,
                // DFDF7C, DFDF7D; HashAlgorithmIndicator, PublicKeyAlgorithmIndicator, the two
                // length fields, Name and Description are not included.
                return eDFDF79.ToString()
                    + eDFDF7A.ToString()
                    + eDFDF7B.ToString()
                    + eDFDF7C.ToString()
                    + eDFDF7D.ToString();
            }

            /// <summary>
            /// Uses the same five tags and lengths as ToTagList but upper-cases the values and
            /// strips no whitespace, so it assumes Trim has already run.
            /// </summary>
            public List<KeyValuePair<string, string>> ToTagVerifyList()
            {
                var eDFDF79 = new EMVTagXML.TagCfg()
                {
                    Tag = "DFDF79",
                    TagLen = MakeTagLength(this.RID.Length / 2),
                    TagValue =this.RID.ToUpper()
                };

                var eDFDF7A = new EMVTagXML.TagCfg()
                {
                    Tag = "DFDF7A",
                    TagLen = MakeTagLength(this.RIDKeyIndex.Length / 2),
                    TagValue = this.RIDKeyIndex.ToUpper()
                };

                var eDFDF7B = new EMVTagXML.TagCfg()
                {
                    Tag = "DFDF7B",
                    TagLen = MakeTagLength(this.Modulus.Length / 2),
                    TagValue = this.Modulus.ToUpper()
                };

                var eDFDF7C = new EMVTagXML.TagCfg()
                {
                    Tag = "DFDF7C",
                    TagLen = MakeTagLength(this.Exponent.Length / 2),
                    TagValue = this.Exponent.ToUpper()
                };

                var eDFDF7D = new EMVTagXML.TagCfg()
                {
                    Tag = "DFDF7D",
                    TagLen = MakeTagLength(this.CheckSum.Length / 2),
                    TagValue = this.CheckSum.ToUpper()
                };

                return new List<KeyValuePair<string, string>>()
                {
                    eDFDF79.ToKeyValuePair(),
                    eDFDF7A.ToKeyValuePair(),
                    eDFDF7B.ToKeyValuePair(),
                    eDFDF7C.ToKeyValuePair(),
                    eDFDF7D.ToKeyValuePair()
                };
            }

            internal string ToDynaProBigBlockData()
            {
                // The order here differs from the tag forms: the checksum comes before the
                // modulus, and the hash and algorithm indicators plus both length fields are
                // included. PadLeft only widens, so values already longer than two digits are left
                // unchanged.
                return this.RID
                        + this.RIDKeyIndex.PadLeft(2, '0')
                        + this.HashAlgorithmIndicator.PadLeft(2, '0')
                        + this.PublicKeyAlgorithmIndicator.PadLeft(2, '0')
                        + this.ModulusLength.PadLeft(2, '0')
                        + this.ExponentLength.PadLeft(2, '0')
                        + (this.Exponent.TrimStart('0') == "3" ? this.Exponent.PadLeft(2, '0') : this.Exponent.PadLeft(6,'0'))
                        + this.CheckSum
                        + this.Modulus;
            }

            /// <summary>
            /// Empty-string defaults stay in place when an element is absent from the XML, so Trim
            /// and the other string calls do not meet null for those fields.
            /// </summary>
            public string   RID                             = "";
            public string   Name                            = "";
            public string   Description                     = "";
            public string   RIDKeyIndex                     = "";
            public string   HashAlgorithmIndicator          = "";
            public string   PublicKeyAlgorithmIndicator     = "";
            public string   ModulusLength                   = "";
            public string   ExponentLength                  = "";
            public string   Exponent                        = "";
            public string   CheckSum                        = "";
            public string   Modulus                         = "";
        }

        #region Private/Internal Methods

        #region Normal
        /// <summary>
        /// Renders the record as tag data, has buildPackage turn it into the final package, and
        /// calls Update with both the tag data and that package; blank data or a failed build
        /// returns false without calling Update.
        /// </summary>
        internal static bool UpdateCAKey(CAPKItem tag, int slot, int database, CallbackOperation<int, int, string, string> buildPackage, CallbackOperation<int, int, string, string, bool> Update)
        {
            var verifyData =  tag.ToTagList(); 
            if (!string.IsNullOrWhiteSpace(verifyData))
            {
                var retval2 = buildPackage.Invoke(slot, database, verifyData);

                // The package is read from buildPackage's stored result after Invoke, so this call
                // must follow the build step.
                var finaldata = buildPackage.GetResult();
                if (retval2)
                {
                    var retval = Update.Invoke(slot, database, verifyData, finaldata);
                    return retval;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as the record overload, but the caller supplies the already formatted data,
        /// which lets the two batch methods choose the format.
        /// </summary>
        internal static bool UpdateCAKey(String tag, int slot, int database, CallbackOperation<int, int, string, string> buildPackage, CallbackOperation<int, int, string, string, bool> Update)
        {
            var verifyData = tag;
                
            if (!string.IsNullOrWhiteSpace(verifyData))
            {
                var retval2 = buildPackage.Invoke(slot, database, verifyData);

                var finaldata = buildPackage.GetResult();
                if (retval2)
                {
                    var retval = Update.Invoke(slot, database, verifyData, finaldata);
                    return retval;
                }
            }
            return false;
        }


        internal static bool UpdateCAKeys(CAPKeys config, CallbackOperation<int, int, string, string> buildPackage, CallbackOperation<int, int, string, string, bool> Update)
        {
            if (config != null)
            {
                int database = 0;
                // A missing or non-numeric group ID leaves database at 0, e.g. "12" gives 12 but
                // "A1" gives 0.
                if (!string.IsNullOrWhiteSpace(config.PaymentBrandGroupID))
                {
                    try
                    {
                        database = int.Parse(config.PaymentBrandGroupID);
                    }
                    catch { }
                }
                if (null != config.PKey)
                {
                    // The slot is the record's zero-based position, so reordering records in the
                    // XML changes which slot each key is written to.
                    for (var x = 0; x < config.PKey.Count(); x++)
                    {
                        var verifyData = config.PKey[x].ToTagList();  
                        // Records that render to blank text are skipped without failing the batch;
                        // a null config or null record array returns true with nothing sent.
                        if (!string.IsNullOrWhiteSpace(verifyData))
                        {
                            // The first record that fails stops the loop, and later records are
                            // not sent.
                            if (!UpdateCAKey(verifyData, x, database, buildPackage, Update))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            
            return true;
        }

        internal static bool UpdateCAKeysDynaPro(CAPKeys config, CallbackOperation<int, int, string, string> buildPackage, CallbackOperation<int, int, string, string, bool> Update)
        {
            if (config != null)
            {
                int database = 0;
                if (!string.IsNullOrWhiteSpace(config.PaymentBrandGroupID))
                {
                    try
                    {
                        database = int.Parse(config.PaymentBrandGroupID);
                    }
                    catch { }
                }
                if (null != config.PKey)
                {
                    // Same slot, database and stop-on-failure rules as UpdateCAKeys, but each
                    // record uses the flat DynaPro block instead of tag records.
                    for (var x = 0; x < config.PKey.Count(); x++)
                    {
                        //  DynaPro needs a different formatted request. 
                        var verifyData = config.PKey[x].ToDynaProBigBlockData();  
                        if (!string.IsNullOrWhiteSpace(verifyData))
                        {
                            if (!UpdateCAKey(verifyData, x, database, buildPackage, Update))
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }



        #endregion

        #endregion
    }
}
