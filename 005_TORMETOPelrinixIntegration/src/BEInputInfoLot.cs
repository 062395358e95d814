/*
 * Describes one lot in the input data: its ID, lot number, expiry date, usage category and
 * purchase unit price. The constructor fixes the version at 1. The expiry date and the usage
 * category each keep a typed value internally and expose a plain int or short for serialization,
 * converting on every read and write.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 入力情報ロットの情報を表すビジネスエンティティです。
	/// </summary>
	[Serializable]
	public class BEInputInfoLot : BusinessEntityBase
	{
		// プロパティ

		/// <summary>
		/// バージョンプロパティ
		/// </summary>
		public int BEVersion { get; set; }

		/// <summary>
		/// ＩＤプロパティ
		/// </summary>
		public int LotId { get; set; }

		/// <summary>
		/// ロットＮｏプロパティ
		/// </summary>
		public string LotNo { get; set; }

		/// <summary>
		/// 有効期限プロパティ
		/// </summary>
		[XmlIgnore]
		public IntDate LotYukoKigenIntDate { get; set; }
		public int LotYukoKigen {
			get {
				return (int)LotYukoKigenIntDate;
			}
			set {
				// An int that fails ValidateIntDate becomes IntDate.Empty instead of raising an
				// error. A bad expiry date therefore reads back as Empty's int value, not as the
				// number that was written.
				LotYukoKigenIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
			}
		}

		/// <summary>
		/// ロット使用区分プロパティ
		/// </summary>
		[XmlIgnore]
		internal PermissionType LotShiyoKubunEnum { get; set; }
		public short LotShiyoKubun {
			get {
				return (short)this.LotShiyoKubunEnum;
			}
			set {
				// Unlike the date, an undefined number throws TormetoIntegratedException naming
				// the value and the item, and the stored category stays unchanged.
				if (Enum.IsDefined(typeof(PermissionType), (int)value)) {
					this.LotShiyoKubunEnum = (PermissionType)value;
				} else {
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "ロット使用区分"));
				}
			}
		}

		/// <summary>
		/// ロット仕入単価プロパティ
		/// </summary>
		public decimal LotShireTanka { get; set; }

	#region コンストラクタ
		/// <summary>
		/// BEInputInfoLotのコンストラクタ
		/// </summary>
		public BEInputInfoLot()
		{
			this.BEVersion = 1;
			this.LotId = 0;
			this.LotNo = string.Empty;
			// This goes through the checking setter, so 1 must be a defined PermissionType member
			// or construction throws.
			this.LotShiyoKubun = 1;
		    this.LotYukoKigenIntDate = IntDate.Empty;
			this.LotShireTanka = 0;
		}
	#endregion

	}
}
