/*
 * Holds search conditions for operation-log records: nine columns each have a single value, a list
 * of values and a WhereQueryOperator describing how they are compared. Assigning a single value
 * sets its operator to Equal, and assigning its list sets it to CollectionEqual. The operator
 * property can also be written directly, so whichever of the three is assigned last wins. Summary
 * has no condition here, Sort starts as "Id", and Validate runs no checks, clears the stored
 * message and returns true.
 */
#region using
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;
#endregion

namespace TORMETO.AutoBackup
{
	/// <summary>
	/// (条件用)自動バックアップ操作ログのビジネスエンティティクラス
	/// </summary>
	[Serializable]
	public partial class BEAutoBackupOpLogCondition : BusinessEntityBase
	{
		#region プライベート変数
		/// <summary>
		/// Id
		/// </summary>
		private int m_Id;
		/// <summary>
		/// Id
		/// </summary>
		private WhereQueryOperator m_IdOperator;
		/// <summary>
		/// IdCollection
		/// </summary>
		private List<int> m_IdCollection = new List<int>();
		/// <summary>
		/// AppId
		/// </summary>
		private string m_AppId;
		/// <summary>
		/// AppId
		/// </summary>
		private WhereQueryOperator m_AppIdOperator;
		/// <summary>
		/// AppIdCollection
		/// </summary>
		private List<string> m_AppIdCollection = new List<string>();
		/// <summary>
		/// ComputerId
		/// </summary>
		private Guid m_ComputerId;
		/// <summary>
		/// ComputerId
		/// </summary>
		private WhereQueryOperator m_ComputerIdOperator;
		/// <summary>
		/// ComputerIdCollection
		/// </summary>
		private List<Guid> m_ComputerIdCollection = new List<Guid>();
		/// <summary>
		/// LogLevel
		/// </summary>
		private OperationLogLevel m_LogLevel;
		/// <summary>
		/// LogLevel
		/// </summary>
		private WhereQueryOperator m_LogLevelOperator;
		/// <summary>
		/// LogLevelCollection
		/// </summary>
		private List<OperationLogLevel> m_LogLevelCollection = new List<OperationLogLevel>();
		/// <summary>
		/// LogType
		/// </summary>
		private OperationLogType m_LogType;
		/// <summary>
		/// LogType
		/// </summary>
		private WhereQueryOperator m_LogTypeOperator;
		/// <summary>
		/// LogTypeCollection
		/// </summary>
		private List<OperationLogType> m_LogTypeCollection = new List<OperationLogType>();
		/// <summary>
		/// UserId
		/// </summary>
		private string m_UserId;
		/// <summary>
		/// UserId
		/// </summary>
		private WhereQueryOperator m_UserIdOperator;
		/// <summary>
		/// UserIdCollection
		/// </summary>
		private List<string> m_UserIdCollection = new List<string>();
		/// <summary>
		/// UserComputerName
		/// </summary>
		private string m_UserComputerName;
		/// <summary>
		/// UserComputerName
		/// </summary>
		private WhereQueryOperator m_UserComputerNameOperator;
		/// <summary>
		/// UserComputerNameCollection
		/// </summary>
		private List<string> m_UserComputerNameCollection = new List<string>();
		/// <summary>
		/// PluginName
		/// </summary>
		private string m_PluginName;
		/// <summary>
		/// PluginName
		/// </summary>
		private WhereQueryOperator m_PluginNameOperator;
		/// <summary>
		/// PluginNameCollection
		/// </summary>
		private List<string> m_PluginNameCollection = new List<string>();
		/// <summary>
		/// UpdateTime
		/// </summary>
		private DateTime m_UpdateTime;
		/// <summary>
		/// UpdateTime
		/// </summary>
		private WhereQueryOperator m_UpdateTimeOperator;
		/// <summary>
		/// UpdateTimeCollection
		/// </summary>
		private List<DateTime> m_UpdateTimeCollection = new List<DateTime>();
		/// <summary>
		/// ソートオプション
		/// </summary>
		private string m_Sort = string.Empty;

