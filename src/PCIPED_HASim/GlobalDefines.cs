/*
 * Maps named tags to their integer tag numbers in two enums: ApplTAG for per-application entries
 * and ReaderTag for reader-wide entries. Each member carries a Description attribute whose display
 * text can be read through reflection. Values run from one byte (0x84) to three bytes (0xDFDF23),
 * so a tag's byte length follows its magnitude, not the width of the int. Within each enum every
 * value is distinct, so casting an int back gives one name. The two enums reuse some numbers, so
 * an int alone does not say which enum it belongs to.
 */
namespace PCIPED_HASim
{
    /// <summary>
    /// Holds tags set per application; 0x97, 0x9F1B and 0x9F49 also appear in ReaderTag under
    /// terminal-side names.
    /// </summary>
    public enum ApplTAG : int
    {
        [System.ComponentModel.Description("Application DF Name")]
        ApplicationDFName = 0x84,
        [System.ComponentModel.Description("TDOL - Application")]
        TDOLApplication = 0x97,
        [System.ComponentModel.Description("Acquirer ID")]
        AcquirerID = 0x9F01,
        [System.ComponentModel.Description("Application AID")]
        ApplicationAID = 0x9F06,
        [System.ComponentModel.Description("Application Floor Limit")]
        ApplicationFloorLimit = 0x9F1B,
        [System.ComponentModel.Description("DDOL - Application")]
        DDOLApplication = 0x9F49,
        [System.ComponentModel.Description("Application Select Indicator (ASI)")]
        ApplicationSelectIndicatorASI = 0xDFDF23,
        [System.ComponentModel.Description("Multiple Application Version(holds up to 3 9F09s)")]
        MultipleApplicationVersion = 0xDFDF20,
        [System.ComponentModel.Description("Terminal Action Code - Default")]
        TerminalActionCodeDefault = 0xFF0D,
        [System.ComponentModel.Description("Terminal Action Code - Denial")]
        TerminalActionCodeDenial = 0xFF0E,
        [System.ComponentModel.Description("Terminal Action Code - Online")]
        TerminalActionCodeOnline = 0xFF0F,
        /// <summary>
        /// Default1 to Default3 repeat the Default description, so a lookup from Description text
        /// back to a member cannot tell these four members apart.
        /// </summary>
        [System.ComponentModel.Description("Terminal Action Code - Default")]
        TerminalActionCodeDefault1 = 0xDFDF70,
        [System.ComponentModel.Description("Terminal Action Code - Default")]
        TerminalActionCodeDefault2 = 0xDFDF71,
        [System.ComponentModel.Description("Terminal Action Code - Default")]
        TerminalActionCodeDefault3 = 0xDFDF72,
        /// <summary>
        /// The Description text differs from the member name, so anything shown from the attribute
        /// reads Container Tag.
        /// </summary>
        [System.ComponentModel.Description("Container Tag")]
        TerminalActionCodeDefault4 = 0xF6,
    }
    /// <summary>
    /// Holds reader-wide settings; 0xDFDF00 to 0xDFDF07 and 0xDFDF10 to 0xDFDF17 form two
    /// consecutive runs, with no member for 0xDFDF08 to 0xDFDF0F or for 0xDFDF18.
    /// </summary>
    public enum ReaderTag : int
    {
        [System.ComponentModel.Description("PSE Name")]
        PSEName = 0xDFDF22,
        [System.ComponentModel.Description("Number of Applications")]
        NumberOfApplications = 0xDFDF21,
        [System.ComponentModel.Description("Transaction Currency Code")]
        TransactionCurrencyCode = 0x5F2A,
        [System.ComponentModel.Description("Transaction Currency Exponent")]
        TransactionCurrencyExponent = 0x5F36,
        /// <summary>
        /// Three descriptions, this one, TerminalCapabilities and AuthorizationRequestTagsARQC,
        /// begin with a space, so exact string comparisons on the text must include it.
        /// </summary>
        [System.ComponentModel.Description(" TDOL - Terminal")]
        TDOLTerminal = 0x97,
        [System.ComponentModel.Description("Transaction Type")]
        TransactionType = 0xDFDF24,
        [System.ComponentModel.Description("Issuer Action Code - Default")]
        IssuerActionCodeDefault = 0x9F0D,
        [System.ComponentModel.Description("Issuer Action Code - Denial")]
        IssuerActionCodeDenial = 0x9F0E,
        [System.ComponentModel.Description("Issuer Action Code - Online")]
        IssuerActionCodeOnline = 0x9F0F,
        [System.ComponentModel.Description("Terminal Country Code")]
        TerminalCountryCode = 0x9F1A,
        [System.ComponentModel.Description("IFD Serial Number")]
        IFDSerialNumber = 0x9F1E,
        /// <summary>
        /// 0x9F1B is the same number as ApplTAG.ApplicationFloorLimit, so converting between the
        /// enums by value maps one floor limit onto the other.
        /// </summary>
        [System.ComponentModel.Description("Terminal Floor Limit")]
        TerminalFloorLimit = 0x9F1B,
        [System.ComponentModel.Description("Terminal ID")]
        TerminalID = 0x9F1C,
        [System.ComponentModel.Description(" Terminal Capabilities")]
        TerminalCapabilities = 0x9F33,
        [System.ComponentModel.Description("Terminal Type")]
        TerminalType = 0x9F35,
        [System.ComponentModel.Description("Additional Terminal Capabilities")]
        AdditionalTerminalCapabilities = 0x9F40,
        [System.ComponentModel.Description("DDOL - Terminal")]
        DDOLTerminal = 0x9F49,
        [System.ComponentModel.Description("Transaction Info Status Bits")]
        TransactionInfoStatusBits = 0xDFDF00,
        [System.ComponentModel.Description("Revoked Certificate Lists")]
        RevokedCertificateLists = 0xDFDF01,
        [System.ComponentModel.Description(" Authorization Request Tags (ARQC)")]
        AuthorizationRequestTagsARQC = 0xDFDF02,
        [System.ComponentModel.Description("Advice Tags")]
        AdviceTags = 0xDFDF03,
        [System.ComponentModel.Description("Financial Request Tags (ARPC)")]
        FinancialRequestTagsARPC = 0xDFDF04,
        [System.ComponentModel.Description("Reversal Tags")]
        ReversalTags = 0xDFDF05,
        [System.ComponentModel.Description("Authorization Response Tags")]
        AuthorizationResponseTags = 0xDFDF06,
        [System.ComponentModel.Description("Certification Validation Table")]
        CertificationValidationTable = 0xDFDF07,
        [System.ComponentModel.Description("Terminal Threshold Value")]
        TerminalThresholdValue = 0xDFDF10,
        [System.ComponentModel.Description("Terminal Target Percentage")]
        TerminalTargetPercentage = 0xDFDF11,
        [System.ComponentModel.Description("Terminal Max Target Percentage")]
        TerminalMaxTargetPercentage = 0xDFDF12,
        [System.ComponentModel.Description("Default CVM")]
        DefaultCVM = 0xDFDF13,
        [System.ComponentModel.Description("Socket Timeout")]
        SocketTimeout = 0xDFDF14,
        [System.ComponentModel.Description("Socket Retries")]
        SocketRetries = 0xDFDF15,
        [System.ComponentModel.Description("Issuer Script Max Size")]
        IssuerScriptMaxSize = 0xDFDF16,
        [System.ComponentModel.Description("Batch Data Tags")]
        BatchDataTags = 0xDFDF17,
        [System.ComponentModel.Description("Default Terminal Language")]
        DefaultTerminalLanguage = 0xDFDF19,
        /// <summary>
        /// 0xDFDF2D is declared before 0xDFDF2C; Enum.GetValues returns members sorted by value,
        /// not in declaration order.
        /// </summary>
        [System.ComponentModel.Description("Supported Terminal Languages")]
        SupportedTerminalLanguages = 0xDFDF2D,
        [System.ComponentModel.Description("Merchant Data Tags")]
        MerchantDataTags = 0xDFDF2C
    }
}
