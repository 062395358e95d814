using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// クライアントプログラムのプロセス情報
    /// </summary>
    public interface IClientProcess
    {
        /// <summary>ランチャーからの呼出しを受け取るオブジェクト</summary>
        IClientCallReceiver CallReceiver { get; }

        /// <summary>呼出し元の ID</summary>
        string CallerId { get; }
    }

    /// <summary>
    /// ランチャー (メニュー) 側でクライアントからの呼出しを受け取るオブジェクト
    /// </summary>
    public interface IClientCallReceiver
    {
        /// <summary>アプリケーション識別 ID</summary>
        string AppId { get; }

        /// <summary>アプリケーションの別名</summary>
        string AppAlias { get; }

        /// <summary>アプリケーションのオプション (カンマ区切り)</summary>
        string AppOptions { get; }

        /// <summary>ログオンの認証の種類</summary>
        CertifyType CertifyType { get; }

        /// <summary>データベースの照合順序</summary>
        DatabaseCollationType Collation { get; }

        /// <summary>ログオン中のデータ領域</summary>
        string LogOnDataArea { get; }

        /// <summary>ログオン中のユーザー ID</summary>
        string LogOnUserId { get; }

        /// <summary>通知</summary>
        event EventHandler Notify;

        /// <summary>ランチャーのメニューを前面にします。</summary>
        void ActivateLauncherMenu();

        /// <summary>クライアントへ通知します。</summary>
        void CallbackClient(Guid clientGuid, object callbackState);

        /// <summary>クライアントの表題を返します。</summary>
        string GetCaption(Guid clientGuid);

        /// <summary>起動時の情報を返します。</summary>
        IDictionary<string, object> GetInvocationInfo(Guid clientGuid);

        /// <summary>プログラムの権限を返します。</summary>
        List<BECommonProgramLevelPerm> GetProgramPerms(Guid clientGuid);

        /// <summary>別のクライアントを起動します。</summary>
        ClientLaunchResult LaunchAnotherClient(Guid clientGuid, string targetProgramId, object launchState, bool alwaysNewLaunch);

        /// <summary>ランチャーへ要求を送ります。</summary>
        void PostRequest(Guid clientGuid, ClientRequestType requestType, object requestState);

        /// <summary>他のクライアントへ更新を通知します。</summary>
        void UpdateClients(Guid clientGuid, string[] programIds, object updateState);
    }

    /// <summary>
    /// バージョン情報を返す呼出し受け取りオブジェクト
    /// </summary>
    public interface IClientCallReceiver2 : IClientCallReceiver
    {
        /// <summary>バージョン設定</summary>
        VersionSettings VersionSettings { get; }
    }

    /// <summary>
    /// グループ会社の情報を返す呼出し受け取りオブジェクト
    /// </summary>
    public interface IClientCallReceiverGroupCompany : IClientCallReceiver
    {
        /// <summary>グループ会社の種類</summary>
        GroupCompanyType GroupCompanyType { get; }

        /// <summary>グループ会社のグループ ID</summary>
        Guid GroupCompanyGroupId { get; }
    }

    /// <summary>グループ会社の種類</summary>
    public enum GroupCompanyType
    {
        /// <summary>グループ会社でない</summary>
        None = 0,
    }

    /// <summary>クライアントの起動結果</summary>
    public enum ClientLaunchResult
    {
        /// <summary>起動できなかった</summary>
        Failed = 0,
    }

    /// <summary>ランチャーへの要求の種類</summary>
    public enum ClientRequestType
    {
        /// <summary>アドレス帳を起動する</summary>
        LaunchAddressBook = 0,
    }
}
