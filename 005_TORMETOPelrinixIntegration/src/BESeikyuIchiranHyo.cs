/*
 * Carries one row of a billing list: key codes and names, a party's code and names, a closing day,
 * dates, amounts, a slip count and a print flag. Enum and date values are kept in internal
 * XmlIgnore properties and exposed as short or int for serialization. The enum setters throw
 * TormetoIntegratedException for values outside the enum's defined members. The date setters do
 * not throw: they replace an invalid date with IntDate.Empty. The constructor sets BEVersion to 1.
 */
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace TORMETO.Pelrinix.Integration
{
	[Serializable]
	public class BESeikyuIchiranHyo : BusinessEntityBase
	{
		public int BEVersion
		{
			get;
			set;
		}
		public string Key1Code
		{
			get;
			set;
		}
		public string Key1Mei1
		{
			get;
			set;
		}
		public string Key2Code
		{
			get;
			set;
		}
		public string Key2Mei1
		{
			get;
			set;
		}
		[XmlIgnore]
		internal BEH5200.DataKubunType DataKubunEnum
		{
			get;
			set;
		}
		public short DataKubun
		{
			get
			{
				// The enum is cast directly, so the public number is the enum's underlying value
				// rather than a mapped code.
				return (short)this.DataKubunEnum;
			}
			set
			{
				// Checks the int form with EnumEx.IsDefined. An undefined code throws and the
				// previous value remains.
				if (!EnumEx.IsDefined(typeof(BEH5200.DataKubunType), (int)value))
				{
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "データ区分"));
				}
				this.DataKubunEnum = (BEH5200.DataKubunType)value;
			}
		}
		public string TokuisakiCode
		{
			get;
			set;
		}
		public string TokuisakiMei1
		{
			get;
			set;
		}
		public string TokuisakiMei2
		{
			get;
			set;
		}
		public short SeikyuShimebi
		{
			get;
			set;
		}
		[XmlIgnore]
		internal PaymentType KaisyuSyubetsuEnum
		{
			get;
			set;
		}
		public short KaisyuSyubetsu
		{
			get
			{
				return (short)this.KaisyuSyubetsuEnum;
			}
			set
			{
				if (!EnumEx.IsDefined(typeof(PaymentType), (int)value))
				{
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "回収種別"));
				}
				this.KaisyuSyubetsuEnum = (PaymentType)value;
			}
		}
		[XmlIgnore]
		internal IntDate KaisyuYoteibiIntDate
		{
			get;
			set;
		}
		public int KaisyuYoteibi
		{
			get
			{
				return (int)this.KaisyuYoteibiIntDate;
			}
			set
			{
				// An invalid date is replaced with IntDate.Empty instead of raising an error, so
				// reading the property back can return a different number than was written.
				this.KaisyuYoteibiIntDate = (ValidateTool.ValidateIntDate((IntDate)value) ? ((IntDate)value) : IntDate.Empty);
			}
		}
		[XmlIgnore]
		internal PaymentMethod KaisyuHohoEnum
		{
			get;
			set;
		}
		public short KaisyuHoho
		{
			get
			{
				return (short)this.KaisyuHohoEnum;
			}
			set
			{
				if (!EnumEx.IsDefined(typeof(PaymentMethod), (int)value))
				{
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "回収方法"));
				}
				this.KaisyuHohoEnum = (PaymentMethod)value;
			}
		}
		[XmlIgnore]
		internal IntDate SeikyuKikanKaishiIntDate
		{
			get;
			set;
		}
		public int SeikyuKikanKaishi
		{
			get
			{
				return (int)this.SeikyuKikanKaishiIntDate;
			}
			set
			{
				this.SeikyuKikanKaishiIntDate = (ValidateTool.ValidateIntDate((IntDate)value) ? ((IntDate)value) : IntDate.Empty);
			}
		}
		[XmlIgnore]
		internal IntDate SeikyuKikanSyuryoIntDate
		{
			get;
			set;
		}
		public int SeikyuKikanSyuryo
		{
			get
			{
				return (int)this.SeikyuKikanSyuryoIntDate;
			}
			set
			{
				this.SeikyuKikanSyuryoIntDate = (ValidateTool.ValidateIntDate((IntDate)value) ? ((IntDate)value) : IntDate.Empty);
			}
		}
		public decimal ZenkaiSeikyugaku
		{
			get;
			set;
		}
		public decimal KikanNyukingaku
		{
			get;
			set;
		}
		public decimal NyukinChoseigaku
		{
			get;
			set;
		}
		public decimal ZeikomiUriagedaka
		{
			get;
			set;
		}
		public decimal SotoZeigaku
		{
			get;
			set;
		}
		public decimal UchiZeigaku
		{
			get;
			set;
		}
		public decimal Hosei
		{
			get;
			set;
		}
		public decimal ZandakaChosei
		{
			get;
			set;
		}
		public int DenpyoMaisu
		{
			get;
			set;
		}
		[XmlIgnore]
		internal OnOffType InsatsuFlagEnum
		{
			get;
			set;
		}
		public short InsatsuFlag
		{
			get
			{
				return (short)this.InsatsuFlagEnum;
			}
			set
			{
				// The same defined-value check as the other enum properties, so only OnOffType
				// members are accepted.
				if (!EnumEx.IsDefined(typeof(OnOffType), (int)value))
				{
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "請求書印刷フラグ"));
				}
				this.InsatsuFlagEnum = (OnOffType)value;
			}
		}
		public BESeikyuIchiranHyo()
		{
			// All other properties keep their type defaults until set.
			this.BEVersion = 1;
		}
	}
}
