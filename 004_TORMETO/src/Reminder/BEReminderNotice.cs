/*
 * Carries the settings for a reminder notification: the application's certify type, which kind of
 * users to notify, the names of the data areas to notify, and the tasks. Static per-field
 * validators check the two enum values and the name list. Validate runs them with throwOnError
 * true, collects each caught TormetoBEException message, stores the joined text for
 * GetInvalidMessage, and returns false when any check failed. Tasks has no initializer, so it
 * starts null, and Validate does not look at it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダー押下通知
    /// </summary>
    public class BEReminderNotice : BusinessEntityBase
    {
        #region キャプション

        /// <summary>
        /// アプリケーションの認証方式の表示名
        /// </summary>
        public const string CertifyTypeCaption = "アプリケーションの認証方式";

        /// <summary>
        /// 通知対象ユーザーの種類の表示名
        /// </summary>
        public const string UserTypeCaption = "通知対象ユーザーの種類";

        /// <summary>
        /// 通知対象のデータ領域の表示名
        /// </summary>
        public const string DataAreaNamesCaption = "通知対象のデータ領域";

        #endregion

        #region フィールド/プロパティ

        /// <summary>
        /// アプリケーションの認証方式
        /// </summary>
        public ApplicationCertifyType CertifyType { get; set; }

        /// <summary>
        /// 通知対象ユーザーの種類
        /// </summary>
        public ReminderNoticeUserType UserType { get; set; }

        /// <summary>
        /// 通知対象のデータ領域
        /// </summary>
        public List<string> DataAreaNames { get; set; } = new List<string>();

		/// <summary>
		/// 通知対象のタスク
		/// </summary>
		public List<BEReminderTask> Tasks { get; set; }

		/// <summary>
		/// Holds the failure text from the latest Validate call and stays empty until a run fails.
		/// </summary>
		private string m_InvalidMessage = string.Empty;

		#endregion

		#region 静的メソッド

		/// <summary>
		/// 「アプリケーションの認証方式」が異常か検証する
		/// </summary>
		/// <param name="certifyType">値</param>
		/// <param name="throwOnError">異常時に例外とするかどうか</param>
		/// <returns>正否</returns>
		public static bool ValidateCertifyType(ApplicationCertifyType certifyType, bool throwOnError = false, object tag = null)
        {
            // CertifyType is checked against the members of ApplicationCertifyType, with its
            // caption used for the message.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckEnum(certifyType, typeof(ApplicationCertifyType), CertifyTypeCaption, tag);
            });
        }

        /// <summary>
        /// 「通知対象のデータ領域」が異常か検証する
        /// </summary>
        /// <param name="dataAreaNames">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateDataAreaNames(List<string> dataAreaNames, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // The null check comes before the count check, which is given 1 and null as its
                // bounds. A notice whose DataAreaNames is still the empty list from its
                // initializer therefore fails here until a name is added.
                EntityValidator.CheckNull(dataAreaNames, DataAreaNamesCaption, tag);
                EntityValidator.CheckCollectionCount(dataAreaNames, 1, null, DataAreaNamesCaption, tag);
            });
        }

        /// <summary>
        /// 「通知対象ユーザーの種類」が異常か検証する
        /// </summary>
        /// <param name="userType">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateUserType(ReminderNoticeUserType userType, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // UserType is checked against the members of ReminderNoticeUserType.
                EntityValidator.CheckEnum(userType, typeof(ReminderNoticeUserType), UserTypeCaption, tag);
            });
        }

        #endregion

        #region インスタンス メソッド

        /// <summary>
        /// エンティティ不正の際には通知メッセージを返却する
        /// </summary>
        /// <returns>通知メッセージ</returns>
        public string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// エンティティが異常値であるかの検証
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            StringBuilder message = new StringBuilder();
            // Reset so that a message from an earlier failed run does not survive a passing one.
            this.m_InvalidMessage = string.Empty;

            try
            {
                // Each of the three checks has its own try block, so every failing field adds its
                // own line to the message. Each field's value is passed as the tag.
                ValidateCertifyType(this.CertifyType, true, this.CertifyType);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            try
            {
                ValidateUserType(this.UserType, true, this.UserType);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            try
            {
                // The list itself is passed as tag, so the exception carries the whole collection
                // rather than a single name.
                ValidateDataAreaNames(this.DataAreaNames, true, this.DataAreaNames);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            // 異常値が存在した場合、エラー通知
            if (0 < message.Length)
            {
                // The stored text holds one line per failed check and ends with a line break.
                this.m_InvalidMessage = message.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// エンティティ複製
        /// </summary>
        /// <param name="obj">複製先</param>
        public void CopyTo(BEReminderTask obj)
        {
            // Passes the target to the base copy as object. Which members are copied is decided by
            // the base class.
            base.CopyTo((object)obj);
        }

        /// <summary>
        /// オブジェクト複製
        /// </summary>
        /// <returns>複製したエンティティ</returns>
        public new BEReminderNotice Clone()
        {
            // Hides the base Clone with a typed return, so calls made through a base-type
            // reference do not reach this method.
            return (BEReminderNotice)base.Clone();
        }

        #endregion
    }
}
