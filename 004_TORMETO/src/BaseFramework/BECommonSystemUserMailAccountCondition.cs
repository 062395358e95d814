namespace TORMETO.BaseFramework
{
    /// <summary>
    /// システムユーザーメールアカウントの取得条件を表します。
    /// </summary>
    public class BECommonSystemUserMailAccountCondition : global::TORMETO.BaseFramework.Common.BEConditionBase
    {
        /// <summary>
        /// IDを取得します。
        /// </summary>
        public global::TORMETO.BaseFramework.Common.BEConditionInt Id { get; } = new global::TORMETO.BaseFramework.Common.BEConditionInt(BECommonSystemUserMailAccount.IdCaption, new int?(0));

        /// <summary>
        /// システムユーザーIDを取得します。
        /// </summary>
        public global::TORMETO.BaseFramework.Common.BEConditionString SystemUserId { get; } = new global::TORMETO.BaseFramework.Common.BEConditionString(BECommonSystemUserMailAccount.SystemUserIdCaption, BECommonSystemUserCondition.UserIdLength);

        /// <summary>
        /// 状態を取得します。
        /// </summary>
        public global::TORMETO.BaseFramework.Common.BEConditionEnum<SystemUserMailAccountStatus> Status { get; } = new global::TORMETO.BaseFramework.Common.BEConditionEnum<SystemUserMailAccountStatus>(BECommonSystemUserMailAccount.StatusCaption);

        /// <summary>
        /// システムユーザーメール通知設定の取得条件を取得または設定します。
        /// </summary>
        public BECommonSystemUserMailNoticeCondition NoticeCondition { get; set; }

        /// <summary>
        /// システムユーザーの取得条件を取得または設定します。
        /// </summary>
        public BECommonSystemUserCondition SystemUserCondition { get; set; }
    }
}
