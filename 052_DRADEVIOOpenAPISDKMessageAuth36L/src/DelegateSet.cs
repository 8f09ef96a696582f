using DRADEVIO.OpenAPISDK.Common;
namespace DRADEVIO.OpenAPISDK.MessageAuth3_6Library
{
    /// <summary>このライブラリで使用するイベントトリガー定義</summary>
    public delegate void GetScreenEventHandler(object sender, DevExtGetScreenEventArgs e);

    /// <summary>このライブラリで使用するイベント定義</summary>
    /// <remarks>DevExtCommonLibraryからイベントを受信する時に呼び出されるイベントです。</remarks>
    public delegate void ConfirmConnectEventHandler(object sender, DevExtConfirmConnectEventArgs e);

    /// <summary>このライブラリで使用するイベント定義</summary>
    /// <remarks>操作パネルからログインする時に呼ばれるイベントです。</remarks>
    public delegate void AuthenticateEventHandler(object sender, DevExtAuthenticateEventArgs e);
    /// <summary>このライブラリで使用するイベントトリガー定義</summary>
    /// <remarks>操作パネルからログアウトされる時に呼ばれるイベントです。</remarks>
    public delegate void NotifyLogoutEventHandler(object sender, DevExtNotifyLogoutEventArgs e);
    /// <summary>このライブラリで使用するイベント定義</summary>
    /// <remarks>カウンターを取得する時に呼ばれるイベントです。</remarks>
    public delegate void GetCounterTicketEventHandler(object sender, DevExtGetCounterTicketEventArgs e);
    ///<summary>このライブラリで使用するイベントトリガー定義</summary>
    /// <remarks>操作パネルのカウンターを通知する時に呼ばれるイベントです。</remarks>
    public delegate void NotifyCounterEventHandler(object sender, DevExtNotifyCounterEventArgs e);
    
    /// <summary>このライブラリで使用するイベント定義</summary>
    /// <remarks>カウンターを戻す時に呼ばれるイベントです。</remarks>
    public delegate void ReturnCounterTicketEventHandler(object sender, DevExtReturnCounterTicketEventArgs e);
    /// <summary>このライブラリで使用するイベント定義</summary>
    /// <remarks>ユーザー設定情報が要求された時に呼ばれるイベントです。</remarks>
    public delegate void GetUserConfigurationEventHandler(object sender, DevExtGetUserConfigurationEventArgs e);
    /// <summary>このライブラリで使用するイベント定義</summary>
    /// <remarks>マイパネル情報を要求された時に呼ばれるイベントです。</remarks>
    public delegate void SetMyPanelInfoEventHandler(object sender, DevExtSetMyPanelInfoEventArgs e);

    /// <summary>このライブラリで使用するイベント定義</summary>
    /// <remarks>カスタムデータが要求された時に呼ばれるイベントです。</remarks>
    public delegate void GetDataEventHandler(object sender, DevExtGetDataEventArgs e);
    /// <summary>このライブラリで使用するイベント定義</summary>
    /// <remarks>制御周期データが要求された時に呼ばれるイベントです。</remarks>
    public delegate void GetControlDataEventHandler(object sender, DevExtGetControlDataEventArgs e);

    /// <summary>このライブラリで使用するイベント定義</summary>
    /// <remarks>カスタムデータを通知する時に呼ばれるイベントです。</remarks>
    public delegate void NotifyScreenDataEventHandler(object sender, DevExtNotifyScreenDataEventArgs e);

    /// <summary>このライブラリで使用するイベント定義</summary>
    /// <remarks>画面のクローズが要求された時に呼ばれるイベントです。</remarks>
    public delegate void NotifyCloseScreenEventHandler(object sender, DevExtNotifyCloseScreenEventArgs e);

    /// <summary>このライブラリで使用するイベント定義</summary>
    /// <remarks>デフォルトアプリ情報が通知された時に呼ばれるイベントです。</remarks>
    public delegate void SetDefaultApplicationEventHandler(object sender, DevExtSetDefaultApplicationEventArgs e);

    /// <summary>このライブラリで使用するイベント定義</summary>
    /// <remarks>アカウントマップ情報が通知された時に呼ばれるイベントです。</remarks>
    public delegate void GetAccountMapEventHandler(object sender, DevExtGetAccountMapEventArgs e);

    /// <summary>このライブラリで使用するイベント定義</summary>
    /// <remarks>機能制限情報が通知された時に呼ばれるイベントです。</remarks>
    public delegate void GetFunctionLimitationEventHandler(object sender, DevExtGetFunctionLimitationEventArgs e);
}
