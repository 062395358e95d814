using TORMETO.BaseFramework;
using System;
using System.Collections.Generic;

namespace TORMETO.Reminder
{
	/// <summary>
    /// リマインダータスク 条件情報 を定義するクラス
	/// </summary>
	public class BEReminderTaskCondition : BusinessEntityBase, IBusinessEntityBase
	{
		#region [定数]

		#region 項目情報

		#region 名称

		/// <summary>
		/// 「ID」の項目名称。
		/// </summary>
		public const string IdCaption = "ID";

		#endregion 名称

		#region プロパティで扱う変数

		#region 項目定義体

		#region ID

		/// <summary>
		/// ID。
		/// </summary>
		private int m_Id;

		/// <summary>
		/// ID の WhereQueryOperator。
		/// </summary>
		private WhereQueryOperator m_IdOperator;

		#endregion ID

        #region スケジュールID

		/// <summary>
        /// スケジュールID。
		/// </summary>
        private int m_ScheduleId;

		/// <summary>
        /// ScheduleId の WhereQueryOperator。
		/// </summary>
        private WhereQueryOperator m_ScheduleIdOperator;

		#endregion スケジュールIDD

        #region 状態

        /// <summary>
        /// 状態。
        /// </summary>
        private ReminderTaskStatus m_Status;

        /// <summary>
        /// 状態 の WhereQueryOperator。
        /// </summary>
        private WhereQueryOperator m_StatusOperator;

        #endregion 状態

        #region 更新日時

        /// <summary>
        /// 更新日時 の範囲指定情報。
        /// </summary>
        private BERangeCondition<DateTime> m_UpdateTimeRange = new BERangeCondition<DateTime>();

        #endregion 更新日時

		#endregion 項目定義体

		#endregion プロパティで扱う変数

		#region 収集系・その他

		#region ID

		/// <summary>
		/// IDコレクション。
		/// </summary>
		private List<int> m_IdCollection = new List<int>();

		#endregion ID

        #region スケジュールIDコレクション

		/// <summary>
        /// スケジュールIDコレクション。
		/// </summary>
        private List<int> m_ScheduleIdCollection = new List<int>();

		#endregion スケジュールIDコレクション

		#region その他

		/// <summary>
		///  権限のないユーザーを無視する
		/// </summary>
		public bool IgnoreInvalidUser { get; set; } = true;

        #endregion その他

        #region 状態

        /// <summary>
        /// 状態。
        /// </summary>
        private List<ReminderTaskStatus> m_StatusCollection = new List<ReminderTaskStatus>();

        #endregion 状態

		#endregion 収集系・その他

		#endregion 項目情報

		#endregion [定数]

		#region [メンバー変数]

		#region [private]

		#region 汎用

		/// <summary>
		/// エラーメッセージ。
		/// </summary>
		private string m_InvalidMessage = string.Empty;

        #endregion 汎用

        #region 専用

        #endregion 専用

        #endregion [private]

        #region [public]

        #endregion [public]

        #endregion [メンバー変数]

        #region [プロパティ]

        #region [private]

        #endregion [private]

        #region [public]

        #region 項目情報

        #region 項目定義体

        #region ID

