/*
 * Holds the source and target data-area names for a copy and checks them. The two public static
 * validators share ValidateDataArea, so both names follow one rule set and differ only in the
 * caption used in messages. Validate runs both checks in throwing mode and collects every failure
 * message. It stores the result where GetInvalidMessage and the InvalidMessage property both read
 * it, so call Validate before reading the message, since nothing else fills it.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// コピーに関する条件を保持します。
    /// </summary>
    [Serializable]
    public class BEAppBaseCopyCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// コピー元となるデータ領域を表す項目名
        /// </summary>
        public const string SourceDataAreaCaption = "コピー元となるデータ領域";
        /// <summary>
        /// コピー先となるデータ領域を表す項目名
        /// </summary>
        public const string TargetDataAreaCaption = "コピー先のデータ領域";

        /// <summary>
        /// コピー元となるデータ領域
        /// </summary>
        [ToStringParameter]
        public string SourceDataArea { get; set; }

        /// <summary>
        /// コピー元となるデータ領域を検証します。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="throwOnError"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static bool ValidateSourceDataArea(string value, bool throwOnError, object tag)
        {
            return ValidateDataArea(SourceDataAreaCaption, value, throwOnError, tag);
        }

        /// <summary>
        /// コピー先となるデータ領域
        /// </summary>
        [ToStringParameter]
        public string TargetDataArea { get; set; }

        /// <summary>
        /// コピー先となるデータ領域を検証します。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="throwOnError"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static bool ValidateTargetDataArea(string value, bool throwOnError, object tag)
        {
            return ValidateDataArea(TargetDataAreaCaption, value, throwOnError, tag);
        }
        /// <summary>
        /// データ領域名を検証する内部処理
        /// </summary>
        /// <returns></returns>
        private static bool ValidateDataArea(string caption, string value, bool throwOnError, object tag)
        {
            // The checks run in order and the first failure throws, so CheckEmpty and CheckLength
            // never see null. The same limit of 20 characters applies to the source and the target
            // area alike.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(value, caption, tag);
                EntityValidator.CheckEmpty(value, caption, tag);
                EntityValidator.CheckLength(value, 20, caption, tag);
            });
        }
        /// <summary>
        /// Invalidメッセージを保持
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// Invalidメッセージを取得・設定します。
        /// </summary>
        protected string InvalidMessage
        {
            get { return this.m_InvalidMessage; }
            set { this.m_InvalidMessage = value; }
        }

        /// <summary>
        /// 自身のデータチェックを行います。
        /// </summary>
        /// <returns></returns>
        public virtual bool Validate()
        {
            var errorMessage = new System.Text.StringBuilder();
            // Cleared on each run so that a message from an earlier failed call does not survive a
            // later successful one.
            this.m_InvalidMessage = string.Empty;

            // Each check sits in its own try block, so a failure in the source area still lets the
            // target area be checked. With both invalid, two lines end up in the message.
            try
            {
                ValidateSourceDataArea(this.SourceDataArea, true, this);
            }
            catch (TormetoBEException e)
            {
                errorMessage.AppendLine(e.Message);
            }
            try
            {
                ValidateTargetDataArea(this.TargetDataArea, true, this);
            }
            catch (TormetoBEException e)
            {
                errorMessage.AppendLine(e.Message);
            }

            // Any appended text means at least one check failed. The stored message keeps one line
            // per failure, ending with the line break AppendLine adds.
            if (0 < errorMessage.Length)
            {
                this.m_InvalidMessage = errorMessage.ToString();
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// エラーメッセージを取得する。
        /// </summary>
        /// <returns></returns>
        public virtual string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }
    }
}
