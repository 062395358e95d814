/*
 * Describes a server login: its name, whether it uses Windows authentication, its password, its
 * default database and two password-policy switches. ValidateName holds the naming rules, which
 * differ by authentication mode. Validate applies those rules to Name using the current
 * WindowsCertification value, so switching the mode can make a valid name invalid. Both the mode
 * and IsPolicyChecked start as true.
 */
using System;
using System.Text;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// サーバーログインクラスエンティティ
	/// </summary>
	[Serializable]
	public class BEServerLogin : IBusinessEntityBase
	{

		public BEServerLogin()
		{
			this.IsPolicyChecked = true;
		}
	
		/// <summary>
		/// サーバーログイン名
		/// </summary>
		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				// CheckEmpty runs only in the setter. m_Name starts as an empty string, so a new
				// instance's Name fails Validate until it is set.
				EntityValidator.CheckEmpty(value);
				m_Name = value;
			}
		}

		/// <summary>
		/// サーバーログイン名
		/// </summary>
		private string m_Name = String.Empty;

		/// <summary>
		/// Returns false instead of throwing, so it can be used to test raw input.
		/// </summary>
		public static bool ValidateName(string value, bool windowsCertification)
		{
			if (String.IsNullOrEmpty(value))
			{
				return false;
			}

			// At most 128 characters are allowed: 128 passes and 129 fails.
			if (128 < value.Length)
			{
				return false;
			}

			if (windowsCertification)
			{
				// With Windows authentication, the name needs a backslash that is neither its
				// first nor its last character. "ab\cd" passes, while "abcd", "\abcd" and "abcd\"
				// fail.
				if (value.IndexOf('\\') < 0)
				{
					return false;
				}

				if (value.StartsWith("\\", StringComparison.Ordinal) ||
					value.EndsWith("\\", StringComparison.Ordinal))
				{
					return false;
				}
			}
			else
			{
				// Otherwise, "sa" and "public" are refused in any letter case, so "SA" fails. Any
				// backslash also fails, so "app" passes and "a\b" does not.
				if (String.Compare(value, "sa", StringComparison.OrdinalIgnoreCase) == 0 ||
					String.Compare(value, "public", StringComparison.OrdinalIgnoreCase) == 0)
				{
					return false;
				}

				if (0 <= value.IndexOf('\\'))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Windows認証
		/// </summary>
		public bool WindowsCertification
		{
			get
			{
				return m_WindowsCertification;
			}
			set
			{
				m_WindowsCertification = value;
			}
		}
		/// <summary>
		/// Windows認証
		/// </summary>
		private bool m_WindowsCertification = true;

		/// <summary>
		/// パスワード
		/// </summary>
		public string Password
		{
			get
			{
				return m_Password;
			}
			set
			{
				// Null is rejected. The field starts as an empty string, so the password is never
				// null.
				EntityValidator.CheckNull(value);
				m_Password = value;
			}
		}
		/// <summary>
		/// パスワード
		/// </summary>
		private string m_Password = String.Empty;

		/// <summary>
		/// 既定のデータベース
		/// </summary>
		public string DefaultDatabase
		{
			get
			{
				return m_DefaultDatabase;
			}
			set
			{
				// Null is rejected here too, and the default database starts as an empty string.
				EntityValidator.CheckNull(value);
				m_DefaultDatabase = value;
			}
		}
		/// <summary>
		/// 既定のデータベース
		/// </summary>
		private string m_DefaultDatabase = String.Empty;

		/// <summary>
		/// パスワードポリシーが強制されるか
		/// </summary>
		public Boolean IsPolicyChecked
		{
			get;
			set;
		}

		/// <summary>
		/// パスワードの有効期間が最小値かどうか
		/// </summary>
		public Boolean MinimumAuthority
		{
			get;
			set;
		}

		#region public method

		/// <summary>
		/// 文字列表現を取得する。
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// On a new instance this returns the empty initial name.
			return Name;
		}

		#endregion

		/// <summary>
		/// 無効メッセージ
		/// </summary>
		private string m_InvalidMessage = String.Empty;

		/// <summary>
		/// 有効かチェックする
		/// </summary>
		/// <returns>成功時true, それ以外false</returns>
		public bool Validate()
		{
			StringBuilder sbErrorMessage = new StringBuilder();
			// The message is cleared so that a passing run does not report an old failure.
			m_InvalidMessage = String.Empty;

			//サーバーログイン名
			if (!ValidateName(this.Name, this.WindowsCertification))
			{
				sbErrorMessage.Append(String.Format("サーバーログイン名の書式が不正です。{0}", System.Environment.NewLine));
			}


			if (0 < sbErrorMessage.Length)
			{
				m_InvalidMessage = sbErrorMessage.ToString();
				return false;
			}

			return true;
		}

		/// <summary>
		/// 入力チェックの結果を取得する
		/// </summary>
		/// <returns>次の処理で発生したエラー内容</returns>
		public string GetInvalidMessage()
		{
			return m_InvalidMessage;
		}

	}
}
