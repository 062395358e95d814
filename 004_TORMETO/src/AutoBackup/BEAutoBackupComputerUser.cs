/*
 * Holds one row of the AutoBackup_App_ComputerUser table, linking an application ID, a computer
 * GUID and a system user ID with a certify type and create and update times. Each static Validate*
 * method passes its caller's throwOnError and a lambda of EntityValidator checks to
 * BusinessEntityBase.ValidateItemHelper. The instance Validate calls all six with throwOnError
 * true. It catches each TormetoBEException on its own, joins the messages and keeps them for
 * GetInvalidMessage. CopyTo and Clone hide the base members so callers get this type back without
 * casting.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
	/// <summary>
	/// BEAutoBackupComputerUserの実装クラス
	/// </summary>
	/// <remarks>
	/// コンピュータごとにシステムが自動バックアップするユーザーを管理
	/// </remarks>
	[Serializable]
	public class BEAutoBackupComputerUser : BusinessEntityBase, IEntityUpdateTime, IBusinessEntityBase
	{
		#region 定数宣言

		/// <summary>
		/// EntityName is the display name. LockName and PhysicalTableName hold the same string.
		/// </summary>
		public const string EntityName             = "自動バックアップコンピュータユーザー";
		public const string LockName               = "AutoBackup_App_ComputerUser";
		public const string PhysicalTableName      = "AutoBackup_App_ComputerUser";

		/// <summary>
		/// Each caption is passed to the EntityValidator checks as the label for its field, so it
		/// names that field in the exception messages Validate gathers.
		/// </summary>
		public const string AppIdCaption           = "アプリケーション識別ID";
		public const string ComputerIdCaption      = "コンピュータID";
		public const string UserIdCaption          = "システムユーザーID";
		public const string AppCertifyCaption      = "アプリケーション認証方法";
		public const string CreateTimeCaption      = "作成日時";
		public const string UpdateTimeCaption      = "更新日時";

		public const int AppIdLength      = 10;   // アプリケーション識別IDの文字列長
		public const int ComputerIdLength = 36;   // コンピュータIDの文字列長
		public const int UserIdLength     = 90;   // ユーザIDの文字列長

		/// <summary>
		/// These strings match the property names here; BEAutoBackupComputerUserCondition uses
		/// CreateTime as its default Sort value.
		/// </summary>
		public class FieldNames
		{
			 public const string AppId       = "AppId";
			 public const string ComputerId  = "ComputerId";
			 public const string UserId      = "UserId";
			 public const string AppCertify  = "AppCertify";
			 public const string CreateTime  = "CreateTime";
			 public const string UpdateTime  = "UpdateTime";
		}
		#endregion

		#region メンバ変数

		/// <summary>
		/// Written by Validate when at least one field check fails, and returned as is by
		/// GetInvalidMessage.
		/// </summary>
		string m_InvalidMessage = string.Empty; //エラーメッセージ

		#endregion

		#region コンストラクタ
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public BEAutoBackupComputerUser()
		{
			// The two strings start empty rather than null. ComputerId, AppCertify, CreateTime and
			// UpdateTime keep their type defaults: Guid.Empty, the enum's zero value and
			// DateTime.MinValue.
			this.AppId = string.Empty;
			this.UserId = string.Empty;
		}
		#endregion

		#region Validate
		/// <summary>
		/// 値検証 : アプリケーション識別ID
		/// </summary>
		/// <param name="appId">アプリケーション識別 ID</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns>検証結果</returns>
		public static bool ValidateAppId(string appId, bool throwOnError, object tag)
		{
			// Runs the null check before the empty check inside one lambda. If the null check
			// throws, the empty check is never reached, so at most one message per field comes
			// back.
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(appId, AppIdCaption, tag);
				EntityValidator.CheckEmpty(appId, AppIdCaption, tag);
			});
		}
		/// <summary>
		/// 値検証 : コンピュータID
		/// </summary>
		/// <param name="computerId">コンピュータID</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns>検証結果</returns>
		public static bool ValidateComputerId(Guid computerId, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				// computerId is a Guid value, so what CheckNull receives is a boxed value and
				// never a null reference; Guid.Empty is passed through unchanged.
				EntityValidator.CheckNull(computerId, ComputerIdCaption, tag);
			});
		}
		/// <summary>
		/// 値検証 : システムユーザーID
		/// </summary>
		/// <param name="userId">システムユーザーID</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns>検証結果</returns>
		public static bool ValidateUserId(string userId, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(userId, UserIdCaption, tag);
				EntityValidator.CheckEmpty(userId, UserIdCaption, tag);
			});
		}
		/// <summary>
		/// 値検証 : アプリケーション認証方法
		/// </summary>
		/// <param name="appCertify">アプリケーション認証方法</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns>検証結果</returns>
		public static bool ValidateAppCertify(ApplicationCertifyType appCertify, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(appCertify, AppCertifyCaption, tag);
			});
		}
		/// <summary>
		/// 値検証 : 作成日時
		/// </summary>
		/// <param name="createTime">作成日時</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns>検証結果</returns>
		public static bool ValidateCreateTime(DateTime createTime, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				// DateTime is a value type too, so an unset time arrives here as DateTime.MinValue
				// rather than null.
				EntityValidator.CheckNull(createTime, CreateTimeCaption, tag);
			});
		}
		/// <summary>
		/// 値検証 : 更新日時
		/// </summary>
		/// <param name="updateTime">更新日時</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns>検証結果</returns>
		public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
				EntityValidator.CheckNull(updateTime, UpdateTimeCaption, tag);
			});
		}
		/// <summary>
		/// プロパティの値チェックを行う
		/// </summary>
		/// <returns>エラーは無いか</returns>
		public bool Validate()
		{
			// Each field gets its own try block, so one failing field does not stop the later
			// ones. For example, with AppId and UserId both empty, two lines are appended and the
			// method returns false.
			StringBuilder sbMessage = new StringBuilder();

			// The field's own value is passed as the tag, so each exception carries the value that
			// failed.
			try { ValidateAppId(this.AppId, true, this.AppId); }
			catch (TormetoBEException ex) { sbMessage.AppendLine(ex.Message); }

			try { ValidateComputerId(this.ComputerId, true, this.ComputerId); }
			catch (TormetoBEException ex) { sbMessage.AppendLine(ex.Message); }

			try { ValidateUserId(this.UserId, true, this.UserId); }
			catch (TormetoBEException ex) { sbMessage.AppendLine(ex.Message); }
			
			try { ValidateAppCertify(this.AppCertify, true, this.AppCertify); }
			catch (TormetoBEException ex) { sbMessage.AppendLine(ex.Message); }

			try { ValidateCreateTime(this.CreateTime, true, this.CreateTime); }
			catch (TormetoBEException ex) { sbMessage.AppendLine(ex.Message); }

			try { ValidateUpdateTime(this.UpdateTime, true, this.UpdateTime); }
			catch (TormetoBEException ex) { sbMessage.AppendLine(ex.Message); }

			// Any appended text means at least one field failed. The joined lines are stored only
			// in that case.
			if (sbMessage.Length > 0)
			{
				this.m_InvalidMessage = sbMessage.ToString();
				return false;
			}
			return true;
		}

		#endregion

		#region IBusinessEntityBase メンバ
		/// <summary>
		/// プロパティで無効な値の理由があるか 取得する
		/// </summary>
		/// <returns></returns>
		public string GetInvalidMessage()
		{
			return this.m_InvalidMessage;
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// アプリケーション識別ID
		/// </summary>
		public string AppId { get; set; }

		/// <summary>
		/// コンピュータID
		/// </summary>
		public Guid ComputerId { get; set; }

		/// <summary>
		/// ユーザーID
		/// </summary>
		public string UserId { get; set; }

		/// <summary>
		/// アプリケーション認証方法
		/// </summary>
		public ApplicationCertifyType AppCertify { get; set; }

		/// <summary>
		/// 作成日時
		/// </summary>
		public DateTime CreateTime { get; set; }

		/// <summary>
		/// 更新日時
		/// </summary>
		public DateTime UpdateTime { get; set; }

		#endregion 

		#region メソッド
		/// <summary>
		/// クローンの作成
		/// </summary>
		/// <param name="obj"></param>
		public new void CopyTo(BEAutoBackupComputerUser obj)
		{
			// The new modifier hides the base CopyTo. A call made through a BusinessEntityBase
			// reference binds to the base method, not this one.
			base.CopyTo(obj);
		}
		/// <summary>
		/// オブジェクトのコピーを作成
		/// </summary>
		/// <returns>オブジェクトのコピー</returns>
		public new BEAutoBackupComputerUser Clone()
		{
			// The base clone is cast to this type. The cast throws InvalidCastException if the
			// base returns an object of another type.
			return (BEAutoBackupComputerUser)base.Clone();
		}

		#endregion メソッド
	}
}
