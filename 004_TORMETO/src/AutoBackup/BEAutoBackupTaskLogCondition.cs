using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
	/// <summary>
	/// 自動バックアップアプリケーション 実行ログビジネスエンティティ
	/// </summary>
	[System.SerializableAttribute()]
    public class BEAutoBackupTaskLogCondition : BusinessEntityBase
	{
		/// <summary>
		/// Id プロパティ 格納用変数
		/// </summary>
		private int m_Id;
		/// <summary>
		/// Id プロパティ 演算子格納用
		/// </summary>
		private WhereQueryOperator m_IdOperator;
		/// <summary>
		/// AppId プロパティ 格納用変数
		/// </summary>
		private string m_AppId;
		/// <summary>
		/// AppId プロパティ 演算子格納用
		/// </summary>
		private WhereQueryOperator m_AppIdOperator;
		/// <summary>
		/// ComputerId プロパティ 格納用変数
		/// </summary>
		private System.Guid m_ComputerId;
		/// <summary>
		/// ComputerId プロパティ 演算子格納用
		/// </summary>
		private WhereQueryOperator m_ComputerIdOperator;
		/// <summary>
		/// LogType プロパティ 格納用変数
		/// </summary>
		private AutoBackupTaskLogType m_LogType;
		/// <summary>
		/// LogType プロパティ 演算子格納用
		/// </summary>
		private WhereQueryOperator m_LogTypeOperator;
		/// <summary>
		/// LogStatus プロパティ 格納用変数
		/// </summary>
		private AutoBackupTaskLogStatus m_LogStatus;
		/// <summary>
		/// LogStatus プロパティ 演算子格納用
		/// </summary>
		private WhereQueryOperator m_LogStatusOperator;
		/// <summary>
		/// CreateTime プロパティ 格納用変数
		/// </summary>
		private System.DateTime m_CreateTime;
		/// <summary>
		/// CreateTime プロパティ 演算子格納用
		/// </summary>
		private WhereQueryOperator m_CreateTimeOperator;
		/// <summary>
		/// フィールド名 ID 取得用
		/// </summary>
		public const string IdCaption = "ID";
		/// <summary>
		/// フィールド名 アプリケーション識別ID 取得用
		/// </summary>
		public const string AppIdCaption = "アプリケーション識別ID";
		/// <summary>
		/// フィールド名 コンピュータID 取得用
		/// </summary>
		public const string ComputerIdCaption = "コンピュータID";
		/// <summary>
		/// フィールド名 種類 取得用
		/// </summary>
		public const string LogTypeCaption = "種類";
		/// <summary>
		/// フィールド名 状態 取得用
		/// </summary>
		public const string LogStatusCaption = "状態";
		/// <summary>
		/// フィールド名 作成日時 取得用
		/// </summary>
		public const string CreateTimeCaption = "作成日時";
        /// <summary>
        /// プロパティ Id の値を設定・取得します。
        /// </summary>
        public int Id
        {
            set
            {
                // Assigning a single value switches the operator to Equal, overriding any earlier
                // In set by IdCollection. The last assignment wins.
                m_Id = value;
                m_IdOperator = WhereQueryOperator.Equal;
            }
            get
            {
                return m_Id;
            }
        }

        /// <summary>
        /// プロパティ Id の値のコレクション
        /// </summary>
        public List<int> IdCollection
        {
            set
            {
                // Assigning a list switches the operator to In. An empty list is accepted here as
                // it is, and no check is made on it.
                m_IdCollection = value;
                m_IdOperator = WhereQueryOperator.CollectionEqual;
            }
            get
            {
                return m_IdCollection;
            }
        }

        /// <summary>
        /// Set this after Id or IdCollection when another operator is wanted, because those setters
        /// overwrite it. The same ordering rule holds for every Operator property below.
        /// </summary>
        public WhereQueryOperator IdOperator
        {
            set
            {
                m_IdOperator = value;
            }
            get
            {
                return m_IdOperator;
            }
        }

		/// <summary>
		/// プロパティ AppId の値を設定・取得します。
		/// </summary>
		public string AppId
		{
			set
			{
				// The same rule applies here: a value gives Equal and a collection gives In,
				// whichever was assigned last.
				m_AppId = value;
				m_AppIdOperator = WhereQueryOperator.Equal;
			}
			get
			{
				return m_AppId;
			}
		}

		/// <summary>
		/// プロパティ AppId の値のコレクション
		/// </summary>
		public List<string> AppIdCollection
		{
			set
			{
				m_AppIdCollection = value;
				m_AppIdOperator = WhereQueryOperator.CollectionEqual;
			}
			get
			{
				return m_AppIdCollection;
			}
		}

        public WhereQueryOperator AppIdOperator
        {
            set
            {
                m_AppIdOperator = value;
            }
            get
            {
                return m_AppIdOperator;
            }
        }

		/// <summary>
		/// プロパティ ComputerId の値を設定・取得します。
		/// </summary>
		public System.Guid ComputerId
		{
			set
			{
				m_ComputerId = value;
				m_ComputerIdOperator = WhereQueryOperator.Equal;
			}
			get
			{
				return m_ComputerId;
			}
		}

		/// <summary>
		/// プロパティ ComputerId の値のコレクション
		/// </summary>
		public List<System.Guid> ComputerIdCollection
		{
			set
			{
				m_ComputerIdCollection = value;
				m_ComputerIdOperator = WhereQueryOperator.CollectionEqual;
			}
			get
			{
				return m_ComputerIdCollection;
			}
		}

        public WhereQueryOperator ComputerIdOperator
        {
            set
            {
                m_ComputerIdOperator = value;
            }
            get
            {
                return m_ComputerIdOperator;
            }
        }

		/// <summary>
		/// プロパティ LogType の値を設定・取得します。
		/// </summary>
		public AutoBackupTaskLogType LogType
		{
			set
			{
				m_LogType = value;
				m_LogTypeOperator = WhereQueryOperator.Equal;
			}
			get
			{
				return m_LogType;
			}
		}

		/// <summary>
		/// プロパティ LogType の値のコレクション
		/// </summary>
		public List<AutoBackupTaskLogType> LogTypeCollection
		{
			set
			{
				m_LogTypeCollection = value;
				m_LogTypeOperator = WhereQueryOperator.CollectionEqual;
			}
			get
			{
				return m_LogTypeCollection;
			}
		}

        public WhereQueryOperator LogTypeOperator
        {
            set
            {
                m_LogTypeOperator = value;
            }
            get
            {
                return m_LogTypeOperator;
            }
        }

		/// <summary>
		/// プロパティ LogStatus の値を設定・取得します。
		/// </summary>
		public AutoBackupTaskLogStatus LogStatus
		{
			set
			{
				m_LogStatus = value;
				m_LogStatusOperator = WhereQueryOperator.Equal;
			}
			get
			{
				return m_LogStatus;
			}
		}

		/// <summary>
		/// プロパティ LogStatus の値のコレクション
		/// </summary>
		public List<AutoBackupTaskLogStatus> LogStatusCollection
		{
			set
			{
				m_LogStatusCollection = value;
				m_LogStatusOperator = WhereQueryOperator.CollectionEqual;
			}
			get
			{
				return m_LogStatusCollection;
			}
		}

        public WhereQueryOperator LogStatusOperator
        {
            set
            {
                m_LogStatusOperator = value;
            }
            get
            {
                return m_LogStatusOperator;
            }
        }

		/// <summary>
		/// プロパティ CreateTime の値を設定・取得します。
		/// </summary>
		public System.DateTime CreateTime
		{
			set
			{
				// An exact Equal on a timestamp seldom matches. For a range, set
				// CreateTimeOperator explicitly after assigning the value.
				m_CreateTime = value;
				m_CreateTimeOperator = WhereQueryOperator.Equal;
			}
			get
			{
				return m_CreateTime;
			}
		}

		/// <summary>
		/// プロパティ CreateTime の値のコレクション
		/// </summary>
		public List<System.DateTime> CreateTimeCollection
		{
			set
			{
				m_CreateTimeCollection = value;
				m_CreateTimeOperator = WhereQueryOperator.CollectionEqual;
			}
			get
			{
				return m_CreateTimeCollection;
			}
		}

        public WhereQueryOperator CreateTimeOperator
        {
            set
            {
                m_CreateTimeOperator = value;
            }
            get
            {
                return m_CreateTimeOperator;
            }
        }

        /// <summary>
        /// プロパティ Sort の値を設定・取得します。
        /// </summary>
        public string Sort
        {
            set
            {
                m_Sort = value;
            }
            get
            {
                return m_Sort;
            }
        }

        /// <summary>
        /// The lists start empty rather than null, so reading a collection that was never set does
        /// not yield null.
        /// </summary>
        private List<int> m_IdCollection = new List<int>();

        private List<string> m_AppIdCollection = new List<string>();

        private List<System.Guid> m_ComputerIdCollection = new List<System.Guid>();

        private List<AutoBackupTaskLogType> m_LogTypeCollection = new List<AutoBackupTaskLogType>();

        private List<AutoBackupTaskLogStatus> m_LogStatusCollection = new List<AutoBackupTaskLogStatus>();

        private List<System.DateTime> m_CreateTimeCollection = new List<System.DateTime>();

        private string m_Sort = string.Empty;

		/// <summary>
		/// The sort defaults to "Id" so that query results have a stable order when no sort is set.
		/// </summary>
		public BEAutoBackupTaskLogCondition()
		{
            Sort = "Id";
		}

		/// <summary>
		/// Only Id is copied from the entity. Setting it also makes IdOperator Equal, so the
		/// condition selects that single log entry.
		/// </summary>
		public BEAutoBackupTaskLogCondition(BEAutoBackupTaskLog entityValue)
		{
            Sort = "Id";
            Id = entityValue.Id;
        }

		/// <summary>
		/// ID 取得用
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="throwOnError">エラーをスローするか</param>
		/// <param name="tag">キャッシュキー用のオブジェクト</param>
		/// <returns>成否</returns>
		public static bool ValidateId(int id, bool throwOnError, object tag)
		{
			// The condition fields carry no rules, so these checks always pass. Any value is
			// allowed as a search filter.
			return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
			{
				// ID は純粋な識別子のため、文字長チェックは無し
                ;
			});
		}

		/// <summary>
		/// アプリケーション識別ID 取得用
		/// </summary>
		/// <param name="appid">アプリケーション識別ID</param>
		/// <param name="throwOnError">エラーをスローするか</param>
		/// <param name="tag">キャッシュキー用のオブジェクト</param>
		/// <returns>成否</returns>
		public static bool ValidateAppId(string appid, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
			{
				;
			});
		}

		/// <summary>
		/// コンピュータID 取得用
		/// </summary>
		/// <param name="computerid">コンピュータID</param>
		/// <param name="throwOnError">エラーをスローするか</param>
		/// <param name="tag">キャッシュキー用のオブジェクト</param>
		/// <returns>成否</returns>
		public static bool ValidateComputerId(System.Guid computerid, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
			{
				// ID は純粋な識別子のため、文字長チェックは無し
                ;
			});
		}

		/// <summary>
		/// 種類 取得用
		/// </summary>
		/// <param name="logtype">種類を表現したもの</param>
		/// <param name="throwOnError">エラーをスローするか</param>
		/// <param name="tag">キャッシュキー用のオブジェクト</param>
		/// <returns>成否</returns>
		public static bool ValidateLogType(AutoBackupTaskLogType logtype, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
			{
				// Enum値は、文字長チェックは無し
                ;
			});
		}

		/// <summary>
		/// 状態 取得用
		/// </summary>
		/// <param name="logstatus">状態を表現したもの</param>
		/// <param name="throwOnError">エラーをスローするか</param>
		/// <param name="tag">キャッシュキー用のオブジェクト</param>
		/// <returns>成否</returns>
		public static bool ValidateLogStatus(AutoBackupTaskLogStatus logstatus, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
			{
				// Enum値は、文字長チェックは無し
                ;
			});
		}

		/// <summary>
		/// 作成日時 取得用
		/// </summary>
		/// <param name="createtime">作成日時</param>
		/// <param name="throwOnError">エラーをスローするか</param>
		/// <param name="tag">キャッシュキー用のオブジェクト</param>
		/// <returns>成否</returns>
		public static bool ValidateCreateTime(System.DateTime createtime, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, delegate()
			{
				// 日付型は、文字長チェックは無し
                ;
			});
		}

		/// <summary>
		/// エンティティの妥当性を検証します。
		/// </summary>
		/// <returns>検証に成功したら true</returns>
		public bool Validate()
		{
			// Nothing is ever appended, so this always returns true and leaves the message empty.
			StringBuilder sb = new StringBuilder();
			m_InvalidMessage = string.Empty;
			if (sb.Length > 0)
			{
				m_InvalidMessage = sb.ToString();
				return false;
			}
			return true;
		}

		private string m_InvalidMessage = string.Empty;

		/// <summary>
		/// エンティティの妥当性検証の失敗理由を取得します。
		/// </summary>
		/// <returns>失敗理由</returns>
		public string GetInvalidMessage()
		{
			return m_InvalidMessage;
		}

		/// <summary>
		/// エンティティの内容を複製します。
		/// </summary>
		/// <param name="obj">複製先エンティティ</param>
		public void CopyTo(BEAutoBackupTaskLogCondition obj)
		{
			base.CopyTo(obj);
		}

		/// <summary>
		/// エンティティの内容を複製した新しいエンティティを作成します。
		/// </summary>
		/// <returns>複製したエンティティ</returns>
		public new BEAutoBackupTaskLogCondition Clone()
		{
			return (BEAutoBackupTaskLogCondition)base.Clone();
		}
	}
}
