namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    #region BizFacade
    //==============================================================================
    // Enumerations used by the Facade.
    //
    // Create date	: 2012/11/05
    //==============================================================================
    /// <summary>
    /// Authentication server type.
    /// </summary>
    public enum AuthenticationServerType : int
    {
        #region Values for Authentication server type

        /// <summary>
        /// 未使用
        /// </summary>
        None = 1,

        /// <summary>
        /// Active Directory
        /// </summary>
        ActiveDirectory = 2,

        /// <summary>
        /// NTML Ver.1
        /// </summary>
        Ntmlv1 = 3,

        /// <summary>
        /// NTML Ver.2
        /// </summary>
        Ntmlv2 = 4,

        /// <summary>
        /// NDS
        /// </summary>
        Nds = 5,

        /// <summary>
        /// LDAP
        /// </summary>
        Ldap = 6,

        /// <summary>
        /// NDS over TCP/IP
        /// </summary>
        NdsOverTcpIP = 7,

        /// <summary>
        /// Internal processing (Internal processing for adjusting operation)
        /// </summary>
        Undefined = -1,

        #endregion
    }

    /// <summary>
    /// Authentication status type.
    /// </summary>
    public enum AuthenticationStatusType : int
    {
        #region Values for Authentication information

        /// <summary>
        /// 認証開始コールバック
        /// </summary>
        CombinedAuthenticationStartNotify = 1,

        /// <summary>
        /// 生体認証データ入力待ちコールバック
        /// </summary>
        BiometricDataWaitNotify = 2,

        /// <summary>
        /// 認証終了コールバック
        /// </summary>
        CombinedAuthenticationEndNotify = 3,

        /// <summary>
        /// カード書き込み開始コールバック
        /// </summary>
        CardWriteStartNotify = 4,

        /// <summary>
        /// カード書き込み終了コールバック
        /// </summary>
        CardWriteEndNotify = 5,

        /// <summary>
        /// カードレジスト完了コールバック
        /// </summary>
        UserBiometricDataRegistrationNotify = 6,

        #endregion
    }

    /// <summary>
    /// Authentication device card type.
    /// </summary>
    public enum AuthenticationDeviceCardType : int
    {
        #region Values for Authentication device (card type)

        /// <summary>
        /// Values are part of the device interface and are not contiguous, so new members must not
        /// renumber the existing ones.
        /// </summary>
        NotUse = 0,

        TypeA = 1,

        Mifare = 2,

        LEGIC = 3,

        FeliCa_IDm = 4,

        FeliCa_SSFC = 5,

        FeliCa_FCF_General = 6,

        FeliCa_FCF_Campus = 7,

        HID_Proximity = 8,

        HID_iCLASS = 9,

        Felica_Private = 12,

        EM4100_EM4102_RFID = 100,

        Indala = 103,

        HID_Proximity_1 = 104,

        HID_iCLASS_1 = 105,

        TypeA_1 = 112,

        FollowCardReaderSetting = 143,

        /// <summary>
        /// Members are not in numeric order; when adding one, check the value against the whole
        /// list, not only the neighbours, to avoid a duplicate.
        /// </summary>
        Extended = 113,
        AndroidTerminal = 114,
        IndalaHID = 116,
        /// <summary>
        /// Undefined is -1, kept outside every device value, like the other Undefined members in
        /// this file.
        /// </summary>
        Undefined = -1,

        /// <summary>
        /// [Text]
        /// </summary>
        TEXT = 117,

        /// <summary>
        /// [MIFARE(Product ID指定)]	
        /// </summary>
        MIFARE_PID_ID_Specified = 120,

        /// <summary>
        /// [HID iCLASS(Card ID指定)]	
        /// </summary>
        HID_iCLASS_ID_Specified = 121,

        /// <summary>
        /// [HID_iCLASS(SEOS)]
        /// </summary>
        HID_iCLASS_SEOS = 122,

        #endregion
    }

    /// <summary>
    /// Biometric data type.
    /// </summary>
    public enum BioDataType : int
    {
        #region Values for Claim type information

        /// <summary>
        /// Biological authentication
        /// </summary>
        BioMetric = 1,

        /// <summary>
        /// Biometrics/Biometric authentication
        /// </summary>
        Biological = 2,

        #endregion
    }

    /// <summary>
    /// Address setting shortcut type.
    /// </summary>
    public enum AddressSettingShortcutType : int
    {
        #region Values for Address setting shortcut information

        /// <summary>
        /// アドレス設定
        /// </summary>
        AddressSetting = 1,

        /// <summary>
        /// 内部処理
        /// </summary>
        Undefined = -1,

        #endregion
    }
    #endregion
}
