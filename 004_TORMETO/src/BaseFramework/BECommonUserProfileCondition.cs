/*
 * Holds the search conditions for user profiles. Validate requires only DataArea; UserId,
 * ProfileKey and SharedProgramId may be left null or empty. Any failure text is kept for
 * GetInvalidMessage.
 */
using System;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>ユーザープロフィール検索条件ビジネスエンティティクラス。</summary>
    [Serializable()]
    public class BECommonUserProfileCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region メンバー変数

        /// <summary>
        /// 不正プロパティメッセージ。
        /// </summary>
        private string m_InvalidMessage;

        #endregion

        #region プロパティ

        /// <summary>
        /// ユーザーＩＤを取得／設定します。
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// データ領域を取得／設定します。
        /// </summary>
        public string DataArea { get; set; }

        /// <summary>
        /// プロファイルの識別キーを取得／設定します。
        /// </summary>
        public string ProfileKey { get; set; }

        /// <summary>
        /// 共有プログラムIDを取得／設定します。
        /// </summary>
        public string SharedProgramId { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        /// インスタンスの値を検証します。
        /// </summary> 
        /// <returns>妥当な場合は true を、妥当でない場合は false を返します。</returns>
        public bool Validate()
        {
            var message = new StringBuilder();
            // Reset to null, so a passing call leaves GetInvalidMessage returning null.
            m_InvalidMessage = null;

            // データ領域
            if (string.IsNullOrEmpty(this.DataArea)) { message.AppendLine("データ領域に null または 空文字列を設定することはできません。"); }

            // エラーメッセージの作成
            if (0 < message.Length)
            {
                // Only the DataArea rule can add a line, so a failure message always holds exactly
                // that one line.
                m_InvalidMessage = message.ToString();
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// 不正なプロパティが存在する場合、<see cref="Validate"/> の実行により設定される不正プロパティメッセージを取得します。
        /// </summary>
        /// <returns>不正プロパティメッセージ。</returns>
        public string GetInvalidMessage()
        {
            // Null until Validate has run and failed, and again after any call that passes.
            return this.m_InvalidMessage;
        }

        #endregion
    }
}
