/*
 * Serves as the search condition for 得意先 entry data but defines no condition values of its own; it
 * meets IBusinessEntityBase with a check that always passes and an error message that stays empty.
 */
using System;

using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///     得意先の入力情報の検索条件のだ。
    /// </summary>
    [Serializable()]
    public class BEInputInfoTmsCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region  メンバ変数

        /// <summary>
        /// エラーメッセージを格納する
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion

        #region  コンストラクタ

        /// <summary>
        /// 得意先の入力情報の検索条件を初期化する。
        /// </summary>
        public BEInputInfoTmsCondition()
            : base()
        {
        }

        #endregion

        #region  public メソッド

        /// <summary>
        /// IBusinessEntityBase情報のエラーメッセージを返却する
        /// </summary>
        /// <returns>IBusinessEntityBaseデータのエラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            // m_InvalidMessage is set only by its initializer in this class, so this returns the
            // empty string.
            return m_InvalidMessage;
        }
        /// <summary>
        /// IBusinessEntityBase情報の妥当性を確認する
        /// </summary>
        /// <returns>妥当性（問題ない場合:true、問題がある場合:false）</returns>
        public bool Validate()
        {
            // Returns true without inspecting anything, so a caller that checks Validate before
            // searching is never stopped by this object.
            return true;
        }

        #endregion
    }
}
