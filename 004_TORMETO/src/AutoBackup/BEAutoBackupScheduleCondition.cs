/*
 * Carries search criteria for automatic backup schedules. Id, StartDate, EndDate and ScheduleType
 * each have a single value, a list of values and a comparison operator. Assigning the single value
 * sets the operator to Equal, assigning the list sets it to Range, and the operator can also be
 * set directly, so whichever assignment comes last decides it. AppId and ComputerId are plain
 * values with no operator, and Sort defaults to Id. Validate adds no errors of its own, so it
 * returns true and clears the stored message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.AutoBackup;

namespace TORMETO.AutoBackup
{
	#region Condition BE

	/// <summary>
	/// 自動バックアップ実行スケジュールの検索を行うBEのクラスです。
	/// </summary>
	[Serializable]
	public class BEAutoBackupScheduleCondition : BusinessEntityBase, IBusinessEntityBase
	{
		#region 事前に用意される検索条件
		/// <summary>
		/// The operator field stays at the enum's default until one of the setters below runs; the
		/// list starts empty, not null.
		/// </summary>
		private int m_Id;
		private List<int> m_IdCollection = new List<int>();
		private WhereQueryOperator m_IdOperator;
		/// <summary>
		/// スケジュールIDプロパティ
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
				// Setting Id switches the operator to Equal, replacing a Range chosen by an
				// earlier IdCollection assignment.
				m_IdOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// スケジュールIDプロパティ
		/// </summary>
		public List<int> IdCollection
		{
			get
			{
				return m_IdCollection;
			}
			set
			{
				m_IdCollection = value;
				// Only assigning a new list sets Range; adding items to the existing list through
				// the getter leaves the operator unchanged.
				m_IdOperator = WhereQueryOperator.Range;
			}
		}
		/// <summary>
		/// スケジュールIDの比較演算子
		/// </summary>
		public WhereQueryOperator IdOperator
		{
			get
			{
				return m_IdOperator;
			}
			set
			{
				// Setting the operator directly after a value or list assignment overrides the
				// Equal or Range that assignment chose.
				m_IdOperator = value;
			}
		}

		/// <summary>
		/// StartDate, EndDate and ScheduleType follow the same value, list and operator pattern as
		/// Id.
		/// </summary>
		private DateTime m_StartDate;
		private List<DateTime> m_StartDateCollection = new List<DateTime>();
		private WhereQueryOperator m_StartDateOperator;
		/// <summary>
		/// 開始日プロパティ
		/// </summary>
		public DateTime StartDate
		{
			get
			{
				return m_StartDate;
			}
			set
			{
				m_StartDate = value;
				m_StartDateOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// 開始日プロパティ
		/// </summary>
		public List<DateTime> StartDateCollection
		{
			get
			{
				return m_StartDateCollection;
			}
			set
			{
				m_StartDateCollection = value;
				m_StartDateOperator = WhereQueryOperator.Range;
			}
		}
		/// <summary>
		/// 開始日の比較演算子
		/// </summary>
		public WhereQueryOperator StartDateOperator
		{
			get
			{
				return m_StartDateOperator;
			}
			set
			{
				m_StartDateOperator = value;
			}
		}

		private DateTime m_EndDate;
		private List<DateTime> m_EndDateCollection = new List<DateTime>();
		private WhereQueryOperator m_EndDateOperator;
		/// <summary>
		/// 終了日プロパティ
		/// </summary>
		public DateTime EndDate
		{
			get
			{
				return m_EndDate;
			}
			set
			{
				m_EndDate = value;
				m_EndDateOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// 終了日プロパティ
		/// </summary>
		public List<DateTime> EndDateCollection
		{
			get
			{
				return m_EndDateCollection;
			}
			set
			{
				m_EndDateCollection = value;
				m_EndDateOperator = WhereQueryOperator.Range;
			}
		}
		/// <summary>
		/// 終了日の比較演算子
		/// </summary>
		public WhereQueryOperator EndDateOperator
		{
			get
			{
				return m_EndDateOperator;
			}
			set
			{
				m_EndDateOperator = value;
			}
		}

		private AutoBackupScheduleType m_ScheduleType;
		private List<AutoBackupScheduleType> m_ScheduleTypeCollection = new List<AutoBackupScheduleType>();
		private WhereQueryOperator m_ScheduleTypeOperator;
		/// <summary>
		/// 種類プロパティ
		/// </summary>
		public AutoBackupScheduleType ScheduleType
		{
			get
			{
				return m_ScheduleType;
			}
			set
			{
				m_ScheduleType = value;
				m_ScheduleTypeOperator = WhereQueryOperator.Equal;
			}
		}
		/// <summary>
		/// 種類プロパティ
		/// </summary>
		public List<AutoBackupScheduleType> ScheduleTypeCollection
		{
			get
			{
				return m_ScheduleTypeCollection;
			}
			set
			{
				m_ScheduleTypeCollection = value;
				m_ScheduleTypeOperator = WhereQueryOperator.Range;
			}
		}
		/// <summary>
		/// 種類の比較演算子
		/// </summary>
		public WhereQueryOperator ScheduleTypeOperator
		{
			get
			{
				return m_ScheduleTypeOperator;
			}
			set
			{
				m_ScheduleTypeOperator = value;
			}
		}

		/// <summary>
		/// アプリケーションIDプロパティ
		/// </summary>
		public string AppId
		{
			// AppId and ComputerId stay at their type defaults until set, and no operator is tied
			// to them.
			get;
			set;
		}

		/// <summary>
		/// コンピュータIDプロパティ
		/// </summary>
		public Guid ComputerId
		{
			get;
			set;
		}

		private string m_Sort = string.Empty;

		/// <summary>
		/// ソート条件プロパティ
		/// </summary>
		public string Sort
		{
			get
			{
				return m_Sort;
			}
			set
			{
				m_Sort = value;
			}
		}
		#endregion
		
		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BEAutoBackupScheduleCondition()
		{
			// Both constructors order results by Id unless Sort is changed afterwards.
			this.Sort = "Id";
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="entityValue">検索対象のスケジュール</param>
		public BEAutoBackupScheduleCondition(BEAutoBackupSchedule entityValue)
		{
			this.Sort = "Id";
			// Only the schedule's Id is copied, and the Id setter also sets IdOperator to Equal.
			this.Id = entityValue.Id;
		}
		#endregion 

		/// <summary>
		/// IDの検査
		/// </summary>
		public static bool ValidateId(int id, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		
		/// <summary>
		/// アプリケーションID検査
		/// </summary>
		public static bool ValidateAppId(string appid, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		
		/// <summary>
		/// 開始日検査
		/// </summary>
		public static bool ValidateStartDate(DateTime startdate, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		
		/// <summary>
		/// 終了日検査
		/// </summary>
		public static bool ValidateEndDate(DateTime enddate, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}
		
		/// <summary>
		/// 種類検査
		/// </summary>
		public static bool ValidateScheduleType(AutoBackupScheduleType scheduletype, bool throwOnError, object tag)
		{
			return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
			{
			});
		}

		/// <summary>
		/// Validateはインスタンスのフィールドを検査して、エラーならエラーフィールドリスト、
		/// エラーメッセージリストにインデックスを合わせて登録し、
		/// バリデーションチェックのメッセージを文字列型フィールドに代入して、
		/// 検査結果をbool値で返す
		/// </summary>
		public bool Validate()
		{
			StringBuilder errMessage = new StringBuilder("");

			// The message is cleared at the start; since nothing is appended to errMessage, the
			// method returns true.
			m_InvalidMessage = string.Empty;

			if (0 < errMessage.Length)
			{
				m_InvalidMessage = errMessage.ToString();
				return false;
			}
			return true;
		}

		#region Method

		/// <summary>
		/// Reset by every Validate call and read by GetInvalidMessage.
		/// </summary>
		private string m_InvalidMessage = string.Empty;

		/// <summary>
		/// GetInvalidMessageはValidateメソッド実施後に、
		/// Validateメソッドでエラーの場合は、バリデーションチェックのメッセージが入った文字列型フィールドのメッセージが返る
		/// </summary>
		public string GetInvalidMessage()
		{
			return m_InvalidMessage;
		}

		/// <summary>
		/// CopyToはこのインスタンスのフィールドの値を引数で指定したクラスのインスタンスのフィールドにコピーする
		/// </summary>
		/// <param name="obj">コピー先</param>
		public void CopyTo(BEAutoBackupScheduleCondition obj)
		{
			base.CopyTo(obj);
		}

		/// <summary>
		/// Cloneはこのインスタンスのフィールド値をフィールドの値を持ったの別のクラスのインスタンスにして返す
		/// ディープクローンを行わないため、クラス型のフィールドは参照渡しとなる
		/// </summary>
		public new BEAutoBackupScheduleCondition Clone()
		{
			// Hides the base Clone so callers receive the condition type without a cast.
			return (BEAutoBackupScheduleCondition)base.Clone();
		}
		#endregion
	}
	#endregion


}
