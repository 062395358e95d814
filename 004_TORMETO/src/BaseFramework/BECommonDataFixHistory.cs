/*
 * Holds one data-fix history record: the target data area, the fix code, a numeric status, an
 * error code, details and update time, plus the application, user and computer involved. The
 * message field is filled only by Validate, so Validate must run before GetInvalidMessage returns
 * anything useful. Validate checks only that FixCode is present and applies none of the length
 * constants. DataArea, FixCode, Status, ErrorCode and UpdateTime are the properties marked with
 * ToStringParameter.
 */
using System;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// データ修復履歴エンティティ
    /// </summary>
    [Serializable]
    public class BECommonDataFixHistory : BusinessEntityBase, IBusinessEntityBase
    {
        // Field

        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// データエリアの最大文字数
        /// </summary>
        public const int DataAreaLength = 20;

        /// <summary>
        /// アプリケーションIDの最大文字数
        /// </summary>
        public const int AppIdLength = 10;

        /// <summary>
        /// ユーザーIDの最大文字数
        /// </summary>
        public const int UserIdLength = 90;

        /// <summary>
        /// コンピュータ名の最大文字数
        /// </summary>
        public const int ComputerNameLength = 63;

        /// <summary>
        /// 修復コードの最大文字数
        /// </summary>
        public const int FixCodeLength = 20;

        /// <summary>
        /// エラーコードの最大文字数
        /// </summary>
        public const int ErrorCodeLength = 20;

        /// <summary>
        /// 対象データエリア
        /// </summary>
        [ToStringParameter]
        public string DataArea { get; set; }

        public string AppId { get; set; }

        public string UserId { get; set; }

        public string ComputerName { get; set; }

        [ToStringParameter]
        public string FixCode { get; set; }

        [ToStringParameter]
        public Int16 Status { get; set; }

        [ToStringParameter]
        public string ErrorCode { get; set; }

        public string Details { get; set; }

        [ToStringParameter]
        public DateTime UpdateTime { get; set; }

        public bool Validate()
        {
            StringBuilder buff = new StringBuilder();

            // Reset first so that a message from an earlier failed call does not remain after a
            // call that passes.
            m_InvalidMessage = string.Empty;

            // This is the only rule. Null or "" fails, but a value of spaces passes, because
            // IsNullOrEmpty does not trim.
            if (string.IsNullOrEmpty(this.FixCode))
            {
                buff.AppendLine("修復コードが指定されていません。");
            }

            if (0 < buff.Length)
            {
                m_InvalidMessage = buff.ToString();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the text from the most recent Validate call. It is empty before any call and
        /// after a call that passes.
        /// </summary>
        public string GetInvalidMessage()
        {
            return m_InvalidMessage;
        }
    }

}
