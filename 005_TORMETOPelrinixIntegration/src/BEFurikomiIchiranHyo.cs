using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using static TORMETO.Pelrinix.BusinessEntity.BES6700;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 振込一覧表クラス
	/// </summary>
	[Serializable]
	public class BEFurikomiIchiranHyo
		: BusinessEntityBase
	{
		/// <summary>コンストラクタ</summary>
		public BEFurikomiIchiranHyo()
		{
			// This row starts at version 1 and can be read back under BEVersion.
			this.BEVersion = 1;
		}

		#region プロパティ

		/// <summary>
		/// BEバージョン
		/// </summary>
		public Int32 BEVersion { get; set; }

		/// <summary>
		/// 口座ID
		/// </summary>
		public Int32 KozaId { get; set; }

		/// <summary>
		/// 口座コード
		/// </summary>
		public String KozaCode { get; set; }

		/// <summary>
		/// 振込先名
		/// </summary>
		public String FurikomisakiMei { get; set; }

		/// <summary>
		/// 金融機関ID
		/// </summary>
		public Int32 KinyuKikanId { get; set; }

		/// <summary>
		/// 支店ID
		/// </summary>
		public Int32 ShitenId { get; set; }

		/// <summary>
		/// 金融機関コード
		/// </summary>
		public String KinyuKikanCode { get; set; }

		/// <summary>
		/// 金融機関名
		/// </summary>
		public String KinyuKikanMei { get; set; }

		/// <summary>
		/// 金融機関名カナ
		/// </summary>
		public String KinyuKikanMeiKana { get; set; }

		/// <summary>
		/// 店番号
		/// </summary>
		public String MiseBango { get; set; }

		/// <summary>
		/// 支店名
		/// </summary>
		public String ShitenMei { get; set; }

		/// <summary>
		/// 支店名カナ
		/// </summary>
		public String ShitenMeiKana { get; set; }

		/// <summary>
		/// 預金種目列挙型
		/// </summary>
		[XmlIgnore]
		internal DepositType YokinSyumokuEnum { get; set; }

		/// <summary>
		/// 預金種目
		/// </summary>
		public Int16 YokinSyumoku
		{
			get { return (Int16)this.YokinSyumokuEnum; }
			set
			{
				// As with the other coded fields, numbers outside the enum throw
				// TormetoIntegratedException and keep the previous value.
				if (Enum.IsDefined(typeof(DepositType), (Int32)value))
				{
					this.YokinSyumokuEnum = (DepositType)value;
					return;
				}
				throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "預金種目"));
			}
		}

		/// <summary>
		/// 口座番号
		/// </summary>
		public String KozaBango { get; set; }

		/// <summary>
		/// 依頼人コード
		/// </summary>
		public String ItakuBango { get; set; }

		/// <summary>
		/// 手数料負担列挙型
		/// </summary>
		[XmlIgnore]
		internal FeePaidType TesuryoFutanEnum { get; set; }

		/// <summary>
		/// 手数料負担
		/// </summary>
		public Int16 TesuryoFutan
		{
			get { return (Int16)this.TesuryoFutanEnum; }
			set
			{
				if (Enum.IsDefined(typeof(FeePaidType), (Int32)value))
				{
					this.TesuryoFutanEnum = (FeePaidType)value;
					return;
				}
				throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "手数料負担"));
			}
		}

		/// <summary>
		/// 手数料区分列挙型
		/// </summary>
		[XmlIgnore]
		internal ClassificationFees TesuryoKubunEnum { get; set; }

		/// <summary>
		/// 手数料区分
		/// </summary>
		public Int16 TesuryoKubun
		{
			get { return (Int16)this.TesuryoKubunEnum; }
			set
			{
				if (Enum.IsDefined(typeof(ClassificationFees), (Int32)value))
				{
					this.TesuryoKubunEnum = (ClassificationFees)value;
					return;
				}
				throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "手数料区分"));
			}
		}

		/// <summary>
		/// 定額料金
		/// </summary>
		public Decimal TeigakuRyokin { get; set; }

		/// <summary>
		/// 送金方法列挙型
		/// </summary>
		[XmlIgnore]
		internal RemittanceType SokinHohoEnum { get; set; }

		/// <summary>
		/// 送金方法
		/// </summary>
		public Int16 SokinHoho
		{
			get { return (Int16)this.SokinHohoEnum; }
			set
			{
				if (Enum.IsDefined(typeof(RemittanceType), (Int32)value))
				{
					this.SokinHohoEnum = (RemittanceType)value;
					return;
				}
				throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "送金方法"));
			}
		}

		/// <summary>
		/// 手数料許可額
		/// </summary>
		public Decimal TesuryoKyokaigaku { get; set; }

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
				// Here the switch lists the accepted codes explicitly, so only None, Shukkin,
				// Nyukin and Koza are allowed. A code that DataKubunType may define beyond these
				// still throws.
				switch (value)
				{
					case (Int16)DataKubunType.None:
						this.DataKubunEnum = DataKubunType.None;
						break;

					case (Int16)DataKubunType.Shukkin:
						this.DataKubunEnum = DataKubunType.Shukkin;
						break;

					case (Int16)DataKubunType.Nyukin:
						this.DataKubunEnum = DataKubunType.Nyukin;
						break;

					case (Int16)DataKubunType.Koza:
						this.DataKubunEnum = DataKubunType.Koza;
						break;

					default:
						throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "データ区分"));
				}
			}
		}

		/// <summary>
		/// 仕入先コード
		/// </summary>
		public String ShiharaisakiCode { get; set; }

		/// <summary>
		/// 仕入先名
		/// </summary>
		public String ShiharaisakiMei1 { get; set; }

		/// <summary>
		/// 仕入先名カナ
		/// </summary>
		public String ShiharaisakiMeiKana { get; set; }

		/// <summary>
		/// 振込
		/// </summary>
		public Decimal Furikomi { get; set; }

		/// <summary>
		/// その他
		/// </summary>
		public Decimal Sonota { get; set; }

		/// <summary>
		/// 振込金額
		/// </summary>
		public Decimal FurikomiKingaku { get; set; }

		/// <summary>
		/// 振込手数料
		/// </summary>
		public Decimal FurikomiTesuryo { get; set; }

		/// <summary>
		/// 当方負担かどうか列挙型
		/// </summary>
		[XmlIgnore]
		internal OnOffType IsTohoFutanEnum { get; set; }

		/// <summary>
		/// 当方負担かどうか
		/// </summary>
		public Int16 IsTohoFutan
		{
			get { return (Int16)this.IsTohoFutanEnum; }
			set
			{
				// Only OFF and ON are accepted; any other Int16 throws, even if OnOffType has more
				// members.
				switch (value)
				{
					case (Int16)OnOffType.Off:
						this.IsTohoFutanEnum = OnOffType.Off;
						break;

					case (Int16)OnOffType.On:
						this.IsTohoFutanEnum = OnOffType.On;
						break;

					default:
						throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "当方負担かどうか"));
				}
			}
		}

		/// <summary>
		/// 手数料に差額があるかどうか列挙型
		/// </summary>
		[XmlIgnore]
		internal OnOffType IsTesuryoSagakuEnum { get; set; }

		/// <summary>
		/// 手数料に差額があるかどうか
		/// </summary>
		public Int16 IsTesuryoSagaku
		{
			get { return (Int16)this.IsTesuryoSagakuEnum; }
			set
			{
				switch (value)
				{
					case (Int16)OnOffType.Off:
						this.IsTesuryoSagakuEnum = OnOffType.Off;
						break;

					case (Int16)OnOffType.On:
						this.IsTesuryoSagakuEnum = OnOffType.On;
						break;

					default:
						throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "手数料に差額があるかどうか"));
				}
			}
		}

		/// <summary>
		/// 件数
		/// </summary>
		public Int32 Kensu { get; set; }

		#endregion
	}
}
