/*
 * Describes a database to create: its name, file directory, initial and extent sizes, log setting,
 * optional recovery model and collation, and FileStream support. The Name setter rejects empty
 * input through EntityValidator. Validate applies the stricter ValidateName pattern and records a
 * message, which GetInvalidMessage then returns. A fresh instance fails Validate, because Name
 * starts as an empty string and ValidateName refuses that.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// ビジネスエンティティ：データベース情報。
	/// </summary>
	[Serializable]
	public class BEDatabase : IBusinessEntityBase
	{
		#region フィールド
		private string m_Name = string.Empty;
		private string m_DataPath = string.Empty;
		private int m_InitialSize;
		private int m_ExtentSize;
		private bool m_ExplicitLog;
		/// <summary>
		/// Filled only by Validate and read back through GetInvalidMessage.
		/// </summary>
		private string m_InvalidMessage = string.Empty;
		#endregion

		#region プロパティ

		/// <summary>
		/// データベース名。
		/// </summary>
		/// <exception cref="ArgumentNullException">空文字または<see langword="null"/>参照。</exception>
		public string Name
		{
			get { return m_Name; }
			set
			{
				// The check runs before the assignment, so if it throws, the previous name is
				// kept.
				EntityValidator.CheckEmpty(value);
				m_Name = value;
			}
		}

        /// <summary>
        /// データベース名チェック。
        /// 英数字、アンダースコア、半角スペースの組み合わせしか使えないこと。
        /// 数字・半角スペースから始めてはいけないこと。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool ValidateName(string value)
        {
            //空文字、nullだったら、問題外
            if (String.IsNullOrEmpty(value)) return false;

            // The first character must be an ASCII letter or underscore, followed by any mix of
            // word characters and spaces. For example, "Sales_DB 2" passes, while "2Sales" and "
            // Sales" fail.
            Regex regex = new Regex(@"^[a-zA-Z_][\w ]*$");
            return regex.IsMatch(value);
        }
		

		/// <summary>
		/// データベースファイルの格納ディレクトリパス。
		/// </summary>
		public string DataPath
		{
			get { return m_DataPath; }
			set
			{
				m_DataPath = value;
			}
		}

		/// <summary>
		/// データベースファイルの初期サイズ。
		/// </summary>
		public int InitialSize
		{
			get { return m_InitialSize; }
			set { m_InitialSize = value; }
		}

		/// <summary>
		/// データベースファイルの拡張サイズ。
		/// </summary>
		public int ExtentSize
		{
			get { return m_ExtentSize; }
			set { m_ExtentSize = value; }
		}

		/// <summary>
		/// ログファイルの明示的な設定。
		/// true の場合は明示的な設定を行い、
		/// false の場合は推奨的な設定。
		/// </summary>
		public bool ExplicitLog
		{
			get { return m_ExplicitLog; }
			set { m_ExplicitLog = value; }
		}

        /// <summary>
        /// データベースの復旧モデル。
        /// </summary>
        public DatabaseRecoveryModel? RecoveryModel { get; set; }

        /// <summary>
        /// データベースの照合順序。
        /// </summary>
        public DatabaseCollationType? Collation { get; set; }

        /// <summary>
        /// FileStreamをサポートしているかどうか。
        /// </summary>
        public bool FileStreamSupport { get; set; }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// エンティティクラスの整合性をチェック。
        /// </summary>
        public bool Validate()
		{
			StringBuilder buff = new StringBuilder();

			// Cleared up front so that a stale message from an earlier failed call is not returned
			// after a pass.
			m_InvalidMessage = string.Empty;

			if (!ValidateName(this.Name))
			{
				buff.AppendLine("データベース名の書式が不正です。");
			}

            if (0 < buff.Length)
			{
				m_InvalidMessage = buff.ToString();
				return false;
			}

			return true;
		}

		/// <summary>
		/// 最新の入力エラー情報を取得。
		/// </summary>
		/// <returns>入力エラー情報。</returns>
		public string GetInvalidMessage()
		{
			return m_InvalidMessage;
		}

		#endregion
	}
}
