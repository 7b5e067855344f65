/*
 * Drives the APDU tab through FormHarness: each test writes a device file from L1Reader, connects,
 * opens the tab, clicks buttons and reads the message boxes and text boxes the form fills. With
 * the plain form the session step fails and the ICC buttons stop at a message. With KeyedForm the
 * session is confirmed, so power-up, an APDU and power-down reach the card that the icc.* lines
 * describe. KeyedForm's data hooks use the session key that its token hook keeps, so they work
 * only after a session was created.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using PCIPED_HASim_Sample;
using Xunit;

namespace PCIPEDHASim.Tests
{
    /// <summary>
    /// The APDU tab (a reader with L1 chip access, CE=1). The form's GetL1TokenAndCMAC supplies no
    /// token, so a session is never confirmed and the ICC commands end in the form's own message;
    /// a form whose hooks hold the device's keys confirms one and runs the card through it.
    /// </summary>
    public class ApduTests
    {
        /// <summary>
        /// The two key lines hold the same bytes as KeyedForm's Amk and Mac; if they differed, the
        /// token and CMACs it computes would not match.
        /// </summary>
        const string L1Reader = "capabilities=MSR=1,CE=1,CLE=0,UDE=2,SC=1\nl1_amk_key=11223344556677888877665544332211\nl1_amk_mac_key=2233445566778899AABBCCDDEEFF0011\n";
        const string NoSession = "Please create Session before using this command";

        [Fact]
        public void CreateSessionEndsInTheFormsMessageAndTheIccCommandsAskForASession()
        {
            using (var app = new FormHarness(FormHarness.Device(L1Reader)))
            {
                app.Open("tabAPDU");
                app.Click("btnCreateL1Session");
                // The base form's hook gives no token, so the session is never confirmed.
                Assert.Equal("Session created failed!", app.Message());

                app.Click("btnPowerUp");
                Assert.Equal(NoSession, app.Message());
                app.Click("btnPowerDown");
                Assert.Equal(NoSession, app.Message());
                app.On(() => app.Get<TextBox>("txtAPDU").Text = "00A404000E315041592E5359532E444446303100");
                app.Click("btnSendGetICCAPDU");
                // This button's message has a capital C, unlike the power buttons', and the
                // response box stays empty.
                Assert.Equal("Please Create Session before using this command", app.Message());
                Assert.Equal("", app.Text("richtxtAPDU"));
            }
        }

        [Fact]
        public void AConfirmedSessionPowersTheCardUpExchangesAnApduAndPowersItDown()
        {
            const string SelectPse = "00A404000E315041592E5359532E444446303100", Answer = "6F0E840E315041592E5359532E44444630319000";
            // icc.atr sets the card's answer to reset and icc.apdu.<command>=<answer> the reply to
            // that command; the factory makes the form a KeyedForm.
            using (var app = new FormHarness(FormHarness.Device(L1Reader + "icc.atr=3B6800000073C84013009000\nicc.apdu." + SelectPse + "=" + Answer + "\n"), () => new KeyedForm()))
            {
                app.Open("tabAPDU");
                app.Click("btnCreateL1Session");
                Assert.Equal("Session created successfully!", app.Message());
                app.Click("btnPowerUp");
                // WaitUntil runs first; Message(1) then closes any box shown within a second, and
                // its text becomes the failure text.
                Assert.True(app.WaitUntil(() => app.Get<TextBox>("txtATRData").Text != ""), app.Message(1));
                Assert.Equal("3B6800000073C84013009000", app.Text("txtATRData"));

                app.On(() => app.Get<TextBox>("txtAPDU").Text = SelectPse);
                app.Click("btnSendGetICCAPDU");
                Assert.True(app.WaitUntil(() => app.Get<RichTextBox>("richtxtAPDU").Text != ""), app.Message(1));
                Assert.Equal(Answer, app.Text("richtxtAPDU"));

                // Power-down brings no ATR, and nothing goes through the decrypt hook.
                app.Click("btnPowerDown");
                Assert.True(app.WaitUntil(() => app.Get<TextBox>("txtATRData").Text == "" && app.Get<Label>("lblICCPState").Text == "Power Down"), app.Message(1));
                Assert.Null(app.Message(1));
            }
        }

        /// <summary>
        /// The form with its L1 hooks holding L1Reader's keys, as a host that has the device's keys
        /// overrides them: the token answers the challenge, and the session's data, both ways, is
        /// [length][00][data], padded, under the session key that the challenge carries, then its
        /// 8-byte CMAC.
        /// </summary>
        class KeyedForm : PCIPED_HASim_Form
        {
            static readonly byte[] Amk = HexToByteArray("11223344556677888877665544332211"), Mac = HexToByteArray("2233445566778899AABBCCDDEEFF0011");
            byte[] sessionKey;

            /// <summary>
            /// Decrypts the 32 bytes after the 2-byte header under the AMK (zero-IV CBC) and keeps
            /// bytes 8 to 31 as the 24-byte session key for the data hooks.
            /// </summary>
            protected override bool GetL1TokenAndCMAC(byte[] Challenge, out byte[] EncRnd, out byte[] EncSrn, out byte[] CMAC)
            {
                // Challenge: [00 2C][serial 4, random 4, session key 24: under the AMK][...]
                byte[] block = Tdes(Amk, Challenge.Skip(2).Take(32).ToArray(), false);
                sessionKey = block.Skip(8).ToArray();
                // The token's clear block is the random, read as a 32-bit number plus 0x55555555
                // and written back in the machine's byte order, then the 4 serial bytes; once
                // encrypted, its halves are EncRnd and EncSrn.
                byte[] token = Tdes(Amk, BitConverter.GetBytes(BitConverter.ToUInt32(block, 4) + 0x55555555u).Concat(block.Take(4)).ToArray(), true);
                EncRnd = token.Take(4).ToArray();
                EncSrn = token.Skip(4).ToArray();
                CMAC = Cmac(Mac, token);
                return true;
            }

            protected override byte[] L1EncryptDataAndCMAC(byte[] data)
            {
                // [length][00][data] zero-padded to whole blocks: 3 bytes give (3+9)/8*8 = 8, 6
                // bytes exactly fill 8, and 7 bytes give 16.
                byte[] framed = new byte[(data.Length + 9) / 8 * 8];
                framed[0] = (byte)data.Length;
                data.CopyTo(framed, 2);
                byte[] cipher = Tdes(sessionKey, framed, true);
                return cipher.Concat(Cmac(sessionKey, cipher)).ToArray();
            }

            protected override byte[] L1DecryptDataAndVerifyCMAC(byte[] data)
            {
                byte[] cipher = data.Take(data.Length - 8).ToArray();
                // This is an xUnit assertion, so a wrong MAC throws inside the form's call.
                Assert.Equal(Cmac(sessionKey, cipher), data.Skip(cipher.Length));
                byte[] clear = Tdes(sessionKey, cipher, false);
                // Byte 0 gives the data length; the data starts at offset 2, and the padding is
                // dropped.
                return clear.Skip(2).Take(clear[0]).ToArray();
            }

            /// <summary>CMAC of whole blocks: the last block XOR K1, then CBC; K1 is E(0) shifted left.</summary>
            static byte[] Cmac(byte[] key, byte[] blocks)
            {
                // Reads E(0) as a big-endian number; the bytes are reversed first because
                // BitConverter reads the low byte first on little-endian hosts.
                ulong l = BitConverter.ToUInt64(Enumerable.Reverse(Tdes(key, new byte[8], true)).ToArray(), 0);
                // K1 is the value shifted left one bit, XORed with 0x1B when the top bit fell out,
                // then turned back into big-endian bytes.
                byte[] k1 = Enumerable.Reverse(BitConverter.GetBytes((l << 1) ^ (l >> 63) * 0x1B)).ToArray();
                // Only the last eight bytes take K1 and no padding is added, so blocks must be a
                // nonempty whole number of 8-byte blocks; the MAC is the last block of a zero-IV
                // CBC encryption.
                byte[] m = blocks.Select((b, i) => i < blocks.Length - 8 ? b : (byte)(b ^ k1[i - blocks.Length + 8])).ToArray();
                return Tdes(key, m, true).Skip(m.Length - 8).ToArray();
            }

            /// <summary>
            /// Uses CBC (TripleDES's default mode) with a zero IV and no padding, so data must be a
            /// multiple of 8 bytes and the key 16 or 24 bytes.
            /// </summary>
            static byte[] Tdes(byte[] key, byte[] data, bool encrypt)
            {
                using (TripleDES des = TripleDES.Create())
                {
                    des.Key = key;
                    des.IV = new byte[8];
                    des.Padding = PaddingMode.None;
                    using (ICryptoTransform t = encrypt ? des.CreateEncryptor() : des.CreateDecryptor())
                        return t.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }

        [Fact]
        public void EndSessionWithoutOneShowsTheDevicesStatus()
        {
            using (var app = new FormHarness(FormHarness.Device(L1Reader)))
            {
                app.Open("tabAPDU");
                app.Click("btnEndL1Sess");
                // With no session open, the device answers Err_NotIdle.
                Assert.Equal("Result Code = 0\n\rStatus Code = (129, 0x81) Err_NotIdle", app.Message());
            }
        }

        [Fact]
        public void ClearEmptiesTheAtrAndTheApduResponse()
        {
            using (var app = new FormHarness(FormHarness.Device(L1Reader)))
            {
                app.Open("tabAPDU");
                app.On(() =>
                {
                    app.Get<TextBox>("txtATRData").Text = "3B68";
                    app.Get<RichTextBox>("richtxtAPDU").Text = "9000";
                });
                app.Click("btnICCDataClear");
                Assert.True(app.WaitUntil(() => app.Get<TextBox>("txtATRData").Text == "" && app.Get<RichTextBox>("richtxtAPDU").Text == ""));
            }
        }
    }
}