        /// <summary>
        /// ID。
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set
            {
                // Setting a single ID also switches the operator to Equal, so the most recently
                // set of Id or IdCollection decides which value the search uses.
                m_Id = value;
                m_IdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// ID の検索キーコレクション。比較演算子は In。<para>複数 ID で絞り込むのに利用可能。</para> 
        /// </summary>
        public List<int> IdCollection
        {
            get { return m_IdCollection; }
            set
            {
                // Setting the collection switches the operator to In; adding to the list returned
                // by the getter does not change the operator.
                m_IdCollection = value;
                m_IdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// ID の WhereQueryOperator を取得 または 設定します。
        /// </summary>
        public WhereQueryOperator IdOperator
        {
            get { return m_IdOperator; }
            // Set the operator only after Id or IdCollection, since their setters overwrite it.
            set { m_IdOperator = value; }
        }

        #endregion ID

        #region スケジュールID

        /// <summary>
        /// スケジュールID。
        /// </summary>
        public int ScheduleId
        {
            get { return m_ScheduleId; }
            set
            {
                // As with Id, setting this resets the operator to Equal and overrides an earlier
                // ScheduleIdCollection.
                m_ScheduleId = value;
                m_ScheduleIdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// スケジュールID の検索キーコレクション。比較演算子は In。<para>複数 ID で絞り込むのに利用可能。</para> 
        /// </summary>
        public List<int> ScheduleIdCollection
        {
            get { return m_ScheduleIdCollection; }
            set
            {
                // Replacing the list sets the operator to In; changing the existing list in place
                // leaves the operator as it was.
                m_ScheduleIdCollection = value;
                m_ScheduleIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// スケジュールID の WhereQueryOperator を取得 または 設定します。
        /// </summary>
        public WhereQueryOperator ScheduleIdOperator
        {
            get { return m_ScheduleIdOperator; }
            set { m_ScheduleIdOperator = value; }
        }


        #endregion スケジュールID

        #region 状態

        /// <summary>
        /// 状態。
        /// </summary>
        public ReminderTaskStatus Status
        {
            get { return m_Status; }
            set
            {
                // As with Id, setting this resets the operator to Equal and overrides an earlier
                // StatusCollection.
                m_Status = value;
                m_StatusOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// 状態 の検索キーコレクション。比較演算子は In。<para>複数 状態 で絞り込むのに利用可能。</para> 
        /// </summary>
        public List<ReminderTaskStatus> StatusCollection
        {
            get { return m_StatusCollection; }
            set
            {
                // Replacing the list sets the operator to In; changing the existing list in place
                // leaves the operator as it was.
                m_StatusCollection = value;
                m_StatusOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// 状態 の WhereQueryOperator を取得 または 設定します。
        /// </summary>
        public WhereQueryOperator StatusOperator
        {
            get { return m_StatusOperator; }
            set { m_StatusOperator = value; }
        }


        #endregion 状態

        #region 更新日時

        /// <summary>
        /// 更新日時 の範囲指定情報。使い方の例：Range.IsStartAvailable = true; Range.StartValue = ...; (開始値のみ入力時)
        /// </summary>
        public BERangeCondition<DateTime> UpdateTimeRange
        {
            // Read-only, so the range is set up by changing the returned object, not by assigning
            // a new one.
            get { return m_UpdateTimeRange; }
        }

        #endregion 更新日時

        #region メンバー条件

        /// <summary>
        /// メンバー条件。
        /// </summary>
        public BEReminderTaskMemberCondition MemberCondition { get; set; }

        #endregion メンバー条件

        #endregion 項目定義体

        #region 収集系・その他

        #region その他

        #region エクスポートフラグ

        /// <summary>
        /// エクスポートフラグ。
        /// </summary>
        public bool IsExport { get; set; }

        #endregion エクスポートフラグ

        #region 添付データ抽出フラグ

        /// <summary>
        /// 添付データ抽出フラグ。
        /// </summary>
        public bool WithFileData { get; set; }

        #endregion 添付データ抽出フラグ

        #region 更新ロックフラグ

        /// <summary>
        /// 更新ロックフラグ。
        /// </summary>
        public bool WithUpdateLock { get; set; }

        #endregion 更新ロックフラグ

        #region 最大取得件数

        /// <summary>
        /// 最大取得件数を取得 または 最大取得件数を設定します。
        /// </summary>
        public int MaxCount { get; set; }

        #endregion 最大取得件数

        #region ソート順

        /// <summary>
        /// ソート順を取得 または 設定します。使い方の例：Sort = "Id ASC, Name DESC";
        /// </summary>
        public string Sort { get; set; }

        #endregion ソート順

        #endregion その他

        #endregion 収集系・その他

        #endregion 項目情報

        #endregion [public]

        #endregion [プロパティ]
        #region [コンストラクタ]

        #endregion [コンストラクタ]

        #region [public]

        #region [メソッド]

        #region 静的

        #region バリデーター

        #region [ID]

        /// <summary>
        /// 項目「ID」の入力チェックを行います。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="throwOnError">バリデートNGなら例外をスローするならtrue</param>
        /// <param name="tag">呼び出し元の連絡用タグ</param>
        /// <returns>エラーがなければtrue</returns>
        public static bool ValidateId(int id, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckGreater(id, 0, IdCaption, tag);
            });
        }

        #endregion [ID]

        #endregion バリデーター

        #endregion 静的

        #region [BusinessEntityBase]

        #region [IBusinessEntityBase]

        #region メソッド

        /// <summary>
        /// 入力チェック：入力エラー内容を取得します。
        /// </summary>
        /// <returns>入力エラー内容</returns>
        public string GetInvalidMessage()
        {
            return m_InvalidMessage;
        }

        /// <summary>
        /// 入力チェック：入力値が正しいかどうかを検査します。
        /// </summary>
        /// <returns>入力値が正しいならtrue</returns>
        public bool Validate()
        {
            System.Text.StringBuilder message = new System.Text.StringBuilder();

            m_InvalidMessage = string.Empty;

            try
            {
                // A single Id that has been given must be greater than 0; an Id left at 0 is not
                // checked, so the search may use IdCollection or another field.
                if (Id != 0)
                {
                    ValidateId(Id, true, Id);
                }
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            if (message.Length > 0)
            {
                m_InvalidMessage = message.ToString();
                return false;
            }
            return true;
        }

        #endregion メソッド

        #endregion [IBusinessEntityBase]

        #endregion [BusinessEntityBase]

        #endregion [メソッド]

        #endregion [public]
    }
}
