/*
 * Represents one program attached to a reminder task, keyed by TaskId, AppId, ProgramId and
 * DataAreaName, with AppName and ProgramName also carried. EqualEntityKeys compares those four key
 * fields. The comparers sort by application name and fall back to program name. Each static
 * validator checks one field; the string fields get null, empty and length checks against the
 * constants. Validate runs them all with throwOnError true and collects every caught
 * TormetoBEException message for GetInvalidMessage, after clearing the previous one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
	/// <summary>
	/// リマインダータスク対象処理の実装
	/// </summary>
	public class BEReminderTaskProgram : BusinessEntityBase, IBusinessEntityBase
	{
		#region 定数宣言

		public const string   EntityName        = "リマインダータスク対象処理";
		public const string   LockName          = "Reminder_App_TaskProgram";
		public const string   PhysicalTableName = "Reminder_App_TaskProgram";

		public const string   TaskIdCaption      = "タスクID";
		public const string   AppIdCaption       = "アプリケーション識別ID";
		public const string   ProgramIdCaption   = "処理ID";
		public const string   ProgramNameCaption = "処理名";
		public const string   DataAreaNameCaption = "データ領域名";

		/// <summary>
		/// Maximum lengths that the validators below pass to CheckLength for AppId, ProgramId,
		/// ProgramName and DataAreaName.
		/// </summary>
		public const int      AppIdLength       = 10;
		public const int      ProgramIdLength   = 10;
		public const int      ProgramNameLength = 128;
		public const int      DataAreaNameLength = 20;

		#endregion

		#region メンバ変数

		/// <summary>
		/// Cleared at the start of Validate and set only when at least one field fails.
		/// </summary>
		private string m_InvalidMessage = string.Empty; //エラーメッセージ

		#endregion

		#region プロパティ

		/// <summary>タスクID</summary>
		public int TaskId { get; set; }

		/// <summary>アプリケーション識別ID</summary>
		public string AppId { get; set; }

		/// <summary>アプリケーション名</summary>
		[ToStringParameter]
		public string AppName { get; set; }

		/// <summary>処理ID</summary>
		public string ProgramId { get; set; }

		/// <summary>処理名</summary>
		[ToStringParameter]
		public string ProgramName { get; set; }

		/// <summary>データ領域名</summary>
		[ToStringParameter]
		public string DataAreaName { get; set; }

		#endregion

		#region コンストラクタ

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public BEReminderTaskProgram()
		{
		}

		#endregion

		#region メソッド

		/// <summary>
		/// データが等しいかを、エンティティキー項目で判定します
		/// </summary>
		/// <param name="x">判定対象1</param>
		/// <param name="y">判定対象2</param>
		/// <returns>判定結果</returns>
		public static bool EqualEntityKeys(BEReminderTaskProgram x, BEReminderTaskProgram y)
		{
			// All four key strings and the id must match. The strings are compared with ==, which
			// is ordinal and case-sensitive. AppName and ProgramName play no part, and a null
			// argument throws NullReferenceException.
			return x.TaskId == y.TaskId
				&& x.AppId == y.AppId
				&& x.ProgramId == y.ProgramId
				&& x.DataAreaName == y.DataAreaName;
		}

		/// <summary>
		/// 並び順を比較します（アプリケーション名順）
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static int CompareOrderByAppName(BEReminderTaskProgram x, BEReminderTaskProgram y)
		{
			// When application names tie, program names decide. For example, two entries with
			// AppName "A" and ProgramNames "X" and "Y" compare as negative. Null entries or names
			// sort first.
			int result = String.Compare(x?.AppName, y?.AppName);
			return (result == 0) ? CompareOrderByProgramName(x, y) : result;
		}

		/// <summary>
		/// 並び順を比較します（処理名順）
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public static int CompareOrderByProgramName(BEReminderTaskProgram x, BEReminderTaskProgram y)
		{
			// Has no further tie-breaker, so equal program names return 0 and leave the order to
			// the sort algorithm.
			return String.Compare(x?.ProgramName, y?.ProgramName);
		}

		#endregion

		#region Validateメソッド

		/// <summary>
		/// 値検証 : タスクID
		/// </summary>
		/// <param name="taskId">タスクID</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <exception cref="TORMETO.BaseFramework.TormetoBEException"></exception> 
		public static bool ValidateTaskId(int taskId, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				// The bound passed is 0, which is also the default of an unset TaskId.
				EntityValidator.CheckGreater(taskId, 0, TaskIdCaption, tag);
			});
		}

		/// <summary>
		/// 値検証 : アプリケーション識別ID
		/// </summary>
		/// <param name="appId">アプリケーション識別 ID</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns>検証結果</returns>
		public static bool ValidateAppId(string appId, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				// The checks run in order: null, empty, then length. Once one throws, the rest of
				// the lambda is skipped, so each field reports at most one message.
				EntityValidator.CheckNull(appId, AppIdCaption, tag);
				EntityValidator.CheckEmpty(appId, AppIdCaption, tag);
				// AppIdLength is 10, the same value as ProgramIdLength.
				EntityValidator.CheckLength(appId, AppIdLength, AppIdCaption, tag);
			});
		}

		/// <summary>
		/// 値検証 : 処理ID
		/// </summary>
		/// <param name="programId">処理ID</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns>検証結果</returns>
		public static bool ValidateProgramId(string programId, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(programId, ProgramIdCaption, tag);
				EntityValidator.CheckEmpty(programId, ProgramIdCaption, tag);
				EntityValidator.CheckLength(programId, ProgramIdLength, ProgramIdCaption, tag);
			});
		}

		/// <summary>
		/// 値検証 : 処理名
		/// </summary>
		/// <param name="programName">処理名</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns>検証結果</returns>
		public static bool ValidateProgramName(string programName, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(programName, ProgramNameCaption, tag);
				EntityValidator.CheckEmpty(programName, ProgramNameCaption, tag);
				// ProgramName allows the longest value, 128, of the four string fields.
				EntityValidator.CheckLength(programName, ProgramNameLength, ProgramNameCaption, tag);
			});
		}

		/// <summary>
		/// 値検証 : データ領域名
		/// </summary>
		/// <param name="dataAreaName">データ領域名</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns>検証結果</returns>
		public static bool ValidateDataAreaName(string dataAreaName, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(dataAreaName, DataAreaNameCaption, tag);
				EntityValidator.CheckEmpty(dataAreaName, DataAreaNameCaption, tag);
				// DataAreaName is both checked here and part of the entity key used by
				// EqualEntityKeys.
				EntityValidator.CheckLength(dataAreaName, DataAreaNameLength, DataAreaNameCaption, tag);
			});
		}

		#endregion

		#region IBusinessEntityBase メンバ

		/// <summary>
		/// エラー情報を取得します
		/// </summary>
		/// <returns></returns>
		public string GetInvalidMessage()
		{
			return this.m_InvalidMessage;
		}

		/// <summary>
		/// 値が適正かを検証します
		/// </summary>
		/// <returns>検証結果</returns>
		public bool Validate()
		{
			// The message is cleared first. Each field is then checked in its own try block, so a
			// failure in TaskId still lets the four string fields be checked and reported.
			var errorMsg = new StringBuilder();
			m_InvalidMessage = string.Empty;

			try { ValidateTaskId(this.TaskId, true, this.TaskId); }
			catch (TORMETO.BaseFramework.TormetoBEException ex) { errorMsg.AppendLine(ex.Message); }

			try { ValidateAppId(this.AppId, true, this.AppId); }
			catch (TORMETO.BaseFramework.TormetoBEException ex) { errorMsg.AppendLine(ex.Message); }

			try { ValidateProgramId(this.ProgramId, true, this.ProgramId); }
			catch (TORMETO.BaseFramework.TormetoBEException ex) { errorMsg.AppendLine(ex.Message); }

			try { ValidateProgramName(this.ProgramName, true, this.ProgramName); }
			catch (TORMETO.BaseFramework.TormetoBEException ex) { errorMsg.AppendLine(ex.Message); }

			try { ValidateDataAreaName(this.DataAreaName, true, this.DataAreaName); }
			catch (TORMETO.BaseFramework.TormetoBEException ex) { errorMsg.AppendLine(ex.Message); }

			// Any appended line means failure. The method stores the text and returns false.
			if (errorMsg.Length > 0)
			{
				m_InvalidMessage = errorMsg.ToString();
				return false;
			}
			return true;
		}

		/// <summary>
		/// オブジェクトのコピー
		/// </summary>
		/// <param name="obj">コピー先</param>
		public new void CopyTo(BEReminderTaskProgram obj)
		{
			// Hides the base CopyTo with a typed parameter and delegates the copying to the base.
			base.CopyTo(obj);
		}

		/// <summary>
		/// オブジェクトのコピーを作成
		/// </summary>
		/// <returns>オブジェクトのコピー</returns>
		public new BEReminderTaskProgram Clone()
		{
			// Casts the base clone so callers get a typed copy without casting.
			return (BEReminderTaskProgram)base.Clone();
		}

		#endregion
	}
}
