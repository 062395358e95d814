/*
 * Holds one branch record as five auto-properties: a branch ID, the owning institution ID, a
 * branch number string, a name and an update DateTime. The constructor sets both IDs to 0, both
 * strings to empty and the date to the current local time, so no property starts null.
 */
using System;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 支店データの取得・検索時に使用するエンティティです。
	/// </summary>
    [Serializable]
    public class BEBankBranch : BusinessEntityBase
    {
        #region "プロパティ"

        /// <summary>
        /// 支店IDを取得・設定します。
        /// </summary>
        public int ShitenId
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
        /// 店番号を取得・設定します。
        /// </summary>
        public string MiseBango
        {
            get;
            set;
        }

        /// <summary>
        /// 支店名を取得・設定します。
        /// </summary>
        public string ShitenMei
        {
            get;
            set;
        }

        /// <summary>
        /// 更新日を取得・設定します。
        /// </summary>
        public DateTime ShitenKosinbi
        {
            get;
            set;
        }

        #endregion

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public BEBankBranch()
		{
			this.KinyuKikanId = 0;

			this.ShitenId = 0;

			// MiseBango is a string, not a number, so leading zeros in a value such as "001" are
			// kept.
			this.MiseBango = string.Empty;

			this.ShitenMei = string.Empty;

			this.ShitenKosinbi = DateTime.Now;
		}
	}
}
