/*
 * Holds search criteria for automatic-backup jobs. For each of Id, AppId, ComputerId and
 * EnvironmentId it keeps a single value, a list of values and an operator. Assigning the single
 * value sets that field's operator to Equal, and assigning a list sets it to CollectionEqual, so
 * whichever was assigned last decides the comparison unless the operator property is set
 * afterwards. Sort starts as "Id" in both constructors, and the constructor that takes a
 * BEAutoBackupJob copies only its Id, leaving Id set with operator Equal.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップ実行条件エンティティ(条件クラス)
    /// </summary>
    [Serializable()]
    public class BEAutoBackupJobCondition : BusinessEntityBase, IBusinessEntityBase
    {

        #region "検索条件フィールド定義"

        #region Id 条件

        /// <summary>Id</summary>
        /// <remarks></remarks>
        private int m_Id;

        /// <summary>Id</summary>
        /// <remarks></remarks>
        private WhereQueryOperator m_IdOperator;

        /// <summary>Id</summary>
        /// <value>Idを設定します</value>
        /// <returns>Idを取得します</returns>
        public int Id
        {
            // Reading Id has no side effect; only the setter below changes the operator.
            get { return m_Id; }
            set
            {
                m_Id = value;
                // Assigning a value also switches the operator: with IdCollection set to {1, 2}
                // and then Id set to 3, IdOperator becomes Equal, while the list still holds {1,
                // 2}.
                m_IdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// Id 複数条件
        /// </summary>
        public List<int> IdCollection
        {
            // The getter returns the live list, so adding items through it, such as
            // IdCollection.Add(5), leaves IdOperator unchanged; only assigning a whole list
            // switches the operator to CollectionEqual.
            get { return m_IdCollection; }
            set
            {
                m_IdCollection = value;
                m_IdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>Id演算子</summary>
        /// <value>Id演算子を設定します</value>
        /// <returns>Id演算子を取得します</returns>
        public WhereQueryOperator IdOperator
        {
            // Setting the operator directly changes neither Id nor IdCollection, and any later
            // assignment to either of them overwrites the operator again.
            get { return m_IdOperator; }
            set { m_IdOperator = value; }
        }

        #endregion

        #region AppId 条件

        /// <summary>AppId</summary>
        /// <remarks></remarks>
        private string m_AppId;

        /// <summary>AppId</summary>
        /// <remarks></remarks>
        private WhereQueryOperator m_AppIdOperator;

        /// <summary>AppId</summary>
        /// <value>AppIdを設定します</value>
        /// <returns>AppIdを取得します</returns>
        public string AppId
        {
            get { return m_AppId; }
            set
            {
                m_AppId = value;
                // The same rule as for Id applies: assigning a single AppId switches the operator
                // to Equal, whatever was chosen before.
                m_AppIdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// AppId 複数条件
        /// </summary>
        public List<string> AppIdCollection
        {
            // As with IdCollection, changing the returned list in place leaves AppIdOperator
            // unchanged; only assigning a list sets CollectionEqual.
            get { return m_AppIdCollection; }
            set
            {
                m_AppIdCollection = value;
                m_AppIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>AppId演算子</summary>
        /// <value>AppId演算子を設定します</value>
        /// <returns>AppId演算子を取得します</returns>
        public WhereQueryOperator AppIdOperator
        {
            get { return m_AppIdOperator; }
            set { m_AppIdOperator = value; }
        }

        #endregion

        #region ComputerId 条件

        /// <summary>ComputerId</summary>
        /// <remarks></remarks>
        private Guid m_ComputerId;

        /// <summary>ComputerId</summary>
        /// <remarks></remarks>
        private WhereQueryOperator m_ComputerIdOperator;

        /// <summary>ComputerId</summary>
        /// <value>ComputerIdを設定します</value>
        /// <returns>ComputerIdを取得します</returns>
        public Guid ComputerId
        {
            get { return m_ComputerId; }
            set
            {
                m_ComputerId = value;
                // A ComputerId assignment, including Guid.Empty, switches the operator to Equal,
                // so the value in use is always the last one assigned.
                m_ComputerIdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// ComputerId 複数条件
        /// </summary>
        public List<Guid> ComputerIdCollection
        {
            get { return m_ComputerIdCollection; }
            set
            {
                m_ComputerIdCollection = value;
                // Assigning a list, even an empty one, sets CollectionEqual for ComputerId.
                m_ComputerIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>ComputerId演算子</summary>
        /// <value>ComputerId演算子を設定します</value>
        /// <returns>ComputerId演算子を取得します</returns>
        public WhereQueryOperator ComputerIdOperator
        {
            get { return m_ComputerIdOperator; }
            set { m_ComputerIdOperator = value; }
        }

        #endregion

        #region EnvironmentId 条件

        /// <summary>EnvironmentId</summary>
        /// <remarks></remarks>
        private int m_EnvironmentId;

        /// <summary>EnvironmentId</summary>
        /// <remarks></remarks>
        private WhereQueryOperator m_EnvironmentIdOperator;

        /// <summary>EnvironmentId</summary>
        /// <value>EnvironmentIdを設定します</value>
        /// <returns>EnvironmentIdを取得します</returns>
        public int EnvironmentId
        {
            get { return m_EnvironmentId; }
            set
            {
                m_EnvironmentId = value;
                // The EnvironmentId setters follow the same last-assignment-wins rule as the other
                // three fields.
                m_EnvironmentIdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// EnvironmentId 複数条件
        /// </summary>
        public List<int> EnvironmentIdCollection
        {
            get { return m_EnvironmentIdCollection; }
            set
            {
                m_EnvironmentIdCollection = value;
                m_EnvironmentIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>EnvironmentId演算子</summary>
        /// <value>EnvironmentId演算子を設定します</value>
        /// <returns>EnvironmentId演算子を取得します</returns>
        public WhereQueryOperator EnvironmentIdOperator
        {
            get { return m_EnvironmentIdOperator; }
            set { m_EnvironmentIdOperator = value; }
        }

        #endregion

        #region Sort 条件

        /// <summary>Sort</summary>
        public string Sort
        {
            // Sort is stored as plain text with no check against the field names; both
            // constructors start it at "Id".
            get { return m_Sort; }
            set { m_Sort = value; }
        }

        #endregion

        #region 条件フィールド

        /// <summary>Id可変オペランド</summary>
        private List<int> m_IdCollection = new List<int>();

        /// <summary>AppId可変オペランド</summary>
        private List<string> m_AppIdCollection = new List<string>();

        /// <summary>ComputerId可変オペランド</summary>
        private List<Guid> m_ComputerIdCollection = new List<Guid>();

        /// <summary>EnvironmentId可変オペランド</summary>
        private List<int> m_EnvironmentIdCollection = new List<int>();

        /// <summary>ソート順</summary>
        /// <remarks></remarks>
        private string m_Sort = string.Empty;

        /// <summary>不正メッセージ</summary>
        private string m_InvalidMessage = string.Empty;

        #endregion

        #endregion

        #region "コンストラクタ定義"

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        /// <remarks></remarks>
        public BEAutoBackupJobCondition()
        {
            // Only Sort is set here, so the four operators keep the default value of
            // WhereQueryOperator and the four lists stay empty.
            this.Sort = "Id";///Sortのデフォルト
        }

        /// <summary>
        /// 実行条件クラス(1対1関連の外部キー条件生成用)
        /// </summary>
        /// <param name="entityValue"></param>
        public BEAutoBackupJobCondition(BEAutoBackupJob entityValue)///入力された実行条件クラスから値を取得
        {
            ///ソート順を初期化
            this.Sort = "Id";
            
            ///値を取得
            this.Id = entityValue.Id;
        }

        #endregion


        #region "入力チェック"

        #region Id

        /// <summary>
        /// Id項目のValidateチェック(引数版) メソッド
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
        /// <param name="tag">この項目に関連づけられた値</param>
        /// <returns> true === 検証前と検証後の値が同じ false === 検証前と検証後の値が違う </returns>
        public static bool ValidateId(int id, bool throwOnError, object tag)
        {
            Action validateAction = delegate
            {
                /// ここでは検証しない
            };
            return ValidateItemHelper(throwOnError, validateAction);
        }
        #endregion

        #region AppId

        /// <summary>
        /// AppId項目のValidateチェック(引数版) メソッド
        /// </summary>
        /// <param name="appid">AppId</param>
        /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
        /// <param name="tag">この項目に関連づけられた値</param>
        /// <returns> true === 検証前と検証後の値が同じ false === 検証前と検証後の値が違う </returns>
        public static bool ValidateAppId(string appid, bool throwOnError, object tag)
        {
            Action validateAction = delegate
            {
                /// ここでは検証しない
            };
            return ValidateItemHelper(throwOnError, validateAction);
        }
        #endregion

        #region ComputerId

        /// <summary>
        /// ComputerId項目のValidateチェック(引数版) メソッド
        /// </summary>
        /// <param name="computerid">ComputerId</param>
        /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
        /// <param name="tag">この項目に関連づけられた値</param>
        /// <returns> true === 検証前と検証後の値が同じ false === 検証前と検証後の値が違う </returns>
        public static bool ValidateComputerId(System.Guid computerid, bool throwOnError, object tag)
        {
            Action validateAction = delegate
            {
                /// ここでは検証しない
            };
            return ValidateItemHelper(throwOnError, validateAction);
        }
        #endregion

        #endregion

        #region "その他"
        #region 入力チェック

        /// <summary>
        /// IBusinessEntityの規約に従いValidateまたはValidateAllに相当する処理を行う。
        /// 不正な場合はGetInvalidMessageで入力値が不正な理由を取得できる
        /// </summary>
        /// <returns>入力値が正しい場合はTrue。不正な場合はFalse</returns>
        public bool Validate()
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            // The stored message is cleared at the start of each call, so GetInvalidMessage does
            // not return text left from an earlier validation.
            m_InvalidMessage = string.Empty;

            if (0 < strBuilder.Length)
            {
                m_InvalidMessage = strBuilder.ToString();
                return false;
            }

            return true;
        }

        #endregion

        #region エラー処理

        /// <summary>
        /// エラーの際に何が不正か詳しく表示 メソッド
        /// </summary>
        /// <returns>不正な理由</returns>
        public string GetInvalidMessage()
        {
            // Returns the text from the most recent Validate call, which clears this field at the
            // start of each run.
            return this.m_InvalidMessage;
        }

        #endregion
        #endregion

        #region "コピー及び複製メソッド"
        /// <summary>
        /// 現在のエンティティの内容を指定したエンティティに対してコピーします。
        /// </summary>
        /// <param name="obj">対象の自動バックアップ実行条件エンティティ(条件クラス)</param>
        public void CopyTo(BEAutoBackupJobCondition obj)
        {
            // 基本クラスのCopyToを呼び出す(リフレクションでコピー)
            CopyTo((object)obj);
        }

        /// <summary>
        /// 現在のインスタンスの複製を作成します。
        /// </summary>
        /// <returns>複製されたインスタンス</returns>
        public new BEAutoBackupJobCondition Clone()
        {
            // 基本クラスのCloneを呼び出す(リフレクションでコピー)
            // 基本クラスでObject型で返ってくるので、キャストして返します
            return (BEAutoBackupJobCondition)base.Clone();
        }
        #endregion

        
    }

}
