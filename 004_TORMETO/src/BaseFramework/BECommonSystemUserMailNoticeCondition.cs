namespace TORMETO.BaseFramework
{
    /// <summary>
    /// システムユーザーメール通知設定の取得条件を表します。
    /// </summary>
    public class BECommonSystemUserMailNoticeCondition : global::TORMETO.BaseFramework.Common.BEConditionBase
    {
        /// <summary>
        /// メールアカウントIDを取得します。
        /// </summary>
        public global::TORMETO.BaseFramework.Common.BEConditionInt MailId { get; } = new global::TORMETO.BaseFramework.Common.BEConditionInt(BECommonSystemUserMailNotice.MailIdCaption);

        /// <summary>
        /// アプリケーション識別IDを取得します。
        /// </summary>
        public global::TORMETO.BaseFramework.Common.BEConditionString AppId { get; } = new global::TORMETO.BaseFramework.Common.BEConditionString(BECommonSystemUserMailNotice.AppIdCaption, BECommonSystemUserMailNotice.AppIdLength);

        /// <summary>
        /// 通知の種類を取得します。
        /// </summary>
        public global::TORMETO.BaseFramework.Common.BEConditionString NoticeType { get; } = new global::TORMETO.BaseFramework.Common.BEConditionString(BECommonSystemUserMailNotice.NoticeTypeCaption, BECommonSystemUserMailNotice.NoticeTypeLength);

        /// <summary>
        /// メールアドレス設定の取得条件を取得または設定します。
        /// </summary>
        public BECommonSystemUserMailAccountCondition MailAccountCondition { get; set; }

        /// <summary>
        /// 操作ロックを取得するか否かを取得し設定します
        /// </summary>
        public bool WithUpdateLock { get; set; }

        /// <summary>
        /// アカウントを含めて取得するか否かを取得し設定します。
        /// </summary>
        public bool WithMailAccount { get; set; }
    }
}
