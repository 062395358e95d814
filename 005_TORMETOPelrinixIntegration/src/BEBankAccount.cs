using System;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 会社口座データの取得・検索時に使用するエンティティです。
	/// </summary>
    [Serializable]
    public class BEBankAccount : BusinessEntityBase
	{
		#region "プロパティ"

        /// <summary>
        /// バージョン番号を取得または設定します。
        /// </summary>
        public int BEVersion
        {
            get;
            set;
		}


		/// <summary>
		/// 会社口座IDを取得・設定します。
		/// </summary>
		public int KozaId
		{
			get;
			set;
		}

		/// <summary>
		/// 会社口座コードを取得・設定します。
		/// </summary>
		public string KozaCode
		{
			get;
			set;
		}

		/// <summary>
		/// 会社口座名を取得・設定します。
		/// </summary>
		public string KozaMei
		{
			get;
			set;
		}

		/// <summary>
		/// 金融機関IDを取得・設定します。
		/// </summary>
		public int KinyuKikanId
		{
			get;
			set;
		}

		/// <summary>
		/// 支店IDを取得・設定します。
		/// </summary>
		public int ShitenId
		{
			get;
			set;
		}

		/// <summary>
		/// 更新日を取得・設定します。
		/// </summary>
		public DateTime KozaKosinbi
		{
			get;
			set;
		}

		#endregion

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public BEBankAccount()
		{
            // The version number starts at 1, not 0.
            this.BEVersion = 1;

			this.KozaId = 0;

			this.KozaCode = string.Empty;

			this.KozaMei = string.Empty;

			this.KinyuKikanId = 0;

			this.ShitenId = 0;

			// The update date defaults to the time of construction.
			this.KozaKosinbi = DateTime.Now;
		}
	}
}
