using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using static TORMETO.Pelrinix.BusinessEntity.BES7400;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 買掛残高表クラス
	/// </summary>
	[Serializable]
	public class BEKaikakeZandakaHyo
		: BusinessEntityBase
	{
		/// <summary>コンストラクタ</summary>
		public BEKaikakeZandakaHyo()
		{
			// New rows default to TotalDisplay, so a row whose DataKubun was never assigned still
			// holds a code that the setter accepts.
			this.DataKubunEnum = DataKubunType.TotalDisplay;
			this.BEVersion = 1;
		}

		#region プロパティ

		/// <summary>
		/// BEバージョン
		/// </summary>
		public Int32 BEVersion { get; set; }

		/// <summary>
		/// 検索列なし 部門・他部門部門
		/// </summary>
		public String Key1Code { get; set; }

		/// <summary>
		/// 検索列なし 部門・他部門部門名
		/// </summary>
		public String Key1Mei1 { get; set; }

		/// <summary>
		/// 検索列なし 得意先・他部門得意先
		/// </summary>
		public String Key2Code { get; set; }

		/// <summary>
		/// 検索列なし 得意先・他部門得意先名
		/// </summary>
		public String Key2Mei1 { get; set; }

		/// <summary>
		/// 仕入先コード
		/// </summary>
		public String ShiresakiCode { get; set; }

		/// <summary>
		/// 仕入先名１
		/// </summary>
		public String ShiresakiMei1 { get; set; }

		/// <summary>
		/// 仕入先名２
		/// </summary>
		public String ShiresakiMei2 { get; set; }

		/// <summary>
		/// 前月繰越残高
		/// </summary>
		public Decimal KurikoshiZandaka { get; set; }

		/// <summary>
		/// データ区分列挙型
		/// </summary>
		[XmlIgnore]
		internal DataKubunType DataKubunEnum { get; set; }

		/// <summary>
		/// データ区分
		/// </summary>
		public Int16 DataKubun
		{
			get { return (Int16)this.DataKubunEnum; }
			set
			{
				// The accepted codes are TotalDisplay, DetailDisplay, GrandTotal and
				// AllGrandTotal. This DataKubunType comes from the BES7400 namespace, not the one
				// used for the bank-transfer list.
				switch (value)
				{
					case (Int16)DataKubunType.TotalDisplay:
						this.DataKubunEnum = DataKubunType.TotalDisplay;
						break;

					case (Int16)DataKubunType.DetailDisplay:
						this.DataKubunEnum = DataKubunType.DetailDisplay;
						break;

					case (Int16)DataKubunType.GrandTotal:
						this.DataKubunEnum = DataKubunType.GrandTotal;
						break;

					case (Int16)DataKubunType.AllGrandTotal:
						this.DataKubunEnum = DataKubunType.AllGrandTotal;
						break;

					default:
						throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "データ区分"));
				}
			}
		}

		/// <summary>
		/// 現金
		/// </summary>
		public Decimal Genkin { get; set; }

		/// <summary>
		/// 小切手
		/// </summary>
		public Decimal Kogitte { get; set; }

		/// <summary>
		/// 振込
		/// </summary>
		public Decimal Furikomi { get; set; }

		/// <summary>
		/// 手形
		/// </summary>
		public Decimal Tegata { get; set; }

		/// <summary>
		/// 相殺
		/// </summary>
		public Decimal Sosai { get; set; }

		/// <summary>
		/// 値引
		/// </summary>
		public Decimal Nebiki { get; set; }

		/// <summary>
		/// その他
		/// </summary>
		public Decimal Sonota { get; set; }

		/// <summary>
		/// 伝債
		/// </summary>
		public Decimal Densai { get; set; }

		/// <summary>
		/// 手形残高
		/// </summary>
		public Decimal TegataZandaka { get; set; }

		/// <summary>
		/// 支払額合計
		/// </summary>
		public Decimal ShiharaiGokei { get; set; }

		/// <summary>
		/// 未払残高
		/// </summary>
		public Decimal MibaraiZandaka { get; set; }

		/// <summary>
		/// 税抜仕入高
		/// </summary>
		public Decimal ZeinukiShiredaka { get; set; }

		/// <summary>
		/// 消費税
		/// </summary>
		public Decimal SyohizeiTo { get; set; }

		/// <summary>
		/// 税込仕入高
		/// </summary>
		public Decimal ZeikomiShiredaka { get; set; }

		/// <summary>
		/// 差引残高
		/// </summary>
		public Decimal SashihikiZandaka { get; set; }

		/// <summary>
		/// 未払債務
		/// </summary>
		public Decimal MibaraiSaimu { get; set; }

		#endregion
	}
}
