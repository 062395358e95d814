using System.Security.Policy;


namespace TORMETO.Subscription
{
    /// <summary>
    /// 認証の方式
    /// </summary>
    public enum ActivationCertifyType
    {
        /// <summary>
        /// オンプレミス認証
        /// </summary>
        OnPremises,

        /// <summary>
        /// クラウド認証
        /// </summary>
        Cloud,

        /// <summary>
        /// クラウド緊急認証
        /// </summary>
        CloudEmergency,
    }
}
