using System;
using System.Diagnostics.Contracts;
namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アプリケーションのデータエリア別にユーザー設定を指定するクラスです。
    /// </summary>
    /// <remarks>
    /// データエリア別にユーザー設定の抽出条件を指定するビジネスエンティティクラスです。
    /// </remarks>
    [Serializable] //複数層間でこのクラスのインスタンスは入出力として引き渡されるため、Serializableは必須
    public class BECommonDataAreaUserCacheCondition
        :
        BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// データエリア名
        /// </summary>
        /// <remarks>データベースに格納されているデータエリア名を取得、設定できます。</remarks>
        public string DataAreaName
        {
            // Private Fields
            get;
            // DataAreaName, AppId and UserId are the lookup keys for a user cache entry, matching
            // the same properties on BECommonDataAreaUserCache.
            set;
        }

        /// <summary>
        /// アプリケーションの識別名
        /// </summary>
        /// <remarks>
        /// アプリケーションが設定するアプリケーションの識別名を取得、設定できます。
        /// 本プロパティは別のプロパティと複合してデータベースに格納される。
        /// </remarks>
        public string AppId
        {
            // Private Fields
            get;
            set;
        }

        /// <summary>
        /// ユーザー識別子
        /// </summary>
        /// <remarks>
        /// データベースに格納されているユーザー識別子を取得、設定できます。
        /// 本プロパティは別のプロパティと複合してデータベースに格納される。
        /// </remarks>
        public string UserId
        {
            // Private Fields
            get;
            set;
        }

        /// <summary>
        /// 内容を検証する。
        /// </summary>
        /// <returns>検証結果（true：成功、false：失敗）</returns>
        public bool Validate()
        {
            // No condition is checked, so a condition with null keys still counts as valid.
            return true;
        }

        /// <summary>
        /// 無効な場合、無効要素を取得できます、破棄もしくは有効化した場合、空の戻り値が返されます。
        /// </summary>
        /// <returns>空を返す</returns>
        /// <remarks>
        /// 無効要素はCSV形式で構成されており、
        /// 例：「属性名=値(理由1),属性名=値(理由2)」のように戻り値として受け取れます。
        /// <para>
        /// 無効理由：
        /// Null,NotNumeric(数値以外)、MinValue(最小値以下)、MaxValue(最大値以上)、NotMatch(書式不正)、TooLong(桁数制約エラー)
        /// </para>
        /// </remarks>
        public string GetInvalidMessage()
        {
            // This is always empty, matching Validate, which always succeeds.
            return String.Empty;
        }
    }
}
