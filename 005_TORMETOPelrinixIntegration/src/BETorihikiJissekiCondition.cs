/*
 * Provides the validation pair of a search condition with no criteria. Validate always returns
 * true, and GetInvalidMessage always returns an empty string.
 */
using System;

using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 取引実績条件
    /// </summary>
    [Serializable]
    public class BETorihikiJissekiCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// Never assigned after its initializer, so it stays empty.
        /// </summary>
        private string m_InvalidMessage = String.Empty;         // バリデーションエラー時のメッセージ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BETorihikiJissekiCondition()
            : base()
        {
        }

        #region バリデーション

        /// <summary>
        /// バリデーションエラー時のメッセージを取得する
        /// </summary>
        /// <returns></returns>
        public string GetInvalidMessage()
        {
            return m_InvalidMessage;
        }

        /// <summary>
        /// バリデーション
        /// </summary>
        /// <returns>妥当な場合 true、妥当でない場合 false</returns>
        public bool Validate()
        {
            // Always succeeds, as no fields exist to check.
            return true;
        }
        #endregion
    }
}
