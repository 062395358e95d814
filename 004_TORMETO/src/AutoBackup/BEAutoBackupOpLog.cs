/*
 * Represents one operation-log record for automatic backup and provides the helpers used to build
 * and check it. The constructor sets the five string columns to empty strings so none starts as
 * null, while Id, ComputerId, LogLevel, LogType and UpdateTime keep their type defaults.
 * FormatValues turns a list of values into one bracketed string, and TruncateSummaryEnd cuts
 * Summary using SummaryLength. Each column has a static check wrapped in
 * BusinessEntityBase.ValidateItemHelper, and the instance Validate runs all ten checks, collecting
 * every failure message for GetInvalidMessage.
 */
#region using
using System;
using System.Text;
using TORMETO.BaseFramework;
using System.Linq;
using System.Collections.Generic;
#endregion

namespace TORMETO.AutoBackup
{
	/// <summary>
	/// 自動バックアップ操作ログのビジネスエンティティクラス
	/// </summary>
	[Serializable]
    public partial class BEAutoBackupOpLog : BusinessEntityBase
    {
        #region コンストラクタ
        /// <summary>
        /// 自動バックアップ操作ログのビジネスエンティティクラス　コンストラクタ
        /// </summary>
        public BEAutoBackupOpLog()
		{
			//コンストラクタの初期値
			this.AppId = string.Empty;
			this.UserId = string.Empty;
			this.UserComputerName = string.Empty;
			this.PluginName = string.Empty;
			// Summary starts empty, so TruncateSummaryEnd leaves it alone until a value is
			// assigned.
			this.Summary = string.Empty;

		}
		#endregion

		#region パブリック定数
		/// <summary>
		/// 値なし
		/// </summary>
		public const string ValueEmpty = "-";
		/// <summary>
		/// エンティティ名
		/// </summary>
		public const string EntityName = "自動バックアップ操作ログ";
		/// <summary>
		/// ロック名
		/// </summary>
        public const string LockName = "AutoBackup_App_OpLog";
		/// <summary>
		/// 物理テーブル名
		/// </summary>
        public const string PhysicalTableName = "AutoBackup_App_OpLog";
        /// <summary>
        /// 各見出し名
        /// </summary>
        public const string IdCaption = "ID";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string AppIdCaption = "アプリケーション識別ID";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string ComputerIdCaption = "コンピュータID";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string LogLevelCaption = "ログレベル";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string LogTypeCaption = "操作の種類";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string UserIdCaption = "ユーザーID";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string UserComputerNameCaption = "ユーザー使用マシン名";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string PluginNameCaption = "処理名";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string SummaryCaption = "操作内容";
		/// <summary>
		/// 各見出し名
		/// </summary>
        public const string UpdateTimeCaption = "更新日時";

        /// <summary>
        /// データサイズ
        /// </summary>
        public const int AppIdLength = 10;
		/// <summary>
		/// データサイズ
		/// </summary>
        public const int ComputerIdLength = 36;
		/// <summary>
		/// データサイズ
		/// </summary>
        public const int UserIdLength = 90;
		/// <summary>
		/// データサイズ
		/// </summary>
        public const int UserComputerNameLength = 63;
		/// <summary>
		/// データサイズ
		/// </summary>
        public const int PluginNameLength = 128;
		/// <summary>
		/// データサイズ
		/// </summary>
        public const int SummaryLength = 256;
        #endregion

        #region プライベート変数
        /// <summary>
        /// 無効時のメッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;
		#endregion

		#region 静的メソッド
		/// <summary>
		/// 値を括弧つきで整形する
		/// </summary>
		public static string FormatValues(params object[] values)
		{
			// A null array, as from FormatValues(null), and a call with no arguments both give the
			// empty string, not "[]".
			if (values == null || values.Length == 0)
			{
				return string.Empty;
			}
			// Each value is converted with ToString and the results are joined by single spaces
			// inside one pair of brackets: FormatValues(3, "copy", true) gives "[3 copy True]"; a
			// null element makes value.ToString() throw NullReferenceException.
			return string.Format("[{0}]", string.Join(" ", values.Select(value => value.ToString()).ToArray()));
		}

