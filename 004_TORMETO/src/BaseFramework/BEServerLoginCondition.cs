using System;
using System.Text;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// サーバーログインクラス条件エンティティ
	/// </summary>
	[Serializable]
	public class BEServerLoginCondition : IBusinessEntityBase
	{
		/// <summary>
		/// Windows認証
		/// </summary>
		public bool? WindowsCertification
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
		private bool? m_WindowsCertification;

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
			// No field is checked yet, so this method always returns true with an empty message.
			m_InvalidMessage = String.Empty;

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
