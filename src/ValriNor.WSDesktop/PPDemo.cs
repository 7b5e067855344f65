/*
 * Holds one MTPPSCRA device object and a table of demo pages, keyed by command name, each built
 * with the main page and that same device object. Select looks a page up by key, treats it as
 * IDemoMTPinPad, hands it the current device object and returns it for display. Listing, closing
 * and cancelling go straight to the device object and report through the main page. Because IPAD
 * has a setter, Select re-pushes it so the chosen page uses the object current at selection time.
 */
using MTPPSCRANET;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace ValriNor.WSDesktop {
    public class PPDemo {
        /// <summary>
        /// Set by Select to the last page chosen; stays null until Select is first called.
        /// </summary>
        private IDemoMTPinPad currentPage;
        /// <summary>
        /// Filled once in the constructor; the null check there always passes because the field
        /// starts null.
        /// </summary>
        private Dictionary<String, Page> dynamicPages = null;
        private MainPage m_Page = null;
        /// <summary>
        /// Created by the field initializer, so it already exists when the constructor body prints
        /// its SDK version.
        /// </summary>
        protected MTPPSCRA  m_IPAD = new MTPPSCRA();
        public PPDemo( MainPage page)
        {
            m_Page = page;
            m_Page.sendToDisplay("SDK Version : " + m_IPAD.getSDKVersion());
            if (dynamicPages == null)
            {
                // Every page receives the IPAD property, which here still returns m_IPAD. A
                // repeated key would make this initializer throw ArgumentException. Some keys
                // equal DEMO_FCN constants, but the Sync and EMVL1 keys have no constant, so
                // Select must be given these exact strings.
                dynamicPages = new Dictionary<String, Page>()
                {
                    {"requestPIN",new DemoRequestPIN(m_Page,IPAD)},
                    {"requestPINSync",new DemoRequestPINSync(m_Page,IPAD)},
                    {"requestCard",new DemoRequestCard(m_Page,IPAD)},
                    {"requestCardSync",new DemoRequestCardSync(m_Page,IPAD)},

                    {"setBitmap",new DemoSetBitmap(m_Page,IPAD)},
                    {"setDisplayMessage",new DemoSetDisplayMessage(m_Page,IPAD)},
                    {"setDisplayMessageSync",new DemoSetDisplayMessageSync(m_Page,IPAD)},
                    {"getDeviceInfo",new DemoRequestDeviceInfo(m_Page,IPAD)},

                    {"requestUserDataEntry",new DemoRequestUserDataEntry(m_Page,IPAD)},
                    {"requestUserDataEntrySync",new DemoRequestUserDataEntrySync(m_Page,IPAD)},
                    
                    {"requestClearTextDataEntry",new DemoClearTextDataEntry(m_Page,IPAD)},
                    {"requestClearTextDataEntrySync", new DemoClearTextDataEntrySync(m_Page,IPAD)},


                    {"requestResponse",new DemoRequestResponse(m_Page,IPAD)},
                    {"requestResponseSync",new DemoRequestResponseSync(m_Page,IPAD)},

                    {"requestSignature",new DemoRequestSignature(m_Page,IPAD)},
                    {"requestSignatureSync",new DemoRequestSignatureSync(m_Page,IPAD)},

                    {"confirmAmount",new DemoConfimAmount(m_Page,IPAD)},
                    {"confirmAmountSync",new DemoConfimAmountSync(m_Page,IPAD)},


                    {"sendSpecialCommand",new DemoSendCommand(m_Page,IPAD)},


                    {"requestSmartCard",new EMVL2(m_Page,IPAD)},
                    {"requestSmartCardSync",new EMVL2Sync(m_Page,IPAD)},
                    {"EMVL1",new EMVL1(m_Page,IPAD)},
                    {"EMVL1 Sync",new EMVL1Sync(m_Page,IPAD)},

                    {"setEMVReaderTag",new EMVTags(m_Page,IPAD)},
                    {"setEMVReaderTagSync",new EMVTagsSync(m_Page,IPAD)},


                    {"setCAPublicKey", new DemoCAPublicKey(m_Page, IPAD)},
                    {"setCAPublicKeySync", new DemoCAPublicKeySync(m_Page, IPAD)},


                    {"setBINTableData", new DemoBinTable(m_Page, IPAD)},

                    {"updateFirmware", new DemoUpdateFirmware(m_Page, IPAD)},

                };
            }



        }
        /// <summary>
        /// Hands out the live dictionary rather than a copy, so callers can list the page keys and
        /// any change they make is seen by Select.
        /// </summary>
        public Dictionary<string, Page> UserDemo { get { return dynamicPages; } }
        #region DEMO_FCN

        /// <summary>
        /// String names of device commands; several equal page keys in the table, while others such
        /// as getPinData have no page.
        /// </summary>
        public class DEMO_FCN {
            public const String SENDSPECIALCOMMAND = "sendSpecialCommand";
            public const String GETSPECIALCOMMAND = "getSpecialCommand";

            public const String REQUESTCLEARTEXTDATAENTRY = "requestClearTextDataEntry";
            public const String SETBITMAP = "setBitmap";
            public const String GETDEVICEINFO = "getDeviceInfo";
            public const String GETPRODUCTID = "getProductId";
            public const String SENDBIGBLOCKDATA = "sendBigBlockData";

            public const String DISPLAYMESSAGE = "setDisplayMessage";
            public const String DISPLAYCUSTOMMESSAGE = "setDisplayCustomMessage";

            public const String GETEMVREADERTAG = "getEMVReaderTag";
            public const String SETEMVREADERTAG = "setEMVReaderTag";
            public const String GETEMVAPPLICATIONTAG = "getEMVApplicationTag";
            public const String SETEMVAPPLICATIONTAG = "setEMVApplicationTag";

            public const String GETCAPUBLICKEY = "getCAPublicKey";
            public const String SETCAPUBLICKEY = "setCAPublicKey";

            public const String GETBINTABLEDATA = "getBINTableData";
            public const String SETBINTABLEDATA = "setBINTableData";

            public const String REQUESTUSERDATAENTRY = "requestUserDataEntry";

            public const String REQUESTSIGNATURE = "requestSignature";
            public const String SENDAMOUNT = "sendAmount";
            public const String CONFIRMAMOUNT = "confirmAmount";
            public const String REQUEST_CARD = "requestCard";
            public const String REQUEST_MANUAL_CARD = "requestManualCard";
            public const String GETDEVICECONFIG = "getDeviceConfig";
            public const String REQUEST_SMART_CARD = "requestSmartCard";
            public const String SENDACQUIRERRESPONSE = "sendAcquirerResponse";
            public const String GETCHALLENGEANDSESSIONKEY = "requestChallengeAndSessionKey";
            public const String PREPAREL1SESSION = "prepareL1Session";
            public const String GETIPADINFODATA = "getIPADInfoData";
            public const String GETDEVICECONNECTEDSTATE = "getDeviceConnectedState";
            public const String GETSESSIONSTATE = "getSessionState";
            public const String REQUESTRESPONSE = "requestResponse";
            public const String CANCELOPERATION = "cancelOperation";
            public const String REQUESTDEVICESTATUS = "requestDeviceStatus";
            public const String REQUEST_PIN = "requestPIN";
            public const String GET_PIN_DATA = "getPinData";
            public const String GET_CARD_DATA = "getCardData";
            public const String SET_PAN = "setPAN";
            public const String END_SESSION = "endSession";

            public const String SELECT_CREDITDEBIT = "selectCreditDebit";
            public const String UPDATE_FIRMWARE = "updateFirmware";

            public DEMO_FCN() { }
        }
        #endregion
        /// <summary>
        /// An unknown key throws KeyNotFoundException, and a page that is not an IDemoMTPinPad
        /// throws InvalidCastException before currentPage changes. For example,
        /// Select("requestPIN") returns the DemoRequestPIN page with its IPAD set to m_IPAD.
        /// </summary>
        public Page Select(string page) {
            Page p = dynamicPages[page];
            currentPage = (IDemoMTPinPad)dynamicPages[page];
            currentPage.IPAD = IPAD;
            return p;

        }
        private void setupDelagate(bool addCallback,MTPPSCRA ipad) {
            if (ipad == null) return;

        }
        #region IPAD



        /// <summary>
        /// Replacing the object here does not reach pages already built; only the page chosen by a
        /// later Select gets the new value.
        /// </summary>
        public MTPPSCRA IPAD { get { return m_IPAD; } set { m_IPAD = value; } }
        
        #endregion


        #region IMTPinPad
        

        /// <summary>
        /// Runs the SDK call on a thread-pool thread so the caller can await it, then splits the
        /// comma-separated result; "DevA,DevB" gives two entries.
        /// </summary>
        public virtual async Task<String[]> getDeviceList() {
            
            return await Task.Run(()=> {
                return m_IPAD.getDeviceList().Split(new char[] { ',' });
            });
            


        }



        /// <summary>
        /// The return code is printed as a plain number without being checked.
        /// </summary>
        public void closeDevice() {
            int retCode = m_IPAD.closeDevice();
            m_Page.printMessage("closeDevice => " + retCode);

        }

        /// <summary>
        /// The status code is read right after cancelOperation so it reflects that call.
        /// </summary>
        public void cancelCommand() {

            int[] opStatus = new int[1];

            int retCode = m_IPAD.cancelOperation();
            opStatus[0] = m_IPAD.getStatusCode();

            // X2 prints the status as at least two hex digits, so a status of 10 appears as 0A.
            m_Page.printMessage(String.Format("cancelOperation retCode={0}, opStatus={1:X2}", retCode, opStatus[0]));
        }
        #endregion


	}
}