		/// <summary>
		/// 無効時のメッセージ
		/// </summary>
		private string m_InvalidMessage = string.Empty;

		#endregion

		#region コンストラクタ
		/// <summary>
		/// 自動バックアップ操作ログのビジネスエンティティクラス　コンストラクタ
		/// </summary>
        public BEAutoBackupOpLogCondition()
		{
			//コンストラクタの初期値
			Sort = "Id";
		}
		/// <summary>
		/// 自動バックアップ操作ログのビジネスエンティティクラス　コンストラクタ
		/// </summary>
		/// <param name="entityValue">自動バックアップ操作ログのビジネスエンティティ(BEAutoBackupOpLog)</param>
        public BEAutoBackupOpLogCondition(BEAutoBackupOpLog entityValue)
		{
			//コンストラクタの初期値
			Sort = "Id";
			// Copies only Id from the entity, through the property, so IdOperator becomes Equal
			// and every other column keeps its default operator; a null entityValue throws
			// NullReferenceException.
			this.Id = entityValue.Id;
		}
		#endregion
		#region 検証
		/// <summary>
		///  IDの検証
		/// </summary>
		public static bool ValidateId(int id, bool throwOnError, object tag)
		{
			// The check body is empty, and the same holds for every static check below, so none of
			// the passed values is examined.
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		/// <summary>
		///  アプリケーション識別IDの検証
		/// </summary>
		public static bool ValidateAppId(string appid, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		/// <summary>
		///  コンピュータIDの検証
		/// </summary>
		public static bool ValidateComputerId(Guid computeｒid, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		/// <summary>
		///  ログレベルの検証
		/// </summary>
		public static bool ValidateLogLevel(OperationLogLevel loglevel, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		/// <summary>
		///  操作の種類の検証
		/// </summary>
		public static bool ValidateLogType(OperationLogType logtype, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		/// <summary>
		///  ユーザーIDの検証
		/// </summary>
		public static bool ValidateUserId(string userid, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		/// <summary>
		///  ユーザー使用マシン名の検証
		/// </summary>
		public static bool ValidateUserComputerName(string usercomputername, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		/// <summary>
		///  処理名の検証
		/// </summary>
		public static bool ValidatePluginName(string pluginname, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		/// <summary>
		///  更新日時の検証
		/// </summary>
		public static bool ValidateUpdateTime(DateTime updatetime, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		#endregion

		/// <summary>
		/// 妥当な値かをチェックする
		/// </summary>
		public bool Validate()
		{
			var invalidInfo = new StringBuilder();
			// Reset first, so a message from an earlier call is not returned after this one.
			m_InvalidMessage = string.Empty;

			// No message is appended before this test, so the method returns true.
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
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
				// Written after the value, so assigning Id replaces any operator chosen earlier;
				// set IdOperator afterwards for a different comparison.
				m_IdOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// ID配列
		/// </summary>
		public List<int> IdCollection
		{
			get
			{
				// Returns the live list, which starts empty; Add calls on it do not touch
				// IdOperator, because only assigning the property switches the operator to
				// CollectionEqual.
				return m_IdCollection;
			}
			set
			{
				m_IdCollection = value;
				// Example: cond.Id = 5 followed by cond.IdCollection = new List<int> { 1, 2 }
				// leaves IdOperator at CollectionEqual; in the reverse order it ends at Equal,
				// while the list still holds 1 and 2.
				m_IdOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		/// <summary>
		/// ID比較オプション
		/// </summary>
		public WhereQueryOperator IdOperator
		{
			get
			{
				return m_IdOperator;
			}
			set
			{
				// Stored as given, so a caller can choose an operator that neither Id nor
				// IdCollection would set.
				m_IdOperator = value;
			}
		}
		/// <summary>
		/// アプリケーション識別ID
		/// </summary>
		public string AppId
		{
			get
			{
				// AppId, UserId, UserComputerName and PluginName start as null rather than empty,
				// because their fields have no initializer.
				return m_AppId;
			}
			set
			{
				m_AppId = value;
				m_AppIdOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// アプリケーション識別ID配列
		/// </summary>
		public List<string> AppIdCollection
		{
			get
			{
				return m_AppIdCollection;
			}
			set
			{
				m_AppIdCollection = value;
				// A null list is accepted and still switches the operator to CollectionEqual.
				m_AppIdOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		/// <summary>
		/// アプリケーション識別ID比較オプション
		/// </summary>
		public WhereQueryOperator AppIdOperator
		{
			get
			{
				return m_AppIdOperator;
			}
			set
			{
				m_AppIdOperator = value;
			}
		}
		/// <summary>
		/// コンピュータID
		/// </summary>
		public Guid ComputerId
		{
			get
			{
				return m_ComputerId;
			}
			set
			{
				m_ComputerId = value;
				// Same rule as Id: whichever of ComputerId, ComputerIdCollection or
				// ComputerIdOperator is assigned last decides the comparison.
				m_ComputerIdOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// コンピュータID配列
		/// </summary>
		public List<Guid> ComputerIdCollection
		{
			get
			{
				return m_ComputerIdCollection;
			}
			set
			{
				m_ComputerIdCollection = value;
				m_ComputerIdOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		/// <summary>
		/// コンピュータID比較オプション
		/// </summary>
		public WhereQueryOperator ComputerIdOperator
		{
			get
			{
				return m_ComputerIdOperator;
			}
			set
			{
				m_ComputerIdOperator = value;
			}
		}
		/// <summary>
		/// ログレベル
		/// </summary>
		public OperationLogLevel LogLevel
		{
			get
			{
				return m_LogLevel;
			}
			set
			{
				m_LogLevel = value;
				// Until it is assigned, the field holds the enum's default value and the operator
				// holds WhereQueryOperator's default; the same applies to LogType below.
				m_LogLevelOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// ログレベル配列
		/// </summary>
		public List<OperationLogLevel> LogLevelCollection
		{
			get
			{
				return m_LogLevelCollection;
			}
			set
			{
				m_LogLevelCollection = value;
				m_LogLevelOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		/// <summary>
		/// ログレベル比較オプション
		/// </summary>
		public WhereQueryOperator LogLevelOperator
		{
			get
			{
				return m_LogLevelOperator;
			}
			set
			{
				m_LogLevelOperator = value;
			}
		}
		/// <summary>
		/// 操作の種類
		/// </summary>
		public OperationLogType LogType
		{
			get
			{
				return m_LogType;
			}
			set
			{
				m_LogType = value;
				m_LogTypeOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// 操作の種類配列
		/// </summary>
		public List<OperationLogType> LogTypeCollection
		{
			get
			{
				return m_LogTypeCollection;
			}
			set
			{
				m_LogTypeCollection = value;
				m_LogTypeOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		/// <summary>
		/// 操作の種類比較オプション
		/// </summary>
		public WhereQueryOperator LogTypeOperator
		{
			get
			{
				return m_LogTypeOperator;
			}
			set
			{
				m_LogTypeOperator = value;
			}
		}
		/// <summary>
		/// ユーザーID
		/// </summary>
		public string UserId
		{
			get
			{
				return m_UserId;
			}
			set
			{
				m_UserId = value;
				// Assigning UserId switches UserIdOperator back to Equal even after a collection
				// was set, although the collection itself is kept.
				m_UserIdOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// ユーザーID配列
		/// </summary>
		public List<string> UserIdCollection
		{
			get
			{
				return m_UserIdCollection;
			}
			set
			{
				m_UserIdCollection = value;
				m_UserIdOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		/// <summary>
		/// ユーザーID比較オプション
		/// </summary>
		public WhereQueryOperator UserIdOperator
		{
			get
			{
				return m_UserIdOperator;
			}
			set
			{
				m_UserIdOperator = value;
			}
		}
		/// <summary>
		/// ユーザー使用マシン名
		/// </summary>
		public string UserComputerName
		{
			get
			{
				return m_UserComputerName;
			}
			set
			{
				m_UserComputerName = value;
				// As with every single-value setter here, the value is stored without checking,
				// including null.
				m_UserComputerNameOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// ユーザー使用マシン名配列
		/// </summary>
		public List<string> UserComputerNameCollection
		{
			get
			{
				return m_UserComputerNameCollection;
			}
			set
			{
				m_UserComputerNameCollection = value;
				m_UserComputerNameOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		/// <summary>
		/// ユーザー使用マシン名比較オプション
		/// </summary>
		public WhereQueryOperator UserComputerNameOperator
		{
			get
			{
				return m_UserComputerNameOperator;
			}
			set
			{
				m_UserComputerNameOperator = value;
			}
		}
		/// <summary>
		/// 処理名
		/// </summary>
		public string PluginName
		{
			get
			{
				return m_PluginName;
			}
			set
			{
				m_PluginName = value;
				// Setting PluginName replaces any operator chosen earlier, even one written
				// through PluginNameOperator.
				m_PluginNameOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// 処理名配列
		/// </summary>
		public List<string> PluginNameCollection
		{
			get
			{
				return m_PluginNameCollection;
			}
			set
			{
				m_PluginNameCollection = value;
				m_PluginNameOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		/// <summary>
		/// 処理名比較オプション
		/// </summary>
		public WhereQueryOperator PluginNameOperator
		{
			get
			{
				return m_PluginNameOperator;
			}
			set
			{
				m_PluginNameOperator = value;
			}
		}
		/// <summary>
		/// 更新日時
		/// </summary>
		public DateTime UpdateTime
		{
			get
			{
				return m_UpdateTime;
			}
			set
			{
				m_UpdateTime = value;
				// UpdateTime follows the same pattern; any comparison other than Equal must be set
				// through UpdateTimeOperator after the value.
				m_UpdateTimeOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// 更新日時配列
		/// </summary>
		public List<DateTime> UpdateTimeCollection
		{
			get
			{
				return m_UpdateTimeCollection;
			}
			set
			{
				m_UpdateTimeCollection = value;
				// Replaces the whole list reference instead of copying items, so later changes to
				// the assigned list show through this property.
				m_UpdateTimeOperator = WhereQueryOperator.CollectionEqual;
			}
		}
		/// <summary>
		/// 更新日時比較オプション
		/// </summary>
		public WhereQueryOperator UpdateTimeOperator
		{
			get
			{
				return m_UpdateTimeOperator;
			}
			set
			{
				m_UpdateTimeOperator = value;
			}
		}
		/// <summary>
		/// ソートオプション
		/// </summary>
		public string Sort
		{
			get
			{
				return m_Sort;
			}
			set
			{
				// Sort text is stored unchanged; the constructors put "Id" here, and assigning
				// another string replaces it completely.
				m_Sort = value;
			}
		}
		#endregion

		#region 情報の取得・設定

		/// <summary>
		/// 無効時の原因情報を順次取得する
		/// </summary>
		public string GetInvalidMessage()
		{
			// Validate in this class only ever stores the empty string here, so this returns the
			// empty string after any Validate call.
			return m_InvalidMessage;
		}

		#endregion
		#region ユーティリティ
		/// <summary>
		/// オブジェクトの複写を行う(浅い複写)
		/// </summary>
        public void CopyTo(BEAutoBackupOpLogCondition obj)
		{
			// Delegates to the base copy; the typed parameter only narrows which objects can be
			// the target.
			base.CopyTo(obj);
		}

		/// <summary>
		/// オブジェクトの複製を行う(浅い複写)
		/// </summary>
        public new BEAutoBackupOpLogCondition Clone()
		{
            // The cast throws InvalidCastException if the base clone is another type; because the
            // method is declared new, callers reach it only through a
            // BEAutoBackupOpLogCondition-typed reference.
            return ((BEAutoBackupOpLogCondition)(base.Clone()));
		}
		#endregion
    }
}
