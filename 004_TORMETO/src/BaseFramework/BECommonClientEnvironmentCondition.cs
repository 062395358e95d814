using System;
using System.Text;
using System.Diagnostics.Contracts;
namespace TORMETO.BaseFramework
{
    /// <summary>
    ///     お客様環境クライアントコンテキスト抽出条件
    /// </summary>
    /// <remarks>
    ///     お客様環境クライアントコンテキスト抽出条件のビジネスエンティティクラスです。
    /// </remarks>
    [Serializable] //複数層間でこのクラスのインスタンスは入出力として引き渡されるため、Serializableは必須
    public class BECommonClientEnvironmentCondition
        :
        BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        ///     ユーザーID
        /// </summary>
        /// <remarks>
        /// ユーザーIDのプロパティです。
        /// Null可能：不可
        /// </remarks>
        /// 
        public string UserId
        {
            // Private Fields
            get;
            // UserId, ComputerName and Module are documented as non-nullable, but this class never
            // checks them.
            set;
        }

        /// <summary>
        ///     利用コンピュータ名
        /// </summary>
        /// <remarks>
        /// 利用コンピュータ名のプロパティです。
        /// Null可能：不可
        /// </remarks>
        /// 
        public string ComputerName
        {
            // Private Fields
            get;
            set;
        }

        /// <summary>
        ///     モジュール識別名
        /// </summary>
        /// <remarks>
        /// モジュール識別名のプロパティです。
        /// Null可能：不可
        /// </remarks>
        /// 
        public string Module
        {
            // Private Fields
            get;
            set;
        }

        #region プライベート メンバ
        /// <summary>
        /// 無効時の理由を保持する変数
        /// </summary>
        private String m_InvalidMessage;
        #endregion

        #region パブリック メソッド
        /// <summary>
        /// お客様環境クライアントコンテキスト抽出条件の有効性を検証します。
        /// </summary>
        /// <returns>True:検証成功  False:検証失敗</returns>
        /// <remarks>プロパティに値が不足している場合は無効と判断して検証失敗します。</remarks>
        /// <example> <code>
        /// リンク：<see cref="GetInvalidMessage"/>
        /// </code></example>
        /// <contracts>
        /// <revision date="2012/06/01">
        /// 新規作成
        /// </revision>
        /// </contracts>
        public Boolean Validate()
        {
            // The builder is never appended to, so it stays empty and the method always returns
            // true with the invalid message left null.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Clearing the message first means a message from an earlier call never survives a
            // later call to Validate.
            this.m_InvalidMessage = null;

            // Any text collected in the builder marks the condition invalid; that text becomes the
            // message read by GetInvalidMessage.
            if (sb.Length > 0)
            {
                this.m_InvalidMessage = sb.ToString();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 無効時の理由を取得する
        /// </summary>
        /// <returns>無効な場合、無効要素を取得できます、破棄もしくは有効化した場合、空の戻り値が返されます。</returns>
        /// <remarks>
        /// 無効要素はCSV形式で構成されており、
        /// 例：「属性名=値(理由1),属性名=値(理由2)」のように戻り値として受け取れます。
        /// 無効理由：
        /// Null,NotNumeric(数値以外)、MinValue(最小値以下)、MaxValue(最大値以上)、NotMatch(書式不正)、TooLong(桁数制約エラー)
        /// </remarks>
        public String GetInvalidMessage()
        {
            // This returns null until a failing Validate sets it, and again after a passing
            // Validate clears it, so callers must allow for null rather than an empty string.
            return this.m_InvalidMessage;
        }
        #endregion
    }
}
