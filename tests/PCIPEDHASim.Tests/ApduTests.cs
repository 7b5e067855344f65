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
    /// a form whose hooks hold the device's keys confirms one.
    /// </summary>
    public class ApduTests
    {
        const string L1Reader = "capabilities=MSR=1,CE=1,CLE=0,UDE=2,SC=1\nl1_amk_key=11223344556677888877665544332211\nl1_amk_mac_key=2233445566778899AABBCCDDEEFF0011\n";
        const string NoSession = "Please create Session before using this command";

        [Fact]
        public void CreateSessionEndsInTheFormsMessageAndTheIccCommandsAskForASession()
        {
            using (var app = new FormHarness(FormHarness.Device(L1Reader)))
            {
                app.Open("tabAPDU");
                app.Click("btnCreateL1Session");
                Assert.Equal("Session created failed!", app.Message());

                app.Click("btnPowerUp");
                Assert.Equal(NoSession, app.Message());
                app.Click("btnPowerDown");
                Assert.Equal(NoSession, app.Message());
                app.On(() => app.Get<TextBox>("txtAPDU").Text = "00A404000E315041592E5359532E444446303100");
                app.Click("btnSendGetICCAPDU");
                Assert.Equal("Please Create Session before using this command", app.Message());
                Assert.Equal("", app.Text("richtxtAPDU"));
            }
        }

        [Fact]
        public void AConfirmedSessionPowersTheCardUpAndShowsItsAtr()
        {
            using (var app = new FormHarness(FormHarness.Device(L1Reader + "icc.atr=3B6800000073C84013009000\n"), () => new KeyedForm()))
            {
                app.Open("tabAPDU");
                app.Click("btnCreateL1Session");
                Assert.Equal("Session created successfully!", app.Message());
                app.Click("btnPowerUp");
                Assert.True(app.WaitUntil(() => app.Get<TextBox>("txtATRData").Text != ""), app.Message(1));
                Assert.Equal("3B6800000073C84013009000", app.Text("txtATRData"));
            }
        }

        /// <summary>
        /// The form with its L1 hooks holding L1Reader's keys, as a host that has the device's keys
        /// overrides them: the token answers the challenge, and the ATR is decrypted under the
        /// session key that the challenge carries: [length][00][ATR], padded, then its 8-byte MAC.
        /// </summary>
        class KeyedForm : PCIPED_HASim_Form
        {
            static readonly byte[] Amk = HexToByteArray("11223344556677888877665544332211"), Mac = HexToByteArray("2233445566778899AABBCCDDEEFF0011");
            byte[] sessionKey;

            protected override bool GetL1TokenAndCMAC(byte[] Challenge, out byte[] EncRnd, out byte[] EncSrn, out byte[] CMAC)
            {
                // Challenge: [00 2C][serial 4, random 4, session key 24: under the AMK][...]
                byte[] block = Tdes(Amk, Challenge.Skip(2).Take(32).ToArray(), false);
                sessionKey = block.Skip(8).ToArray();
                byte[] token = Tdes(Amk, BitConverter.GetBytes(BitConverter.ToUInt32(block, 4) + 0x55555555u).Concat(block.Take(4)).ToArray(), true);
                EncRnd = token.Take(4).ToArray();
                EncSrn = token.Skip(4).ToArray();
                // CMAC of one whole block: the block XOR K1, encrypted; K1 is E(0) shifted left.
                ulong l = BitConverter.ToUInt64(Enumerable.Reverse(Tdes(Mac, new byte[8], true)).ToArray(), 0);
                byte[] k1 = Enumerable.Reverse(BitConverter.GetBytes((l << 1) ^ (l >> 63) * 0x1B)).ToArray();
                CMAC = Tdes(Mac, token.Select((b, i) => (byte)(b ^ k1[i])).ToArray(), true);
                return true;
            }

            protected override byte[] L1DecryptDataAndVerifyCMAC(byte[] data)
            {
                byte[] clear = Tdes(sessionKey, data.Take(data.Length - 8).ToArray(), false);
                return clear.Skip(2).Take(clear[0]).ToArray();
            }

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
