/*
 * Carries the outcome of an account lifetime check and derives flags from the inherited Status and
 * ErrorCode. Lockout and forced password change are recognized by an error code that starts with
 * the component code and ends with a constraint code, and only when the result is not Success. The
 * advisory password-change flag and the remaining-days count come from NewPasswordRequired and
 * ValidPasswordSpan.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アカウント有効期間チェック情報を表すビジネスインジケータクラス
    /// </summary>
    [System.SerializableAttribute()]
    public class BIAccountLifetimeResult : BusinessResult
    {
        #region 定数
        /// <summary>
        /// ビジネスコンポーネントコード
        /// </summary>
        public const string BusinessComponentCode = "BCSES";

        /// <summary>
        /// アカウントロックアウト条件
        /// </summary>
        public const string LockoutConstraintCode = "307";

        /// <summary>
        /// パスワード有効期間の制限条件
        /// </summary>
        public const string PasswordEnabledConstraintCode = "308";
        #endregion

        #region プロパティ
        /// <summary>
        /// パスワードの変更が必要か
        /// </summary>
        public bool NewPasswordRequired { get; set; }

        /// <summary>
        /// パスワードの有効期限
        /// </summary>
        public TimeSpan ValidPasswordSpan { get; set; } 
        #endregion

        #region 拡張プロパティ
        /// <summary>
        /// アカウントロックアウトされているかどうか
        /// </summary>
        public bool IsLockedout
        {
            get
            {
                if (Status == BusinessStatus.Success)
                {
                    return false;
                }

                // Example: ErrorCode 'BCSES307' gives true here, while 'BCSES308' gives false here
                // and true in IsForceChangePassword.
                return ErrorCode.StartsWith(BusinessComponentCode) && ErrorCode.EndsWith(LockoutConstraintCode);
            }
        }

        /// <summary>
        /// パスワードの変更が強制的に必要かどうか
        /// </summary>
        public bool IsForceChangePassword
        {
            get
            {
                if (Status == BusinessStatus.Success)
                {
                    return false;
                }

                return ErrorCode.StartsWith(BusinessComponentCode) && ErrorCode.EndsWith(PasswordEnabledConstraintCode);
            }
        }

        /// <summary>
        /// パスワードの変更が必要になるか
        /// </summary>
        public bool IsRequiredChangePassword
        {
            get
            {
                // A failed result never asks for a change through this property; any other status
                // returns NewPasswordRequired.
                if (Status == BusinessStatus.Failure)
                {
                    return false;
                }

                return NewPasswordRequired;
            }
        }

        /// <summary>
        /// パスワードの変更が必要になるまでのあと何日かの指定
        /// </summary>
        public int RemainValidPasswordDays
        {
            get
            {
                // Partial days round up: a span of 2.1 days gives 3, and -0.5 days gives 0.
                return (int)Math.Ceiling(ValidPasswordSpan.TotalDays);
            }
        }
        #endregion
    }
}
