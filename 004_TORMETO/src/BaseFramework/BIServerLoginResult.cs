/*
 * Carries a list of server logins as a business result. XmlArrayItem tells XML serialization that
 * each element of the list is a BEServerLogin. The list is null until it is set.
 */
using System;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// サーバーログイン取得の処理結果
	/// </summary>
	[Serializable]
	public class BIServerLoginResult : BusinessResult
	{
		/// <summary>
		/// 処理結果の値
		/// </summary>
		[XmlArrayItem(typeof(BEServerLogin))]
		public BEServerLoginCollection ServerLogins
		{
			get
			{
				return m_BEServerLogins;
			}
			set
			{
				m_BEServerLogins = value;
			}
		}
		private BEServerLoginCollection m_BEServerLogins;

	}
}
