/*
 * Carries the filter and sort settings for looking up automatic-backup execution environments. Id
 * and ComputerId can each be matched as one value or as a list. Every setter for a value or a list
 * also sets the matching operator to Equal or CollectionEqual, so the last assignment decides
 * which form applies unless the operator is set afterwards. Sort starts as the Id field name from
 * BEAutoBackupEnvironment.FieldNames, and Validate only clears and reports the stored message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップ共通実行環境情報の抽出条件情報クラス
    /// </summary>
    [Serializable()]
    public class BEAutoBackupEnvironmentCondition : TORMETO.BaseFramework.BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// 自動バックアップ共通実行環境情報を抽出条件情報クラスの初期化情報を初期化する。
        /// </summary>
        public BEAutoBackupEnvironmentCondition()
        {
            // Sort defaults to the string Id, the FieldNames constant for 実行環境ID.
            this.Sort = BEAutoBackupEnvironment.FieldNames.Id;
        }

        /// <summary>
        /// 自動バックアップ共通実行環境情報を指定して、自動バックアップ共通実行環境情報を抽出条件情報クラスの初期化情報を初期化する。
        /// </summary>
        /// <param name="entityValue">エンティティ情報</param>
        public BEAutoBackupEnvironmentCondition(BEAutoBackupEnvironment entityValue)
        {
            this.Sort = BEAutoBackupEnvironment.FieldNames.Id;
            // The value goes through the Id setter, so IdOperator becomes Equal; only Id is taken
            // from entityValue, and a null entityValue throws NullReferenceException.
            this.Id = entityValue.Id;
        }

        public bool WithMailSender { get; set; }

        #region å¤æ°

        /// <summary>
        /// [実行環境ID] 用の変数
        /// </summary>
        private Int32 m_Id;
        /// <summary>
        /// [実行環境ID] 用の condition変数
        /// </summary>
        private List<Int32> m_IdCollection = new List<Int32>();
        /// <summary>
        /// [実行環境ID] 用の condition演算子変数
        /// </summary>
        private WhereQueryOperator m_IdOperator;

        /// <summary>
        /// [実行コンピュータID] 用の condition演算子変数
        /// </summary>
        private WhereQueryOperator m_ComputerIdOperator;

        /// <summary>
        /// [ソート項目] 用の変数
        /// </summary>
        private String m_Sort = String.Empty;

        /// <summary>
        /// エラーメッセージ用の変数
        /// </summary>
        private String m_InvalidMessage = String.Empty;
        #endregion å¤æ°

        #region ãã­ãã£

        /// <summary>
        /// 実行環境ID を取得、設定する。
        /// </summary>
        public Int32 Id
        {
            get
            {
                return this.m_Id;
            }
            set
            {
                this.m_Id = value;
                // Setting Id overrides an earlier CollectionEqual: assigning IdCollection and then
                // Id leaves Equal, while the reverse order leaves CollectionEqual.
                this.m_IdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// 実行環境ID を取得、設定する。(Collection Search & NOT  Include
        /// </summary>
        public List<Int32> IdCollection
        {
            get
            {
                // Returns the live list; calling Add on it does not change IdOperator, so a caller
                // who fills the default list this way must also set IdOperator.
                return this.m_IdCollection;
            }
            set
            {
                // The caller's list is stored by reference, so later changes the caller makes to
                // it show up in this condition.
                this.m_IdCollection = value;
                this.m_IdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// 実行環境ID を取得、設定する。
        /// </summary>
        public WhereQueryOperator IdOperator
        {
            get
            {
                return this.m_IdOperator;
            }
            set
            {
                // Lets a caller choose an operator after the value setters have run; until any
                // setter runs it holds the enum's default value.
                this.m_IdOperator = value;
            }
        }

        /// <summary>
        /// 実行コンピュータID を取得、設定する。
        /// </summary>
        public Guid ComputerId
        {
            get
            {
                return this.m_ComputerId;
            }
            set
            {
                this.m_ComputerId = value;
                // Same rule as Id: whichever of ComputerId or ComputerIdCollection is assigned
                // last decides the operator.
                this.m_ComputerIdOperator = WhereQueryOperator.Equal;
            }
        }
        /// <summary>
        /// Holds Guid.Empty until the ComputerId setter runs.
        /// </summary>
        private Guid m_ComputerId;

        /// <summary>
        /// 実行コンピュータID を取得、設定する。(Collection Search & NOT  Include
        /// </summary>
        public List<Guid> ComputerIdCollection
        {
            get
            {
                // Returns the live list; adding to it leaves ComputerIdOperator unchanged.
                return this.m_ComputerIdCollection;
            }
            set
            {
                this.m_ComputerIdCollection = value;
                this.m_ComputerIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }
        /// <summary>
        /// Starts as an empty list, so the getter returns null only if a caller assigns null.
        /// </summary>
        private List<Guid> m_ComputerIdCollection = new List<Guid>();

        /// <summary>
        /// 実行コンピュータID を取得、設定する。
        /// </summary>
        public WhereQueryOperator ComputerIdOperator
        {
            get
            {
                return this.m_ComputerIdOperator;
            }
            set
            {
                this.m_ComputerIdOperator = value;
            }
        }

        /// <summary>
        /// ソート項目 を取得、設定する。
        /// </summary>
        public String Sort
        {
            get
            {
                return this.m_Sort;
            }
            set
            {
                // Any string is stored as given, including empty; no check is made that it names a
                // field.
                this.m_Sort = value;
            }
        }
        #endregion ãã­ãã£

        #region ãã¼ã¿æ¤æ¼
        /// <summary>
        /// 実行環境ID を検証する。
        /// </summary>
        /// <param name="id">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateId(Int32 id, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
            });
        }
        /// <summary>
        /// 実行コンピュータID を検証する。
        /// </summary>
        /// <param name="computerid">検証対象</param>
        /// <param name="throwOnError">エラー発生時に例外を発生させるか</param>
        /// <param name="tag">付随情報</param>
        /// <returns>検証結果</returns>
        /// <exception cref="TormetoBEException"/>
        public static bool ValidateComputerId(Guid computerid, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
            {
            });
        }
        #endregion ãã¼ã¿æ¤æ¼

        #region æ­£å½æ§æ¤æ¼
        /// <summary>
        /// エンティティの整合性を検証する。
        /// </summary>
        /// <returns>成功可否</returns>
        public Boolean Validate()
        {
            //エンティティ検証。一つでも引っかかったらエラー
            StringBuilder errMessage = new StringBuilder();

            // Cleared first so GetInvalidMessage reflects only this run.
            this.m_InvalidMessage = string.Empty;

            // Nothing appends to errMessage, so Validate returns true.
            if (0 < errMessage.Length)
            {
                this.m_InvalidMessage = errMessage.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// エラーメッセージを取得する。
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public String GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }
        #endregion æ­£å½æ§æ¤æ¼
        #region è¤è£½ãã¼ã¿ã»ã¯ã­ã¼ã³
        /// <summary>
        /// 自動バックアップ共通実行環境情報の抽出条件情報クラスのオブジエクトの内容を自動バックアップ共通実行環境情報の抽出条件情報クラスの別のオブジエクトにコピーする。
        /// </summary>
        /// <param name="obj"></param>
        public void CopyTo(BEAutoBackupEnvironmentCondition obj)
        {
            // All copying is done by BusinessEntityBase.CopyTo; this overload only narrows the
            // parameter type.
            base.CopyTo(obj);
        }

        /// <summary>
        /// 自動バックアップ共通実行環境情報の抽出条件情報クラスの複製を作成する。
        /// </summary>
        /// <returns>複製</returns>
        public BEAutoBackupEnvironmentCondition Clone()
        {
            // Throws InvalidCastException if base.Clone returns anything other than a
            // BEAutoBackupEnvironmentCondition.
            return (BEAutoBackupEnvironmentCondition)base.Clone();
        }
        #endregion
    }
}
