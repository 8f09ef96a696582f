namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>カード書き込み終了通知イベントハンドラー</summary>
    public delegate void CardWriteEndNotifyEventHandler(object sender, CardWriteEndNotifyEventArgs e);

    /// <summary>カード書き込み開始通知イベントハンドラー</summary>
    public delegate void CardWriteStartNotifyEventHandler(object sender, CardWriteStartNotifyEventArgs e);

    /// <summary>課金通知イベントハンドラー</summary>
    public delegate void ChargeNotifyEventHandler(object sender, ChargeNotifyEventArgs e);

    /// <summary>課金設定要求イベントハンドラー</summary>
    public delegate void ChargeSettingRequestEventHandler(object sender, ChargeSettingRequestEventArgs e);

    /// <summary>ユーザープロパティクリアイベントハンドラー</summary>
    public delegate void ClearUserPropertiesEventHandler(object sender, ClearUserPropertiesReportEventArgs e);

    /// <summary>複合認証終了通知イベントハンドラー</summary>
    public delegate void CombinedAuthenticationEndNotifyEventHandler(object sender, CombinedAuthenticationEndNotifyEventArgs e);

    /// <summary>複合認証開始通知イベントハンドラー</summary>
    public delegate void CombinedAuthenticationStartNotifyEventHandler(object sender, CombinedAuthenticationStartNotifyEventArgs e);

    /// <summary>コストセンターリセット画面要求イベントハンドラー</summary>
    public delegate void CostCeneterResetScreenRequestEventHandler(object sender, CostCenterResetScreenEventArgs e);

    /// <summary>コストセンターリセット通知イベントハンドラー</summary>
    public delegate void CostCenterResettingNotificationEventHandler(object sender, CostCenterResetNotificationEventArgs e);

    /// <summary>カウンター通知イベントハンドラー</summary>
    public delegate void CounterNotifyEventHandler(object sender, CounterNotifyEvetArgs e);

    /// <summary>カウンターチケット要求イベントハンドラー</summary>
    public delegate void CounterTicketRequestEventHandler(object sender, CounterTicketRequestEventArgs e);

    /// <summary>カウンターチケット返却イベントハンドラー</summary>
    public delegate void CounterTicketReturnEventHandler(object sender, CounterTicketReturnEventArgs e);

    /// <summary>クレジット要求イベントハンドラー</summary>
    public delegate void CreditRequestEventHandler(object sender, CreditRequestEventArgs e);

    /// <summary>クレジット返却イベントハンドラー</summary>
    public delegate void CreditReturnEventHandler(object sender, CreditReturnEventArgs e);

    /// <summary>カスタム認証画面項目要求イベントハンドラー</summary>
    public delegate void CustomAuthenticationScreenItemsRequestEventHandler(object sender, CustomAuthenticationScreenItemsRequestEventArgs e);

    /// <summary>デフォルトアプリケーション変更イベントハンドラー</summary>
    public delegate void DefaultApplicationChangeEventHandler(object sender, DefaultApplicationChangeEventArgs e);

    /// <summary>デバイス接続確認イベントハンドラー</summary>
    public delegate void DeviceConnectConfirmEventHandler(object sender, DeviceConnectConfirmEventArgs e);

    /// <summary>機能制限要求イベントハンドラー</summary>
    public delegate void FunctionLimitationRequestEventHandler(object sender, FunctionLimitationRequestEventArgs e);

    /// <summary>入力コントロール検証イベントハンドラー</summary>
    public delegate void InputControlValidateEventHandler(object sender, InputControlValidateEventArgs e);

    /// <summary>ログアウト方法通知イベントハンドラー</summary>
    public delegate void LogoutMethodNotificationEventHandler(object sender, LogoutMethodNotificationEventArgs e);

    /// <summary>ログアウト通知イベントハンドラー</summary>
    public delegate void LogoutNotifyEventHandler(object sender, LogoutNotifyEventArgs e);

    /// <summary>メッセージ画面項目要求イベントハンドラー</summary>
    public delegate void MessageScreenItemsRequestEventHandler(object sender, MessageScreenItemsRequestEventArgs e);

    /// <summary>多段階ユーザー認証イベントハンドラー</summary>
    public delegate void MultiLevelUserAuthenticateEventHandler(object sender, MultiLevelUserAuthenticateEventArgs e);

    /// <summary>マイパネル変更イベントハンドラー</summary>
    public delegate void MyPanelChangeEventHandler(object sender, MyPanelChangeEventArgs e);

    /// <summary>パネルダイアログクローズイベントハンドラー</summary>
    public delegate void PanelDialogCloseEventHandler(object sender, PanelDialogCloseEventArgs e);

    /// <summary>パネルダイアログ項目要求イベントハンドラー</summary>
    public delegate void PanelDialogItemsRequestEventHandler(object sender, PanelDialogItemsRequestEventArgs e);

    /// <summary>パネルダイアログ要求イベントハンドラー</summary>
    public delegate void PanelDialogRequestEventHandler(object sender, PanelDialogRequestEventArgs e);

    /// <summary>パネル画面要求イベントハンドラー</summary>
    public delegate void PanelScreenRequestEventHandler(object sender, PanelScreenRequestEventArgs e);

    /// <summary>パネル画面検証イベントハンドラー</summary>
    public delegate void PanelScreenValidateEventHandler(object sender, PanelScreenValidateEventArgs e);

    /// <summary>SMBFB情報通知イベントハンドラー</summary>
    public delegate void SMBFBInfoEventHandler(object sender, SMBFBInfoNotificationEventArgs e);

    /// <summary>検索選択リスト項目要求イベントハンドラー</summary>
    public delegate void SearchSelectionListItemsRequestEventHandler(object sender, SearchSelectionListItemsRequestEventArgs e);

    /// <summary>選択リスト項目要求イベントハンドラー</summary>
    public delegate void SelectionListItemsRequestEventHandler(object sender, SelectionListItemsRequestEventArgs e);

    /// <summary>特殊ユーザー課金通知イベントハンドラー</summary>
    public delegate void SpecialUserChargeNotifyEventHandler(object sender, SpecialUserChargeNotifyEventArgs e);

    /// <summary>特殊ユーザーカウンター通知イベントハンドラー</summary>
    public delegate void SpecialUserCounterNotifyEventHandler(object sender, SpecialUserCounterNotifyEvetArgs e);

    /// <summary>起動要求イベントハンドラー</summary>
    public delegate void StartupRequestEventHandler(object sender, StartupRequestEventArgs e);

    /// <summary>ユーザー認証イベントハンドラー</summary>
    public delegate void UserAuthenticateEventHandler(object sender, UserAuthenticateEventArgs e);

    /// <summary>ブラウザー連携ユーザー認証イベントハンドラー</summary>
    public delegate void UserAuthenticateWithBrowserEventHandler(object sender, UserAuthenticateWithBrowserEventArgs e);

    /// <summary>プルプリント連携ユーザー認証イベントハンドラー</summary>
    public delegate void UserAuthenticateWithPullPrintEventHandler(object sender, UserAuthenticateWithPullPrintEventArgs e);

    /// <summary>ユーザー生体情報登録イベントハンドラー</summary>
    public delegate void UserBiometricDataRegistrationEventHandler(object sender, UserBiometricDataRegistrationEventArgs e);

    /// <summary>ユーザー登録画面項目要求イベントハンドラー</summary>
    public delegate void UserRegistrationScreenItemsRequestEventHandler(object sender, UserRegistrationScreenItemsRequestEventArgs e);

    /// <summary>ユーザー登録画面要求イベントハンドラー</summary>
    public delegate void UserRegistrationScreenRequestEventHandler(object sender, UserRegistrationScreenRequestEventArgs e);
}
