/*
 * Entity base that runs CreateInvalidMessage in Validate and keeps the resulting text for
 * GetInvalidMessage.
 */
using System;

namespace TORMETO.BaseFramework.Common
{
    [Serializable]
    public class BusinessEntityBase2 : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// Starts empty, so GetInvalidMessage returns an empty string until Validate has run. Each
        /// Validate call overwrites it.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// 妥当性チェックで失敗した場合のメッセージを返す
        /// </summary>
        /// <returns></returns>
        public string GetInvalidMessage() => m_InvalidMessage;

        /// <summary>
        /// 妥当性チェックを行います。
        /// </summary>
        /// <returns>true: 成功、false: 失敗</returns>
        public virtual bool Validate()
        {
            return string.IsNullOrEmpty(m_InvalidMessage = this.CreateInvalidMessage());
        }

        /// <summary>
        /// 妥当性チェックで失敗した場合のメッセージを作成する
        /// </summary>
        /// <returns></returns>
        protected virtual string CreateInvalidMessage()
        {
            // Subclasses must override this before Validate is called, as BEConditionBase does.
            throw new NotImplementedException();
        }
    }
}
