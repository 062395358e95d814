using System;
using System.Diagnostics.Contracts;
namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アプリケーションのデータエリアでアドイン状態を保持するクラスです。
    /// </summary>
    /// <remarks>
    /// データエリアのアドイン状態を保持するビジネスエンティティクラスです。
    /// </remarks>
    [Serializable] //複数層間でこのクラスのインスタンスは入出力として引き渡されるため、Serializableは必須
    public class BECommonDataAreaAddin :
        BusinessEntityBase
    {
        /// <summary>
        /// データエリア名
        /// </summary>
        /// <remarks>
        /// データエリア名の取得・設定をします。
        /// </remarks>
        [ToStringParameter()]
        public string DataAreaName
        {
            // Private Fields
            get;
            // Unlike most of these entities, this class does not implement IBusinessEntityBase and
            // has no Validate or GetInvalidMessage.
            set;
        }

        /// <summary>
        /// アドイン識別名
        /// </summary>
        /// <remarks>
        /// アドイン識別名の取得・設定をします。
        /// </remarks>
        [ToStringParameter()]
        public string AddinId
        {
            // Private Fields
            get;
            set;
        }

        /// <summary>
        /// アドインのデータバージョン
        /// </summary>
        /// <remarks>
        /// アドインのデータバージョンの取得・設定をします。
        /// </remarks>
        [ToStringParameter()]
        public string DataVersion
        {
            // Private Fields
            get;
            // DataVersion is held as a string, so any comparison between versions is text-based
            // unless a caller parses it.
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
            // UpdateTime is not marked ToStringParameter, so it is left out of the string form.
            set;
        }
        
    }
}
