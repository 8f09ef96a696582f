// コメントで記載してあるEnum


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// ユーザー権限タイプ
    /// </summary>
    public enum UserAuthorityType
    {
        /// <summary>認証方式ユーザー権限タイプ_一般ユーザー</summary>
        GeneralUser=1,
        /// <summary>認証方式ユーザー権限タイプ_管理者</summary>
        Admin,
        /// <summary>認証方式ユーザー権限タイプ_ボックス管理者</summary>
        BoxAdmin,
        /// <summary>認証方式ユーザー権限タイプなし</summary>
        Undefined=-1,
    }

    /// <summary>
    /// コピー機能ショートカットタイプ
    /// </summary>
    public enum CopyFunctionShortcutType
    {
        /// <summary>カラー</summary>
        Color=1,
        /// <summary>用紙</summary>
        Paper,
        /// <summary>ズーム</summary>
        Zoom,
        /// <summary>両面/集約</summary>
        DepulexAndCombine,
        /// <summary>仕上げ</summary>
        Finishing,
        /// <summary>原稿濃度</summary>
        Density,
        /// <summary>原稿種類</summary>
        OriginalImageQuality,
        /// <summary>無効値</summary>
        Undefined=-1,
    }

    /// <summary>
    /// ロゴアウトタイプ
    /// </summary>
    public enum LogoutType
    {
        /// <summary>ログアウトタイプ_自動タイムアウト</summary>
        Automatic=1,
        /// <summary>ログアウトタイプ_パネル操作</summary>
        Panel,
        /// <summary>ログアウトタイプ_認証アプリ内操作</summary>
        AuthenticationApplication,
        /// <summary>ログアウトタイプ_他アプリ内操作</summary>
        Other,
        /// <summary>無効値</summary>
        Undefined=-1,
    }

    /// <summary>
    /// ジョブタイプ
    /// </summary>
    public enum NotifyJobType
    {
        /// <summary>コピー</summary>
        Copy=1,
        /// <summary>プリント</summary>
        Print,
        /// <summary>スキャン</summary>
        Scan,
        /// <summary>ファクス送信</summary>
        Fax,
        /// <summary>ファクス受信</summary>
        FAXRX,        
        /// <summary>
        /// Specialuserjob has no explicit value, so it takes the value after FAXRX: Copy=1,
        /// Print=2, Scan=3, Fax=4, FAXRX=5, Specialuserjob=6. If a member is added or reordered
        /// above it, this value silently shifts and no longer matches any stored or exchanged 6.
        /// Give it an explicit value before changing anything above it.
        /// </summary>
        Specialuserjob,
        /// <summary>
        /// SpecialUserCumulate is pinned at 99 rather than following on as 7, which leaves 7 to 98
        /// free. Undefined stays at -1 below it. Any new member written after SpecialUserCumulate
        /// without an explicit value would become 100, not 7.
        /// </summary>
        SpecialUserCumulate=99,
        /// <summary>無効値</summary>
        Undefined=-1,
    }

    /// <summary>
    /// スキャン時課金色パラメーター
    /// </summary>
    public enum ScanChargeColorType
    {
        /// <summary>フルカラー</summary>
        FullColor=1,
        /// <summary>白黒</summary>
        Black,
        /// <summary>グレー</summary>
        Gray,
        /// <summary>未指定</summary>
        NotSpecified=255,
    }

    /// <summary>
    /// FAX回線種類
    /// </summary>
    public enum FaxLineType
    {
        /// <summary>FAX回線種類_回線1</summary>
        Line1=1,
        /// <summary>FAX回線種類_回線2</summary>
        Line2,
        /// <summary>FAX回線種類_回線両方</summary>
        UseBothLine,
        /// <summary>FAX回線種類_空白</summary>
        EmptyLine,
        /// <summary>無効値</summary>
        Undefined=-1,
    }

    /// <summary>
    /// 測定単位
    /// </summary>
    public enum MeasurementUnitType
    {
        /// <summary>mm</summary>
        mm=1,
        /// <summary>インチ</summary>
        Inch,
        /// <summary>分数</summary>
        Fraction,
    }

    /// <summary>
    /// チャージ課金色パラメーター
    /// </summary>
    public enum ChargeColorType
    {
        /// <summary>フルカラー</summary>
        FullColor = 1,
        /// <summary>白黒</summary>
        Black,
        /// <summary>単色</summary>
        MonoColor,
        /// <summary>画像なし</summary>
        NoImage,
        /// <summary>未指定</summary>
        NotSpecified=255,
    }

    /// <summary>
    /// 用紙サイズタイプ
    /// </summary>
    public enum PaperSizeType
    {
        /// <summary>カスタムサイズ</summary>
        Custom=1,
        /// <summary>No指定</summary>
        NotSpecified,
        /// <summary>A3</summary>
        A3 =259,
        /// <summary>A4</summary>
        A4,
        /// <summary>A5</summary>
        A5,
        /// <summary>A6</summary>
        A6,
        /// <summary>B4Jis</summary>
        B4Jis =516,
        /// <summary>B5Jis</summary>
        B5Jis,
        /// <summary>B6Jis</summary>
        B6Jis,
        /// <summary>B4Iso</summary>
        B4Iso = 772,
        /// <summary>B5Iso</summary>
        B5Iso,
        /// <summary>B6Iso</summary>
        B6Iso,
        /// <summary>C5</summary>
        C5 = 1029,
        /// <summary>Foolscap4</summary>
        Foolscap4 = 1285,
        /// <summary>SuperB</summary>
        SuperB = 1539,
        /// <summary>ArchB</summary>
        ArchB = 1540,
        /// <summary>LedgerTabloid</summary>
        LedgerTabloid,
        /// <summary>ComputerForm</summary>
        ComputerForm,
        /// <summary>Standard10x14</summary>
        Standard10x14 = 1545,
        /// <summary>Legal</summary>
        Legal = 1547,
        /// <summary>Foolscap</summary>
        Foolscap,
        /// <summary>Foolscap3</summary>
        Foolscap3,
        /// <summary>Letter</summary>
        Letter = 1551,
        /// <summary>F4</summary>
        F4 = 1553,
        /// <summary>F4Plus</summary>
        F4Plus,
        /// <summary>Foolscap2</summary>
        Foolscap2 = 1556,
        /// <summary>GovermentLetter</summary>
        GovermentLetter,
        /// <summary>UKQuarter</summary>
        UKQuarter,
        /// <summary>Executive</summary>
        Executive,
        /// <summary>Statement</summary>
        Statement,
        /// <summary>Prc8K</summary>
        Prc8K = 2051,
        /// <summary>Prc16K</summary>
        Prc16K,
        /// <summary>RA3</summary>
        RA3 = 2307,
        /// <summary>JapaneseEnvelopeChouNumber3</summary>
        JapaneseEnvelopeChouNumber3 = 2562,
        /// <summary>JapaneseEnvelopeKakuNumber2</summary>
        JapaneseEnvelopeKakuNumber2 = 2578,
        /// <summary>JapaneseEnvelopeYouNumber1</summary>
        JapaneseEnvelopeYouNumber1 = 2592,
        /// <summary>JapaneseEnvelopeYouNumber2</summary>
        JapaneseEnvelopeYouNumber2,
        /// <summary>JapaneseEnvelopeYouNumber4</summary>
        JapaneseEnvelopeYouNumber4,
        /// <summary>JapaneseEnvelopeYouNumber6</summary>
        JapaneseEnvelopeYouNumber6,
        /// <summary>DesignatedLongSize</summary>
        DesignatedLongSize=2826,
        /// <summary>MonarchEnvelope</summary>
        MonarchEnvelope=3073,
        /// <summary>Commercial10</summary>
        Commercial10,
        /// <summary>PersonalEnvelope</summary>
        PersonalEnvelope=3121,
        /// <summary>JapanesePostcard</summary>
        JapanesePostcard=3587,
        /// <summary>Postcard</summary>
        Postcard=3602,
        /// <summary>A3Wide</summary>
        A3Wide = 8451,
        /// <summary>A4Wide</summary>
        A4Wide,
        /// <summary>A5Wide</summary>
        A5Wide,
        /// <summary>A6Wide</summary>
        A6Wide,
        /// <summary>B4JisWide</summary>
        B4JisWide = 8708,
        /// <summary>B5JisWide</summary>
        B5JisWide,
        /// <summary>B6JisWide</summary>
        B6JisWide,
        /// <summary>B4IsoWide</summary>
        B4IsoWide = 8964,
        /// <summary>B5IsoWide</summary>
        B5IsoWide,
        /// <summary>B6IsoWide</summary>
        B6IsoWide,
        /// <summary>C5Wide</summary>
        C5Wide = 9221,
        /// <summary>Foolscap4Wide</summary>
        Foolscap4Wide = 9477,
        /// <summary>SuperBWide</summary>
        SuperBWide = 9731,
        /// <summary>ArchBWide</summary>
        ArchBWide = 9732,
        /// <summary>LedgerTabloidWide</summary>
        LedgerTabloidWide,
        /// <summary>ComputerFormWide</summary>
        ComputerFormWide,
        /// <summary>Standard10x14Wide</summary>
        Standard10x14Wide = 9737,
        /// <summary>LegalWide</summary>
        LegalWide = 9739,
        /// <summary>FoolscapWide</summary>
        FoolscapWide,
        /// <summary>Foolscap3Wide</summary>
        Foolscap3Wide,
        /// <summary>LetterWide</summary>
        LetterWide = 9743,
        /// <summary>F4Wide</summary>
        F4Wide = 9745,
        /// <summary>F4PlusWide</summary>
        F4PlusWide,
        /// <summary>Foolscap2Wide</summary>
        Foolscap2Wide = 9748,
        /// <summary>GovermentLetterWide</summary>
        GovermentLetterWide,
        /// <summary>UKQuartWide</summary>
        UKQuartWide,
        /// <summary>ExecutiveWide</summary>
        ExecutiveWide,
        /// <summary>StatementWide</summary>
        StatementWide,
        /// <summary>Prc8KWide</summary>
        Prc8KWide = 10243,
        /// <summary>Prc16KWide</summary>
        Prc16KWide,
        /// <summary>Ra3Wide</summary>
        Ra3Wide = 10499,
        /// <summary>JapaneseEnvelopeChouNumber3Wide</summary>
        JapaneseEnvelopeChouNumber3Wide = 10754,
        /// <summary>JapaneseEnvelopeKakuNumber2Wide</summary>
        JapaneseEnvelopeKakuNumber2Wide = 10770,
        /// <summary>JapaneseEnvelopeYouNumber1Wide</summary>
        JapaneseEnvelopeYouNumber1Wide = 10784,
        /// <summary>JapaneseEnvelopeYouNumber2Wide</summary>
        JapaneseEnvelopeYouNumber2Wide,
        /// <summary>JapaneseEnvelopeYouNumber4Wide</summary>
        JapaneseEnvelopeYouNumber4Wide,
        /// <summary>JapaneseEnvelopeYouNumber6Wide</summary>
        JapaneseEnvelopeYouNumber6Wide,
        /// <summary>DesignatedLongSizeWide</summary>
        DesignatedLongSizeWide = 11018,
        /// <summary>MonarchEnvelopeWide</summary>
        MonarchEnvelopeWide = 11265,
        /// <summary>Commercial10Wide</summary>
        Commercial10Wide,
        /// <summary>PersonalEnvelopeWide</summary>
        PersonalEnvelopeWide=11313,
        /// <summary>JapanesePostcardWide</summary>
        JapanesePostcardWide=11779,
        /// <summary>PostcardWide</summary>
        PostcardWide=11794,
        /// <summary>A3Index</summary>
        A3Index = 16643,
        /// <summary>A4Index</summary>
        A4Index,
        /// <summary>A5Index</summary>
        A5Index,
        /// <summary>A6Index</summary>
        A6Index,
        /// <summary>B4JisIndex</summary>
        B4JisIndex = 16900,
        /// <summary>B5JisIndex</summary>
        B5JisIndex,
        /// <summary>B6JisIndex</summary>
        B6JisIndex,
        /// <summary>B4IsoIndex</summary>
        B4IsoIndex = 17156,
        /// <summary>B5IsoIndex</summary>
        B5IsoIndex,
        /// <summary>B6IsoIndex</summary>
        B6IsoIndex,
        /// <summary>C5Index</summary>
        C5Index = 17413,
        /// <summary>Foolscap4Index</summary>
        Foolscap4Index = 17669,
        /// <summary>SuperBIndex</summary>
        SuperBIndex = 17923,
        /// <summary>ArchBIndex</summary>
        ArchBIndex = 17924,
        /// <summary>LedgerTabloidIndex</summary>
        LedgerTabloidIndex,
        /// <summary>ComputerFormIndex</summary>
        ComputerFormIndex,
        /// <summary>Standard10x14Index</summary>
        Standard10x14Index = 17929,
        /// <summary>LegalIndex</summary>
        LegalIndex = 17931,
        /// <summary>FoolscapIndex</summary>
        FoolscapIndex,
        /// <summary>Foolscap3Index</summary>
        Foolscap3Index,
        /// <summary>LetterIndex</summary>
        LetterIndex = 17935,
        /// <summary>F4Index</summary>
        F4Index = 17937,
        /// <summary>F4PlusIndex</summary>
        F4PlusIndex,
        /// <summary>Foolscap2Index</summary>
        Foolscap2Index = 17940,
        /// <summary>GovermentLetterIndex</summary>
        GovermentLetterIndex,
        /// <summary>UKQuartIndex</summary>
        UKQuartIndex,
        /// <summary>ExecutiveIndex</summary>
        ExecutiveIndex,
        /// <summary>StatementIndex</summary>
        StatementIndex,
        /// <summary>Prc8KIndex</summary>
        Prc8KIndex = 18435,
        /// <summary>Prc16KIndex</summary>
        Prc16KIndex,
        /// <summary>Ra3Index</summary>
        Ra3Index = 18691,
        /// <summary>JapaneseEnvelopeChouNumber3Index</summary>
        JapaneseEnvelopeChouNumber3Index = 18946,
        /// <summary>JapaneseEnvelopeKakuNumber2Index</summary>
        JapaneseEnvelopeKakuNumber2Index = 18962,
        /// <summary>JapaneseEnvelopeYouNumber1Index</summary>
        JapaneseEnvelopeYouNumber1Index = 18976,
        /// <summary>JapaneseEnvelopeYouNumber2Index</summary>
        JapaneseEnvelopeYouNumber2Index,
        /// <summary>JapaneseEnvelopeYouNumber4Index</summary>
        JapaneseEnvelopeYouNumber4Index,
        /// <summary>JapaneseEnvelopeYouNumber6Index</summary>
        JapaneseEnvelopeYouNumber6Index,
        /// <summary>DesignatedLongSizeIndex</summary>
        DesignatedLongSizeIndex = 19210,
        /// <summary>MonarchEnvelopeIndex</summary>
        MonarchEnvelopeIndex = 19457,
        /// <summary>Commercial10Index</summary>
        Commercial10Index,
        /// <summary>PersonalEnvelopeIndex</summary>
        PersonalEnvelopeIndex=19505,
        /// <summary>JapanesePostCardIndex</summary>
        JapanesePostCardIndex=19971,
        /// <summary>PostCardIndex</summary>
        PostCardIndex=19986,
        // Sprint24 CHG Start
        /// <summary>SRA3</summary>
        SRA3 = 2323,
        /// <summary>SRA3Wide</summary>
        SRA3Wide = 10515,
        /// <summary>SRA3Index</summary>
        SRA3Index = 18707,
        /// <summary>JapaneseEnvelopeKakuNumber1</summary>
        JapaneseEnvelopeKakuNumber1 = 2596,
        /// <summary>JapaneseEnvelopeKakuNumber1Wide</summary>
        JapaneseEnvelopeKakuNumber1Wide = 10788,
        /// <summary>JapaneseEnvelopeKakuNumber1Index</summary>
        JapaneseEnvelopeKakuNumber1Index = 18980,
        /// <summary>JapaneseEnvelopeYouNumber3</summary>
        JapaneseEnvelopeYouNumber3 = 2597,
        /// <summary>JapaneseEnvelopeYouNumber3Wide</summary>
        JapaneseEnvelopeYouNumber3Wide = 10789,
        /// <summary>JapaneseEnvelopeYouNumber3Index</summary>
        JapaneseEnvelopeYouNumber3Index = 18981,
        /// <summary>JapaneseEnvelopeChouNumber4</summary>
        JapaneseEnvelopeChouNumber4 = 2564,
        /// <summary>JapaneseEnvelopeChouNumber4Wide</summary>
        JapaneseEnvelopeChouNumber4Wide = 10756,
        /// <summary>JapaneseEnvelopeChouNumber4Index</summary>
        JapaneseEnvelopeChouNumber4Index = 18948,
        /// <summary>JapaneseEnvelopeKakuNumber3</summary>
        JapaneseEnvelopeKakuNumber3 = 2580,
        /// <summary>JapaneseEnvelopeKakuNumber3Wide</summary>
        JapaneseEnvelopeKakuNumber3Wide = 10772,
        /// <summary>JapaneseEnvelopeKakuNumber3Index</summary>
        JapaneseEnvelopeKakuNumber3Index = 18964,
        /// <summary>JapaneseEnvelopeKakuNumber20</summary>
        JapaneseEnvelopeKakuNumber20 = 2579,
        /// <summary>JapaneseEnvelopeKakuNumber20Wide</summary>
        JapaneseEnvelopeKakuNumber20Wide = 10771,
        /// <summary>JapaneseEnvelopeKakuNumber20Index</summary>
        JapaneseEnvelopeKakuNumber20Index = 18963,
        // Sprint24 CHG End
    }

    /// <summary>
    /// 認証方式 変換部用サムネイル種類
    /// </summary>
    public enum ResolutionType
    {
        /// <summary>標準</summary>
        Standard = 1,
        /// <summary>高画質</summary>
        Fine,
        /// <summary>スーパーファイン</summary>
        SuperFine,
        /// <summary>ウルトラファイン</summary>
        UltraFine,
        /// <summary>無効値</summary>
        Undefined=-1,
    }

    /// <summary>
    /// 認証方式 変換部用アイコン種類
    /// </summary>
    public enum ShortcutIconType
    {
        /// <summary>Icon無し</summary>
        None = 1,
        /// <summary>Icon1</summary>
        Icon1,
        /// <summary>Icon2</summary>
        Icon2,
        /// <summary>Icon3</summary>
        Icon3,
        /// <summary>Icon4</summary>
        Icon4,
        /// <summary>Icon5</summary>
        Icon5,
        /// <summary>Icon6</summary>
        Icon6,
        /// <summary>Icon7</summary>
        Icon7,
        /// <summary>Icon8</summary>
        Icon8,
        /// <summary>Icon9</summary>
        Icon9,
        /// <summary>Icon10</summary>
        Icon10,
        /// <summary>Icon11</summary>
        Icon11,
        /// <summary>Icon12</summary>
        Icon12,
        /// <summary>Icon13</summary>
        Icon13,
        /// <summary>Icon14</summary>
        Icon14,
        /// <summary>Icon15</summary>
        Icon15,
        /// <summary>Icon16</summary>
        Icon16,
        /// <summary>Icon17</summary>
        Icon17,
        /// <summary>Icon18</summary>
        Icon18,
        /// <summary>Icon19</summary>
        Icon19,
        /// <summary>Icon20</summary>
        Icon20,
        /// <summary>Icon21</summary>
        Icon21,
        /// <summary>Icon22</summary>
        Icon22,
        /// <summary>Icon23</summary>
        Icon23,
        /// <summary>Icon24</summary>
        Icon24,
        /// <summary>Icon25</summary>
        Icon25,
        /// <summary>無効値</summary>
        Undefined = -1,
    }

    /// <summary>
    /// 認証方式 変換部用スキャン方式パラメーター
    /// </summary>
    public enum ScanType
    {
        /// <summary>プッシュスキャン</summary>
        PushScan = 1,
        /// <summary>プルスキャン</summary>
        PullScan,
        /// <summary>ネットワークFAX</summary>
        NetworkFax,
    }

    /// <summary>
    /// ボタン色ENUM
    /// 認証方式2.5 ENUM宣言の為、追加処理
    /// </summary>
    public enum ButtonColorType
    {
        /// <summary>緑</summary>
        Green = 1,
        /// <summary>青</summary>
        Blue,
        /// <summary>黄</summary>
        Yellow,
        /// <summary>橙</summary>
        Pumpkin,
        /// <summary>無効値</summary>
        Undefined = -1,
    }

    /// <summary>
    /// SequenceClassLibrary4.8版対応
    /// </summary>
    /// Enumerationクラスの配置場所が変更前後でnamespaceが異なる為、統一させることにより記述の防爆化を図る。
    namespace Enumration
    {
        /// <summary>
        /// ボックス関連 ショートカットボタン　
        /// </summary>
        public enum SimpleRegistType
        {
            /// <summary>IC</summary>
            ICCardInformation=1,
            /// <summary>生体</summary>
            ICBodyInformation,
        }
    }

    #region 20110410 add 通番25 認証v1.1
    /// <summary>
    /// メール送信種類
    /// </summary>
    // 20110410 add 通番25 認証v1.1
    public enum PushScanType
    {
        /// <summary>FTP送信転送種類</summary>
        Ftp = 1,
        /// <summary>WebDAV送信転送種類</summary>
        WebDav,
        /// <summary>SMB送信転送種類</summary>
        Smb,
        /// <summary>email送信転送種類</summary>
        Email,
        /// <summary>USB送信転送種類</summary>
        Usb,
        /// <summary>無効値</summary>
        Undefined = -1,
    }

    /// <summary>
    /// メール受信種類
    /// </summary>
    public enum PullScanType
    {
        /// <summary>TcpSocket送信転送種類</summary>
        TcpSocket = 1,
        /// <summary>PSWC送信転送種類</summary>
        Pswc,
        /// <summary>WSD送信転送種類</summary>
        Wsd,
        /// <summary>FIERY転送種類</summary>
        FieryPull,
        /// <summary>無効値</summary>
        Undefined = -1,
    }
    #endregion

    #region 20110420 add 通番32 認証v1.1
    // 20110420 add 通番32 認証v1.1
    /// <summary>
    /// FAXボタン種類
    /// </summary>
    public enum NetworkFaxType
    {
        /// <summary>IFAX</summary>
        IFax = 1,
        /// <summary>SipFax</summary>
        SipFax,
        /// <summary>IpFax</summary>
        IpFax,
        /// <summary>無効値</summary>
        Undefined = -1,
    }
    #endregion
    #region 20110623 追加 通番4 認証v1.5
    /// <summary>
    /// 一般機能起動時に認証表示アプリをデフォルトアプリケーションに切り替えるAPI、一般機能の表示を指定します。
    /// </summary>
    // 20110623 add 通番4 認証v1.5
    public enum DefaultFunctionType
    {
        /// <summary>ショートカット</summary>
        ShortCut = 1,
        /// <summary>コピー</summary>
        Copy = 2,
        /// <summary>スキャン/FAX</summary>
        ScanFax = 3,
        /// <summary>BOX</summary>
        Box = 4,
        /// <summary>画像パネル</summary>
        ImagePanel = 5,
        /// <summary>WebBrowser</summary>
        WebBrowser = 6,
        /// <summary>FAX</summary>
        Fax = 7,
        /// <summary>無効値</summary>
        Undefined = -1,
    }
    #endregion

    /// <summary>
    /// 取得種別
    /// </summary>
    public enum GetDetailType
    {
        /// <summary>ユーザー毎</summary>
        EachUser = 1,
        /// <summary>属性毎</summary>
        EachAttribute = 2,
    }

    #region 20111225 追加 通番88 認証v2.0
    /// <summary>
    /// 機能ショートカットタイプ
    /// </summary>
    public enum FunctionShortcutType
    { 
        /// <summary>
        /// コピー
        /// </summary>
        Copy =1,             //コピー

        /// <summary>
        /// スキャンファクス
        /// </summary>
        ScanFax,              //スキャン/FAX

        /// <summary>
        /// ボックス
        /// </summary>
        Box,                  //BOX

        /// <summary>
        /// イメージパネル
        /// </summary>
        ImagePanel,            //画像パネル

        /// <summary>
        /// Webブラウザ
        /// </summary>
        WebBrowser,            //WebBrowser

        /// <summary>
        /// ファックス
        /// </summary>
        Fax =7,            //FAX

        /// <summary>
        /// ユビキタスプリント(認証2.1で使ってたがEnum値変更)
        /// </summary>
        UbiquitousPrint,                  // ユビキタスプリント

        /// <summary>
        /// 無効値
        /// </summary>
        Undefined = -1       //無効値 
    }

    /// <summary>
    /// セキュリティ設定ショートカットタイプ
    /// </summary>
    public enum SecuritySettingShortcutType
    { 
        /// <summary>
        /// 簡易セキュリティ設定
        /// </summary>
        SimpleSecurity =1,

        /// <summary>
        /// 無効値
        /// </summary>
        Undefined = -1                  //無効値 
    }

    /// <summary>
    /// システムBOXショートカットタイプ
    /// </summary>
    public enum SystemBoxShortcutType
    { 
        /// <summary>
        /// セキュリティ文書
        /// </summary>
        SecurityDocument =1,                  

        /// <summary>
        /// 強制メモリ受信
        /// </summary>
        ForcibleMemoryReceive,

        /// <summary>
        /// 認証プリント
        /// </summary>
        AuthenticationPrint,                  

        /// <summary>
        /// 掲示板ボックス
        /// </summary>
        NoticeBoard,                  

        /// <summary>
        /// ポーリング送信ボックス
        /// </summary>
        PollingSend,

        /// <summary>
        /// ファイリングナンバーボックス
        /// </summary>
        FilingNumber,       

        /// <summary>
        /// 再送信ボックス
        /// </summary>
        Resend,       

        /// <summary>
        /// パスワード暗号化PDFボックス
        /// </summary>
        PasswordEncryptionPDF,

        /// <summary>
        /// 外部メモリボックス
        /// </summary>
        ExternalMemory,        
        
        /// <summary>
        /// 携帯電話ボックス
        /// </summary>
        MobilePhone,        

        /// <summary>
        /// PIN指定プリントショートカット
        /// </summary>
        PINprint,
        
        /// <summary>
        /// 無効値
        /// </summary>
        Undefined = -1                  // 無効値
    }
    /// <summary>
    /// ウィジェット機能ショートカットタイプ 
    /// </summary>
    public enum WidgetFunctionShortcutType
    { 
        /// <summary>
        /// ウィジェット設定
        /// </summary>
        WidgetSetting =1,           

        /// <summary>
        /// 無効値
        /// </summary>
        Undefined = -1               
    }
    /// <summary>
    /// エコ機能ショートカットタイプ 
    /// </summary>
    public enum EcoFunctionShortcutType
    { 
        /// <summary>
        /// エコ設定
        /// </summary>
        EcoSetting =1,          

        /// <summary>
        /// エココピー
        /// </summary>
        EcoCopy,          

        /// <summary>
        /// エコ案内
        /// </summary>
        EcoIndex,         

        /// <summary>
        /// 無効値
        /// </summary>
        Undefined = -1                 
    }
    /// <summary>
    /// コピー画面デフォルトタブタイプ 
    /// </summary>
    public enum CopyPanelDefaultTabType
    { 
        /// <summary>
        /// 基本
        /// </summary>
        Basic =1,           
        /// <summary>
        /// かんたんコピー
        /// </summary>
        QuickCopy,          
        /// <summary>
        /// 無効値
        /// </summary>
        Undefined = -1                
    }
    #endregion

    #region 20120619 add
    /// <summary>
    /// ボックス削除タイプ
    /// </summary>
    public enum DeleteBoxType
    { 
        /// <summary>
        /// デバイス設定に従う
        /// </summary>
        FollowDeviceSetting = 1,

        /// <summary>
        /// BOXを削除（ユーザー属性削除）
        /// </summary>
        Delete,             //BOXを削除（ユーザー属性削除）

        /// <summary>
        /// 公共BOXに変更（ユーザー属性解除）
        /// </summary>
        ChangeToPublicBox,      //公共BOXに変更（ユーザー属性解除）

        /// <summary>
        /// 無効値
        /// </summary>
        Undefined = -1          //無効値
    }
    /// <summary>
    /// ボックス削除種別
    /// </summary>
    public enum DeleteBoxProcessType
    { 
        /// <summary>
        /// ユーザー属性削除
        /// </summary>
        Delete = 1,             //ユーザー属性削除

        /// <summary>
        /// ユーザー属性解除
        /// </summary>
        PermissionChange,      //ユーザー属性解除

        /// <summary>
        /// 無効値
        /// </summary>
        Undefined = -1          //無効値
    }      
    /// <summary>
    /// キャッシュ削除タイプ
    /// </summary>
    public enum DeleteCacheType
    { 
        /// <summary>
        /// 削除
        /// </summary>
        Delete = 1,             //削除

        /// <summary>
        /// 無効値
        /// </summary>
        Undefined = -1          //無効値
    }
    /// <summary>
    /// キャッシュ削除種別
    /// </summary>
    public enum DeleteCacheProcessType
    { 
        /// <summary>
        /// 削除
        /// </summary>
        Delete = 1,             //削除

        /// <summary>
        /// 無効値
        /// </summary>
        Undefined = -1          //無効値
    } 
    #endregion

    /// <summary>
    /// 用紙サイズ単位
    /// </summary>
    public enum PaperSizeUnitType
    {
        /// <summary>インチ</summary>
        Inch = 1,
        /// <summary>mm</summary>
        mm,
    }

    /// <summary>
    /// 印刷面タイプ
    /// </summary>
    public enum PrintSideType
    {
        /// <summary>片面</summary>
        Simplex = 1,
        /// <summary>両面</summary>
        Duplex,
        /// <summary>未指定</summary>
        NotSpecified = 255,
    }

    /// <summary>
    /// スキャン/FAX機能ショートカットタイプ
    /// </summary>
    public enum ScanFaxFunctionShortcutType
    {
        /// <summary>スキャン設定</summary>
        ScanSetting = 1,
        /// <summary>原稿設定</summary>
        OriginalSetting,
        /// <summary>通信設定</summary>
        CommunicationSetting,
        /// <summary>片面/両面</summary>
        SimplexDuplex,
        /// <summary>解像度</summary>
        Resolution,
        /// <summary>カラー</summary>
        ColorMode,
        /// <summary>ファイル形式</summary>
        FileType,
        /// <summary>スキャンサイズ</summary>
        ScanSize,
        /// <summary>文書名</summary>
        DocumentName,
        /// <summary>無効値</summary>
        Undefined = -1,
    }

    /// <summary>
    /// ショートカットタイプ
    /// </summary>
    public enum ShortcutType
    {
        /// <summary>なし</summary>
        None = 1,
        /// <summary>機能</summary>
        Function,
        /// <summary>コピー機能</summary>
        CopyFunction,
        /// <summary>スキャン/FAX機能</summary>
        ScanFaxFunction,
        /// <summary>コピープログラム</summary>
        CopyProgram,
        /// <summary>スキャン/FAXプログラム</summary>
        ScanFaxProgram,
        /// <summary>OpenAPIアプリケーション</summary>
        OpenAPIApplication,
        /// <summary>外部アプリボタン</summary>
        ExternalAppsButton,
        /// <summary>システムBOX</summary>
        SystemBox,
        /// <summary>ユーザー設定</summary>
        UserConfiguration = 13,
        /// <summary>ウィジェット機能</summary>
        WidgetFunction,
        /// <summary>エコ機能</summary>
        EcoFunction,
        /// <summary>宛先設定</summary>
        AddressSetting = 17,
        /// <summary>非対応機能</summary>
        NonSupportFunction = 127,
        /// <summary>無効値</summary>
        Undefined = -1,
    }

    /// <summary>
    /// ユーザー設定ショートカットタイプ
    /// </summary>
    public enum UserConfigurationShortCutType
    {
        /// <summary>QRコード表示</summary>
        QRCodeDisplay = 1,
        /// <summary>無効値</summary>
        Undefined = -1,
    }
}
