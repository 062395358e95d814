/*
 * Holds the search conditions for user configuration records. Five columns each have a single
 * value, a list and an operator: application id, computer id, user id, backup computer id and
 * authentication code. Assigning a value sets its operator to Equal and assigning a list sets
 * CollectionEqual, so whichever was assigned last decides how that column is matched. The
 * entity-based constructor fills the three key columns from a configuration, Sort defaults to the
 * UserId column, and WithUpdlock marks a search done with an update lock. Validate performs no
 * checks and always returns true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.AutoBackup;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// AutoBackupUserConfiguration を検索するための条件。
    /// </summary>
    [Serializable]
    public class BEAutoBackupUserConfigurationCondition
        : BusinessEntityBase
    {
        #region フィールド
        private string m_AppId;
        /// <summary>
        /// Each operator field starts at the enum's default value. It changes only through its
        /// value setter, its list setter or its Operator property.
        /// </summary>
        private WhereQueryOperator m_AppIdOperator;
        /// <summary>
        /// Lists start empty, not null. Adding to a returned list leaves the operator unchanged;
        /// only assigning a new list sets CollectionEqual.
        /// </summary>
        private List<string> m_AppIdCollection = new List<string>();
        /// <summary>
        /// Guid values start as Guid.Empty and string values as null, and the operator stays at its
        /// default until the property is assigned.
        /// </summary>
        private Guid m_ComputerId;
        private WhereQueryOperator m_ComputerIdOperator;
        private List<Guid> m_ComputerIdCollection = new List<Guid>();
        private string m_UserId;
        private WhereQueryOperator m_UserIdOperator;
        private List<string> m_UserIdCollection = new List<string>();
        private Guid m_BackupComputerId;
        private WhereQueryOperator m_BackupComputerIdOperator;
        private List<Guid> m_BackupComputerIdCollection = new List<Guid>();
        private string m_AuthCode;
        private WhereQueryOperator m_AuthCodeOperator;
        private List<string> m_AuthCodeCollection = new List<string>();
        private string m_Sort = string.Empty;
        /// <summary>
        /// Starts empty and, since Validate never records a failure, stays empty after every call.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="BEAutoBackupUserConfigurationCondition"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BEAutoBackupUserConfigurationCondition()
        {

            // The default order is the bare UserId column name.
            Sort = "UserId";

        }

        /// <summary>
        /// エンティティの情報を利用して
        /// <see cref="BEAutoBackupUserConfigurationCondition"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="entityValue">検索条件に変換するエンティティ。</param>
        public BEAutoBackupUserConfigurationCondition(BEAutoBackupUserConfiguration entityValue)
        {
            Sort = "UserId";
            // 主キーを条件に設定
            {
                // Only AppId, ComputerId and UserId are copied, each through its property so its
                // operator becomes Equal. BackupComputerId and AuthCode keep their default values
                // and operators, and a null entityValue throws NullReferenceException here.
                AppId = entityValue.AppId;
                ComputerId = entityValue.ComputerId;
                UserId = entityValue.UserId;
            }
        }
        #endregion

        #region 公開プロパティ

        /// <summary>
        /// アプリケーション識別IDを取得または設定します。
        /// </summary>
		public string AppId
        {
            get { return m_AppId; }
            set
            {
                m_AppId = value;
                // Example: AppId = "A" followed by AppIdCollection = a new list leaves "A" stored
                // but the operator at CollectionEqual. Setting AppId again switches it back to
                // Equal.
                m_AppIdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// アプリケーション識別IDのコレクションを取得または設定します。
        /// </summary>
		public List<string> AppIdCollection
        {
            get { return m_AppIdCollection; }
            set
            {
                m_AppIdCollection = value;
                m_AppIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// アプリケーション識別IDの比較演算子を取得または設定します。
        /// </summary>
		public WhereQueryOperator AppIdOperator
        {
            get { return m_AppIdOperator; }
            // Assigning the operator directly overrides the last setter's choice without changing
            // the stored value or list.
            set { m_AppIdOperator = value; }
        }
        /// <summary>
        /// コンピュータIDを取得または設定します。
        /// </summary>
		public Guid ComputerId
        {
            get { return m_ComputerId; }
            set
            {
                m_ComputerId = value;
                // The setter does not inspect the value, so assigning Guid.Empty still switches
                // the operator to Equal.
                m_ComputerIdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// コンピュータIDのコレクションを取得または設定します。
        /// </summary>
		public List<Guid> ComputerIdCollection
        {
            get { return m_ComputerIdCollection; }
            set
            {
                m_ComputerIdCollection = value;
                // Assigning a list of Guids switches matching to CollectionEqual even when the
                // list is empty or null, since the setter stores it unchecked.
                m_ComputerIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// コンピュータIDの比較演算子を取得または設定します。
        /// </summary>
		public WhereQueryOperator ComputerIdOperator
        {
            get { return m_ComputerIdOperator; }
            set { m_ComputerIdOperator = value; }
        }
        /// <summary>
        /// システムユーザーIDを取得または設定します。
        /// </summary>
		public string UserId
        {
            get { return m_UserId; }
            set
            {
                m_UserId = value;
                // The UserId setter follows the same rule; a null user id is stored as given and
                // the operator still becomes Equal.
                m_UserIdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// システムユーザーIDのコレクションを取得または設定します。
        /// </summary>
		public List<string> UserIdCollection
        {
            get { return m_UserIdCollection; }
            set
            {
                m_UserIdCollection = value;
                m_UserIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// システムユーザーIDの比較演算子を取得または設定します。
        /// </summary>
		public WhereQueryOperator UserIdOperator
        {
            get { return m_UserIdOperator; }
            set { m_UserIdOperator = value; }
        }
        /// <summary>
        /// バックアップに使用するコンピュータIDを取得または設定します。
        /// </summary>
		public Guid BackupComputerId
        {
            get { return m_BackupComputerId; }
            set
            {
                m_BackupComputerId = value;
                // BackupComputerId is not filled by the entity-based constructor, so its operator
                // changes only when a caller assigns it.
                m_BackupComputerIdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// バックアップに使用するコンピュータIDのコレクションを取得または設定します。
        /// </summary>
		public List<Guid> BackupComputerIdCollection
        {
            get { return m_BackupComputerIdCollection; }
            set
            {
                m_BackupComputerIdCollection = value;
                m_BackupComputerIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// バックアップに使用するコンピュータIDの比較演算子を取得または設定します。
        /// </summary>
		public WhereQueryOperator BackupComputerIdOperator
        {
            get { return m_BackupComputerIdOperator; }
            set { m_BackupComputerIdOperator = value; }
        }
        /// <summary>
        /// 認証コードを取得または設定します。
        /// </summary>
		public string AuthCode
        {
            get { return m_AuthCode; }
            set
            {
                m_AuthCode = value;
                // A null or empty code is stored as given and the operator still becomes Equal.
                // Like BackupComputerId, AuthCode is left out of the entity-based constructor.
                m_AuthCodeOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// 認証コードのコレクションを取得または設定します。
        /// </summary>
		public List<string> AuthCodeCollection
        {
            get { return m_AuthCodeCollection; }
            set
            {
                m_AuthCodeCollection = value;
                // Assigning a list here is the only way AuthCode matching becomes CollectionEqual,
                // apart from setting AuthCodeOperator directly.
                m_AuthCodeOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// 認証コードの比較演算子を取得または設定します。
        /// </summary>
		public WhereQueryOperator AuthCodeOperator
        {
            get { return m_AuthCodeOperator; }
            set { m_AuthCodeOperator = value; }
        }

        /// <summary>
        /// ソート句を取得または設定します。
        /// </summary>
        /// <remarks>
        /// ソート句を使用すると、AutoBackupUserConfiguration を検索する際の並び順を指定できます。
        /// 昇順にソートする場合はカタカナ文字にアンダースコアを付けた文字列で、降順にソートする場合はハイフンを付けた文字列で指定します。
        /// 複数の句を結合すると、最初の句でソートし、それから次の句でソートする、といった具合に複数フィールドでのソートが可能です。
        /// 例）<br/>
        /// ・最初の句でソートし、それから次の句でソート<br/>
        /// 例）<br/>
        /// Sort = "_フィールド名"<br/>
        /// Sort = "_フィールド名,_フィールド名"<br/>
        /// Sort = "_フィールド名,_フィールド名,_フィールド名"
        /// ・最初の句で降順ソート<br/>
        /// 例）<br/>
        /// Sort = "-フィールド名"<br/>
        /// Sort = "-フィールド名,_フィールド名"<br/>
        /// Sort = "-フィールド名,_フィールド名,_フィールド名"
        /// ・フィールド１の用語でリストのソート<br/>
        /// Sort = "_フィールド１,_フィールド２"<br/>
        /// ・フィールド１の用語で降順にリストをソートし、<br/>
        /// 同じフィールド１のエントリで、フィールド２の用語でリストを昇順にソート<br/>
        /// Sort = "-フィールド１,_フィールド２"<br/>
        /// </remarks>
		public string Sort
        {
            get { return m_Sort; }
            // The clause is stored as given with no parsing, so null or empty values are kept
            // unchanged.
            set { m_Sort = value; }
        }

        /// <summary>
        /// 更新ロックを付けて検索するかどうかを取得または設定します。
        /// </summary>
        public bool WithUpdlock { get; set; }

        #endregion

        #region Validate
        // アプリケーション識別IDの妥当性を検査
        public static bool ValidateAppId(string appid, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
            }));
        }
        // コンピュータIDの妥当性を検査
        public static bool ValidateComputerId(Guid computerid, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
            }));
        }
        // システムユーザーIDの妥当性を検査
        public static bool ValidateUserId(string userid, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
            }));
        }
        // バックアップに使用するコンピュータIDの妥当性を検査
        public static bool ValidateBackupComputerId(Guid backupcomputerid, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
            }));
        }
        // 認証コードの妥当性を検査
        public static bool ValidateAuthCode(string authcode, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
            }));
        }
        /// <summary>
        /// エンティティの妥当性を検査します。
        /// </summary>
        /// <returns>
        /// エンティティが妥当である場合は true。
        /// </returns>
        public bool Validate()
        {
            // == 各要素の妥当性のチェック ==
            StringBuilder invalidMsgBuilder = new StringBuilder();

            // No field check runs and nothing is appended. The failure branch below is never
            // taken, so this always returns true after clearing the message.
            m_InvalidMessage = string.Empty;

            // == 合成メッセージの確認 ==
            if (0 < invalidMsgBuilder.Length)
            {
                m_InvalidMessage = invalidMsgBuilder.ToString();
                return false;
            }
            return true;
        }
        #endregion

        #region GetInvalidMessage
        /// <summary>
        /// 妥当性の検査に失敗する理由を説明する文字列を取得します。
        /// </summary>
        /// <remarks>
        /// 妥当性の検査に成功する場合は <c>null</c> 参照を返します。
        /// </remarks>
        /// <returns>
        /// 妥当性の検査に失敗する理由を説明する文字列。
        /// 失敗する理由が無い場合は <c>null</c> 参照
        /// </returns>
        public string GetInvalidMessage()
        {
            // Always the empty string here, because Validate never records a failure.
            return m_InvalidMessage;
        }
        #endregion

        #region CopyTo

        /// <summary>この AutoBackupUserConfigurationCondition のプロパティを、指定したオブジェクトにコピーします。</summary>
        /// <param name="obj">プロパティをコピーする AutoBackupUserConfigurationCondition。</param>
        public void CopyTo(BEAutoBackupUserConfigurationCondition obj)
        {
            // Copying is left to BusinessEntityBase.CopyTo; this overload only narrows the
            // parameter type.
            base.CopyTo(obj);
        }
        #endregion

        #region Clone
        /// <summary>この AutoBackupUserConfigurationCondition を複製します。</summary>
        /// <returns>この AutoBackupUserConfigurationCondition のクローン。</returns>
        public new BEAutoBackupUserConfigurationCondition Clone()
        {
            // new hides the base Clone and casts its result to the condition type, so callers get
            // a typed copy without a cast.
            return (BEAutoBackupUserConfigurationCondition)base.Clone();
        }
        #endregion

    }
}
