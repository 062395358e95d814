/*
 * Carries a delete date and an operator name for a bulk delete of reminder tasks, with validation
 * for the date only. Validate runs the static ValidateDeleteDate with throwOnError true and turns
 * any TormetoBEException into a stored message for GetInvalidMessage. SystemUserName is not
 * checked.
 */
using TORMETO.BaseFramework;
using System;

namespace TORMETO.Reminder
{
	/// <summary>
	/// リマインダータスク 一括削除条件情報 を定義するクラス
	/// </summary>
	public class BEReminderTaskEraseCondition
        : BusinessEntityBase, IBusinessEntityBase
	{
		#region [定数]

		#region 項目情報

		#region 名称

        /// <summary>
        /// 「削除日」の項目名称。
        /// </summary>
        public const string DeleteDateCaption = "削除日";

		#endregion 名称

		#region 項目定義体

		#region 削除日

		/// <summary>
		/// 削除日。
		/// </summary>
		public DateTime DeleteDate { get; set; }

		#endregion 削除日

		#region 操作者名
				
		/// <summary>
		/// 操作者名。
		/// </summary>
		public string SystemUserName { get; set; }

		#endregion 操作者名

		#endregion 項目定義体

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

		#endregion [private]

		#endregion [メンバー変数]
        #region [コンストラクタ]

        #endregion [コンストラクタ]

        #region [プロパティ]

        #endregion [プロパティ]

        #region [public]

        #region [メソッド]

        #region 静的

        #region バリデーター

        #region [削除日]

        /// <summary>
        /// 項目「削除日」の入力チェックを行います。
        /// </summary>
        /// <param name="deleteDate">削除日</param>
        /// <param name="throwOnError">バリデートNGなら例外をスローするならtrue</param>
        /// <param name="tag">呼び出し元の連絡用タグ</param>
        /// <returns>エラーがなければtrue</returns>
        public static bool ValidateDeleteDate(DateTime deleteDate, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // Only the empty check applies, with the flag false as for the task's start date;
                // no range check is made.
                EntityValidator.CheckDateEmpty((IntDate)deleteDate, false, DeleteDateCaption, tag);
            });
        }

        #endregion [削除日]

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
            // The stored message is cleared first, so GetInvalidMessage reports only the result of
            // this call.
            System.Text.StringBuilder message = new System.Text.StringBuilder();

            m_InvalidMessage = string.Empty;

            // The try block turns a validator exception into a collected message, so Validate
            // returns false instead of throwing.
            try
            {
                ValidateDeleteDate(DeleteDate, true, DeleteDate);
            }
            catch (TormetoBEException ex)
            {
                message.AppendLine(ex.Message);
            }
            // The delete date is the only field checked, so any text here is that one error.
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
