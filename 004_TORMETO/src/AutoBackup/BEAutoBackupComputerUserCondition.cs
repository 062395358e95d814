/*
 * Carries the filter for looking up computer-user rows. Each of AppId, ComputerId, UserId and
 * AppCertify has a single value, a list and a WhereQueryOperator. Every operator starts at None.
 * Assigning the single value switches it to Equal, and assigning the list switches it to
 * CollectionEqual, so the last setter called decides which form applies. The operator property can
 * still be set directly afterwards. Sort defaults to the CreateTime field name in both
 * constructors. The static validators run empty lambdas, and Validate appends nothing, so it
 * returns true every time.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
	/// <summary>
	/// 自動バックアップユーザー管理テーブルの抽出条件を保持するBE
	/// </summary>
	/// <seealso cref="BEAutoBackupComputerUser"/>
	[Serializable]
	public class BEAutoBackupComputerUserCondition : BusinessEntityBase, IBusinessEntityBase
	{
		#region メンバ変数

		private string                                    m_AppId;
		/// <summary>
		/// Stays None until AppId or AppIdCollection is assigned, or until AppIdOperator is set
		/// directly.
		/// </summary>
		private WhereQueryOperator                        m_AppIdOperator    = WhereQueryOperator.None;

		private Guid                                      m_ComputerId;
		private WhereQueryOperator                        m_ComputerIdOperator = WhereQueryOperator.None;

		private string                                    m_UserId;
		private WhereQueryOperator                        m_UserIdOperator   = WhereQueryOperator.None;

		private ApplicationCertifyType                    m_AppCertify;
		private WhereQueryOperator                        m_AppCertifyOperator = WhereQueryOperator.None;
		
		/// <summary>
		/// The lists start empty, not null. A getter returns null only if a caller has assigned
		/// null through the setter.
		/// </summary>
		private List<string>                              m_AppIdCollection   = new List<string>();
		private List<Guid>                                m_ComputerIdCollection = new List<Guid>();
		private List<string>                              m_UserIdCollection = new List<string>();

		private List<ApplicationCertifyType>              m_AppCertifyCollection   = new List<ApplicationCertifyType>();

		/// <summary>
		/// Both constructors overwrite this with the CreateTime field name.
		/// </summary>
		private string m_Sort = string.Empty;

		private string m_InvalidMessage = string.Empty;

		#endregion

		#region 抽出条件情報

		/// <summary>アプリケーション識別ID</summary>
		public string AppId
		{
			get { return this.m_AppId; }
			set
			{
				// The operator becomes Equal even when the value assigned is null or empty.
				this.m_AppId = value;
				this.m_AppIdOperator = WhereQueryOperator.Equal;
			}
		}

		/// <summary>アプリケーション識別ID(複数)</summary>
		public List<string> AppIdCollection
		{
			get { return this.m_AppIdCollection; }
			set
			{
				// The caller's list reference is stored, not copied. Adding items through the
				// getter leaves the operator unchanged; only assigning the property switches it to
				// CollectionEqual.
				this.m_AppIdCollection = value;
				this.m_AppIdOperator = WhereQueryOperator.CollectionEqual;
			}
		}

		/// <summary>アプリケーション識別ID 条件指定</summary>
		public WhereQueryOperator AppIdOperator
		{
			// Lets a caller pick another operator, for example NotEqual, after setting a value,
			// without changing the stored value or list.
			get { return this.m_AppIdOperator; }
			set { this.m_AppIdOperator = value; }
		}

		/// <summary>コンピュータID</summary>
		public Guid ComputerId
		{
			get { return this.m_ComputerId; }
			set
			{
				this.m_ComputerId = value;
				this.m_ComputerIdOperator = WhereQueryOperator.Equal;
			}
		}

		/// <summary>コンピュータID(複数)</summary>
		public List<Guid> ComputerIdCollection
		{
			get { return this.m_ComputerIdCollection; }
			set
			{
				this.m_ComputerIdCollection = value;
				this.m_ComputerIdOperator = WhereQueryOperator.CollectionEqual;
			}
		}

		/// <summary>コンピュータID 条件指定</summary>
		public WhereQueryOperator ComputerIdOperator
		{
			get { return this.m_ComputerIdOperator; }
			set { this.m_ComputerIdOperator = value; }
		}

		/// <summary>ユーザーID</summary>
		public string UserId
		{
			get { return this.m_UserId; }
			set
			{
				this.m_UserId = value;
				this.m_UserIdOperator = WhereQueryOperator.Equal;
			}
		}

		/// <summary>ユーザーID(複数)</summary>
		public List<string> UserIdCollection
		{
			get { return this.m_UserIdCollection; }
			set
			{
				this.m_UserIdCollection = value;
				this.m_UserIdOperator = WhereQueryOperator.CollectionEqual;
			}
		}

		/// <summary>ユーザーID 条件指定</summary>
		public WhereQueryOperator UserIdOperator
		{
			get { return this.m_UserIdOperator; }
			set { this.m_UserIdOperator = value; }
		}

		/// <summary>アプリケーション認証方法</summary>
		public ApplicationCertifyType AppCertify
		{
			get { return this.m_AppCertify; }
			set
			{
				this.m_AppCertify = value;
				this.m_AppCertifyOperator = WhereQueryOperator.Equal;
			}
		}

		/// <summary>アプリケーション認証方法(複数)</summary>
		public List<ApplicationCertifyType> AppCertifyCollection
		{
			get { return this.m_AppCertifyCollection; }
			set
			{
				this.m_AppCertifyCollection = value;
				this.m_AppCertifyOperator = WhereQueryOperator.CollectionEqual;
			}
		}

		/// <summary>アプリケーション認証方法 条件指定</summary>
		public WhereQueryOperator AppCertifyOperator
		{
			get { return this.m_AppCertifyOperator; }
			set { this.m_AppCertifyOperator = value; }
		}

		#endregion

		#region 付加抽出条件

		/// <summary>ソート順</summary>
		public string Sort
		{
			get { return this.m_Sort; }
			set { this.m_Sort = value; }
		}

		#endregion 

		#region コンストラクタ

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public BEAutoBackupComputerUserCondition()
		{
			// Only Sort is set, so every field operator stays None.
			this.Sort = BEAutoBackupComputerUser.FieldNames.CreateTime;
		}

		/// <summary>
		/// エンティティの値を設定するコンストラクタ
		/// </summary>
		/// <param name="entityValue"></param>
		public BEAutoBackupComputerUserCondition(BEAutoBackupComputerUser entityValue)
		{
			// Copies the three key fields. Each assignment sets its operator to Equal, while
			// AppCertify stays None. An entity with AppId "A", a computer GUID and UserId "u"
			// therefore yields three Equal filters. A null entityValue throws
			// NullReferenceException on the first read.
			this.Sort = BEAutoBackupComputerUser.FieldNames.CreateTime;
			this.AppId = entityValue.AppId;
			this.ComputerId = entityValue.ComputerId;
			this.UserId = entityValue.UserId;
		}

		#endregion 

		#region Validate

		/// <summary>
		/// 値検証 : アプリケーション識別ID
		/// </summary>
		/// <param name="appid">アプリケーション識別ID</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns></returns>
		/// <exception cref="TormetoBEException"></exception>
		public static bool ValidateAppId(string appid, bool throwOnError, object tag)
		{
			// The lambda contains no checks, so the result comes only from ValidateItemHelper with
			// nothing to report.
			return ValidateItemHelper(throwOnError, () =>
			{
				// 特にありません
			});
		}
		/// <summary>
		/// 値検証 : コンピュータID
		/// </summary>
		/// <param name="computerid">コンピュータID</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns></returns>
		/// <exception cref="TormetoBEException"></exception>
		public static bool ValidateComputerId(Guid computerid, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				// 特にありません
			});
		}
		/// <summary>
		/// 値検証 : ユーザーID
		/// </summary>
		/// <param name="userid">ユーザーID</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns></returns>
		/// <exception cref="TormetoBEException"></exception>
		public static bool ValidateUserId(string userid, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				// 特にありません
			});
		}
		/// <summary>
		/// 値検証 : アプリケーション認証方法
		/// </summary>
		/// <param name="appCertify">アプリケーション認証方法</param>
		/// <param name="throwOnError">検証エラー時に例外をスローするか</param>
		/// <param name="tag">例外に設定するタグ情報</param>
		/// <returns></returns>
		/// <exception cref="TormetoBEException"></exception>
		public static bool ValidateAppCertify(ApplicationCertifyType appCertify, bool throwOnError, object tag)
		{
			return ValidateItemHelper(throwOnError, () =>
			{
				// 特にありません
			});
		}
		/// <summary>
		/// プロパティ項目のバリデート
		/// </summary>
		/// <returns></returns>
		public bool Validate()
		{
			// The message is cleared first, and because nothing is appended, the failure branch
			// below is never taken.
			StringBuilder sbMessage = new StringBuilder();
			this.m_InvalidMessage = string.Empty;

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

		#region メソッド
		/// <summary>
		/// クローンの作成
		/// </summary>
		/// <param name="obj"></param>
		public new void CopyTo(BEAutoBackupComputerUserCondition obj)
		{
			// Hides the base CopyTo with a typed parameter. The base method does the copying.
			base.CopyTo(obj);
		}
		/// <summary>
		/// オブジェクトのコピーを作成
		/// </summary>
		/// <returns>オブジェクトのコピー</returns>
		public new BEAutoBackupComputerUserCondition Clone()
		{
			// Casts the base clone so callers receive a condition object directly.
			return (BEAutoBackupComputerUserCondition)base.Clone();
		}

		#endregion
	}
}
