using System;
using System.Diagnostics.Contracts;
namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アプリケーションのデータエリア別にユーザーの情報を保持するクラスです。
    /// </summary>
    /// <remarks>
    /// データエリア別にユーザーの情報を保持するビジネスエンティティクラスです。
    /// </remarks>
    [Serializable] //複数層間でこのクラスのインスタンスは入出力として引き渡されるため、Serializableは必須
    public class BECommonDataAreaUserCache
        :
        BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// データエリア名
        /// </summary>
        /// <remarks>データベースに格納されているデータエリア名を取得、設定できます。</remarks>
        [ToStringParameter()]
        public string DataAreaName
        {
            // Private Fields
            get;
            // The five properties marked ToStringParameter are DataAreaName, AppId, UserId and the
            // two others above; the cache values below are not marked.
            set;
        }

        /// <summary>
        /// アプリケーションの識別名
        /// </summary>
        /// <remarks>
        /// アプリケーションが設定するアプリケーションの識別名を取得、設定できます。
        /// 本プロパティは別のプロパティと複合してデータベースに格納される。
        /// </remarks>
        [ToStringParameter()]
        public string AppId
        {
            // Private Fields
            get;
            // The documentation says AppId is stored in the database combined with another
            // property.
            set;
        }

        /// <summary>
        /// ユーザー識別子
        /// </summary>
        /// <remarks>
        /// データベースに格納されているユーザー識別子を取得、設定できます。
        /// 本プロパティは別のプロパティと複合してデータベースに格納される。
        /// </remarks>
        [ToStringParameter()]
        public string UserId
        {
            // Private Fields
            get;
            set;
        }

        /// <summary>
        /// データエリアにアクセスした年月日
        /// </summary>
        /// <remarks>データエリアにアクセスした日時を取得、設定できます。</remarks>
        public DateTime LastAccessTime
        {
            // Private Fields
            get;
            // DateTime defaults to DateTime.MinValue when it is not set, so an unset access time
            // cannot be told apart from that value.
            set;
        }
        

        /// <summary>
        /// データの最終更新日
        /// </summary>
        /// <remarks>
        /// データベースに格納されている「データの最終更新日」を取得、設定できます。
        /// </remarks>
        public DateTime UpdateTime
        {
            // Private Fields
            get;
            set;
        }
        

       #region キャッシュ情報
        /// <summary>
        /// 事業所識別子セッションキャッシュ
        /// </summary>
        public Int32 IdCache
        {
            // Private Fields
            get;
            // Int32 defaults to 0 when it is not set, so 0 cannot be told apart from a cache that
            // was never filled.
            set;
        }

        /// <summary>
        /// 事業所名称セッションキャッシュ
        /// </summary>
        public String NameCache
        {
            // Private Fields
            get;
            set;
        }

        /// <summary>
        /// 事業所略称セッションキャッシュ
        /// </summary>
        public String ShortNameCache
        {
            // Private Fields
            get;
            set;
        }


        /// <summary>
        /// アプリケーション権限セッションキャッシュ
        /// </summary>
        public ApplicationCertifyType AppCertifyCache
        {
            // Private Fields
            get;
            set;
        }

        /// <summary>
        /// アプリケーション年月権限セッションキャッシュ
        /// </summary>
        public SystemUserLevel AppUserLevelCache
        {
            // Private Fields
            get;
            set;
        }

        /// <summary>
        /// 制御プログラムレベルセッションキャッシュ
        /// </summary>
        public Int16 ProgramLevelCache
        {
            // Private Fields
            get;
            // Int16 restricts the program level to values from -32768 to 32767.
            set;
        }

        /// <summary>
        /// 制御プログラムレベル名セッションキャッシュ
        /// </summary>
        public String ProgramLevelNameCache
        {
            // Private Fields
            get;
            set;
        }

        /// <summary>
        /// データエリアユーザー属性セッションキャッシュ
        /// </summary>
        public AreaUserStatus StatusCache
        {
            // Private Fields
            get;
            set;
        }
        
        /// <summary>
        /// データ最終更新日・年月日時分セッションキャッシュ
        /// </summary>
        public DateTime UpdateTimeCache
        {
            //Private Fields
            get;
            // This is a cached copy, separate from UpdateTime, so the two can differ until the
            // cache is refreshed.
            set;
        }

        #endregion

        /// <summary>
        /// 内容を検証する。
        /// </summary>
        /// <returns>検証結果（true：成功、false：失敗）</returns>
        public bool Validate()
        {
            // No property is checked, so every instance passes, including one whose key fields are
            // null.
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
            // This returns String.Empty, not null, so callers can test it with
            // String.IsNullOrEmpty in the same way as the other entities.
            return String.Empty;
        }
    }
}
