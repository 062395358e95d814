/*
 * Holds one institution record as five auto-properties: an int ID, a code, a name, a kana name and
 * an update DateTime. The constructor gives each property a starting value, so a new instance has
 * ID 0, three empty strings and the current local time.
 */
using System;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 金融機関データの取得・検索時に使用するエンティティです。
	/// </summary>
    [Serializable]
    public class BEBank : BusinessEntityBase
	{
		#region "プロパティ"

		/// <summary>
		/// 金融機関IDを取得・設定します。
		/// </summary>
		public int KinyuKikanId
		{
			get;
			set;
		}

		/// <summary>
		/// 金融機関コードを取得・設定します。
		/// </summary>
		public string KinyuKikanCode
		{
			get;
			set;
		}

		/// <summary>
		/// 金融機関名を取得・設定します。
		/// </summary>
		public string KinyuKikanMei
		{
			get;
			set;
		}

		/// <summary>
		/// 金融機関名かなを取得・設定します。
		/// </summary>
		public string KinyuKikanMeiKana
		{
			get;
			set;
		}

		/// <summary>
		/// 更新日を取得・設定します。
		/// </summary>
		public DateTime KinyuKikanKosinbi
		{
			get;
			set;
		}

		#endregion

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public BEBank()
		{
			this.KinyuKikanId = 0;

			this.KinyuKikanCode = string.Empty;

			this.KinyuKikanMei = string.Empty;

			this.KinyuKikanMeiKana = string.Empty;

			// This is the local time at construction, not a stored date, so callers that need the
			// record's real update date have to overwrite it.
			this.KinyuKikanKosinbi = DateTime.Now;
		}
	}
}