		/// <summary>
		/// 要約の長すぎる末尾を切り落とす
		/// </summary>
		public void TruncateSummaryEnd()
		{
			// A null or empty Summary is left as it is, so GetSubString is only called on text
			// with at least one character.
			if (!string.IsNullOrEmpty(this.Summary))
			{
			    // Passes start 0 and length SummaryLength (256) to StringTool.GetSubString, so the
			    // kept text is the beginning of the summary and only its end can be lost.
			    this.Summary = StringTool.GetSubString(this.Summary, 0, (SummaryLength));
			}
		}

		// ============================== 検証 ==============================

		/// <summary>
		///  IDの検証
		/// </summary>
		public static bool ValidateId(int id, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                // Id is an int here, unlike the Guid identifier of the computer entity; Validate
                // passes the checked value itself as tag here and in every check below.
                EntityValidator.CheckNull(id, IdCaption, tag);
			});
		}
		/// <summary>
		///  アプリケーション識別IDの検証
		/// </summary>
		public static bool ValidateAppId(string appId, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(appId, AppIdCaption, tag);
                // AppId, UserId, UserComputerName, PluginName and Summary go through both
                // CheckNull and CheckEmpty; the non-string columns get CheckNull alone.
                EntityValidator.CheckEmpty(appId, AppIdCaption, tag);
			});
		}
		/// <summary>
		///  コンピュータIDの検証
		/// </summary>
		public static bool ValidateComputerId(Guid computeｒId, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(computeｒId, ComputerIdCaption, tag);
			});
		}
		/// <summary>
		///  ログレベルの検証
		/// </summary>
		public static bool ValidateLogLevel(OperationLogLevel logLevel, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(logLevel, LogLevelCaption, tag);
			});
		}
		/// <summary>
		///  操作の種類の検証
		/// </summary>
		public static bool ValidateLogType(OperationLogType logType, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(logType, LogTypeCaption, tag);
			});
		}
		/// <summary>
		///  ユーザーIDの検証
		/// </summary>
		public static bool ValidateUserId(string userId, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(userId, UserIdCaption, tag);
                EntityValidator.CheckEmpty(userId, UserIdCaption, tag);
			});
		}
		/// <summary>
		///  ユーザー使用マシン名の検証
		/// </summary>
		public static bool ValidateUserComputerName(string userComputerName, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(userComputerName, UserComputerNameCaption, tag);
                EntityValidator.CheckEmpty(userComputerName, UserComputerNameCaption, tag);
			});
		}
		/// <summary>
		///  処理名の検証
		/// </summary>
		public static bool ValidatePluginName(string pluginName, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(pluginName, PluginNameCaption, tag);
                EntityValidator.CheckEmpty(pluginName, PluginNameCaption, tag);
			});
		}
		/// <summary>
		///  操作内容の検証
		/// </summary>
		public static bool ValidateSummary(string summary, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(summary, SummaryCaption, tag);
                EntityValidator.CheckEmpty(summary, SummaryCaption, tag);
			});
		}
		/// <summary>
		///  更新日時の検証
		/// </summary>
		public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
                EntityValidator.CheckNull(updateTime, UpdateTimeCaption, tag);
			});
		}
        #endregion

        /// <summary>
        /// 妥当な値かをチェックする
        /// </summary>
        public bool Validate()
		{
			// Accumulates the message of each failed check on its own line, so one call reports
			// every problem among the ten columns.
			var invalidInfo = new StringBuilder();
			try
			{
				// Only TormetoBEException is caught; any other exception leaves Validate
				// immediately.
				BEAutoBackupOpLog.ValidateId(this.Id, true, this.Id);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
                BEAutoBackupOpLog.ValidateAppId(this.AppId, true, this.AppId);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
                BEAutoBackupOpLog.ValidateComputerId(this.ComputerId, true, this.ComputerId);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
                BEAutoBackupOpLog.ValidateLogLevel(this.LogLevel, true, this.LogLevel);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
                BEAutoBackupOpLog.ValidateLogType(this.LogType, true, this.LogType);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
                BEAutoBackupOpLog.ValidateUserId(this.UserId, true, this.UserId);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
                BEAutoBackupOpLog.ValidateUserComputerName(this.UserComputerName, true, this.UserComputerName);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
				BEAutoBackupOpLog.ValidatePluginName(this.PluginName, true, this.PluginName);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
				// Validate does not shorten Summary; call TruncateSummaryEnd first if the text
				// should be cut to SummaryLength.
				BEAutoBackupOpLog.ValidateSummary(this.Summary, true, this.Summary);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}
			try
			{
				BEAutoBackupOpLog.ValidateUpdateTime(this.UpdateTime, true, this.UpdateTime);
			}
			catch (TormetoBEException ex)
			{
				invalidInfo.AppendLine(ex.Message);
			}

			// Any appended text means at least one check failed; the joined messages are stored
			// for GetInvalidMessage and false is returned.
			if (0 < invalidInfo.Length)
			{
				m_InvalidMessage = invalidInfo.ToString();
				return false;
			}
			return true;
		}

		#region プロパティ

        /// <summary>
        /// ID
        /// </summary>
        public int Id 
        { 
            // An int, the same type the condition class uses for Id and IdCollection.
            get; 
            set; 
        }
        /// <summary>
        /// アプリケーション識別ID
        /// </summary>
        public string AppId 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// コンピュータID
        /// </summary>
        public Guid ComputerId 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// ログレベル
        /// </summary>
        public OperationLogLevel LogLevel 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// 操作の種類
        /// </summary>
        public OperationLogType LogType 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// ユーザーID
        /// </summary>
        public string UserId 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// ユーザー使用マシン名
        /// </summary>
        public string UserComputerName 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// 処理名
        /// </summary>
        public string PluginName 
        { 
            get; 
            set; 
        }
        /// <summary>
        /// 操作内容
        /// </summary>
        public string Summary 
        { 
            // The setter applies no limit; only TruncateSummaryEnd uses SummaryLength.
            get; 
            set; 
        }
        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime UpdateTime 
        { 
            // The constructor does not set this, so it stays at default(DateTime) until assigned.
            get; 
            set; 
        }
        #endregion

		#region 情報の取得・設定

		/// <summary>
		/// 無効時の原因情報を順次取得する
		/// </summary>
		public string GetInvalidMessage()
		{
			// Returns the messages from the last failing Validate call, one per line, or the empty
			// string if none has failed on this instance.
			return m_InvalidMessage;
		}

        #endregion

        #region フィールド名の定義
        /// <summary>　
        /// クラスのフィールド名
        /// </summary>
        public class FieldNames
        {
            #region パブリック定数
            /// <summary>
            /// IDのフィールドName
            /// </summary>
            public const string Id = "Id";
            /// <summary>
            /// アプリケーション識別IDのフィールドName
            /// </summary>
            public const string AppId = "AppId";
            /// <summary>
            /// コンピュータIDのフィールドName
            /// </summary>
            public const string ComputerId = "ComputerId";
            /// <summary>
            /// ログレベルのフィールドName
            /// </summary>
            public const string LogLevel = "LogLevel";
            /// <summary>
            /// 操作の種類のフィールドName
            /// </summary>
            public const string LogType = "LogType";
            /// <summary>
            /// ユーザーIDのフィールドName
            /// </summary>
            public const string UserId = "UserId";
            /// <summary>
            /// ユーザー使用マシン名のフィールドName
            /// </summary>
            public const string UserComputerName = "UserComputerName";
            /// <summary>
            /// 処理名のフィールドName
            /// </summary>
            public const string PluginName = "PluginName";
            /// <summary>
            /// 操作内容のフィールドName
            /// </summary>
            public const string Summary = "Summary";
            /// <summary>
            /// 更新日時のフィールドName
            /// </summary>
            public const string UpdateTime = "UpdateTime";
            #endregion
        }
        #endregion

        #region ユーティリティ
        /// <summary>
        /// オブジェクトの複写を行う(浅い複写)
        /// </summary>
        public void CopyTo(BEAutoBackupOpLog obj)
		{
			// Delegates to the base copy; the typed parameter only narrows which objects can be
			// the target.
			base.CopyTo(obj);
		}

		/// <summary>
		/// オブジェクトの複製を行う(浅い複写)
		/// </summary>
        public new BEAutoBackupOpLog Clone()
		{
            // The cast throws InvalidCastException if the base clone is another type; because the
            // method is declared new, it is reached only through a BEAutoBackupOpLog-typed
            // reference.
            return ((BEAutoBackupOpLog)(base.Clone()));
		}
		#endregion
    }
}
