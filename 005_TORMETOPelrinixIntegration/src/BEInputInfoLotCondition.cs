/*
 * Collects the conditions for finding lot input data. Product code, lot number, loose quantity,
 * warehouse code, base date, pack count and tax rate are each held in a condition object built in
 * the constructor with its limits. Several enumerated options are set through short properties,
 * and each one's internal operator moves from None to Equal once it is set. Validate first runs
 * every per-field check. It then applies the cross-field rules linking lot number, loose quantity,
 * warehouse code and base date, and keeps every failure line for GetInvalidMessage.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Reflection;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 入力情報ロットの条件情報を表すビジネスエンティティです。
	/// </summary>
	[Serializable]
	public class BEInputInfoLotCondition : BusinessEntityBase, IBusinessEntityBase
	{
		// メンバ
		private string m_InvalidMessage = string.Empty;    // バリデートNGメッセージ

		/// <summary>
		/// Each condition object pairs a public scalar property, which reads and writes its Single
		/// value, with an internal accessor hidden from XML serialization. Because the scalar
		/// properties dereference the object, the constructor must have run first.
		/// </summary>
		private StringCondition m_SyohinCodeCondition;
		/// <summary>
		/// 商品コードプロパティ
		/// </summary>
		[XmlIgnore]
		internal StringCondition SyohinCodeCondition {
			get { return this.m_SyohinCodeCondition; }
		}
		public string SyohinCode {
			get { return this.m_SyohinCodeCondition.Single; }
			set { this.m_SyohinCodeCondition.Single = value; }
		}

		private StringCondition m_LotNoCondition;
		/// <summary>
		/// ロットＮｏプロパティ
		/// </summary>
		[XmlIgnore]
		internal StringCondition LotNoCondition {
			get { return this.m_LotNoCondition; }
		}
		public string LotNo {
			get { return this.m_LotNoCondition.Single; }
			set { this.m_LotNoCondition.Single = value; }
		}

		private DecimalCondition m_BaraSuryoCondition;
		/// <summary>
		/// バラ数量プロパティ
		/// </summary>
		[XmlIgnore]
		internal DecimalCondition BaraSuryoCondition {
			get { return this.m_BaraSuryoCondition; }
		}
		public decimal BaraSuryo {
			get { return this.m_BaraSuryoCondition.Single; }
			set { this.m_BaraSuryoCondition.Single = value; }
		}

		private StringCondition m_SokoCodeCondition;
		/// <summary>
		/// 倉庫コードプロパティ
		/// </summary>
		[XmlIgnore]
		internal StringCondition SokoCodeCondition {
			get { return this.m_SokoCodeCondition; }
		}
		public string SokoCode {
			get { return this.m_SokoCodeCondition.Single; }
			set { this.m_SokoCodeCondition.Single = value; }
		}

		private IntDateCondition m_KijunbiCondition;
		/// <summary>
		/// 基準日プロパティ
		/// </summary>
		[XmlIgnore]
		internal IntDateCondition KijunbiCondition {
			get { return this.m_KijunbiCondition; }
		}
		public int Kijunbi {
			get { return this.m_KijunbiCondition.Single_Int; }
			set { this.m_KijunbiCondition.Single_Int = value; }
		}

		/// <summary>
		/// The enum setter is private, so the short property below is the only way to set it. Any
		/// valid value, even one equal to the current value, moves the operator from None to Equal.
		/// An operator that is already something other than None is left alone.
		/// </summary>
		private OnOffType m_IsLotShireTanka;
		[XmlIgnore]
		internal WhereQueryOperator IsLotShireTankaOperator;
		/// <summary>
		/// ロット仕入単価を取得するかプロパティ
		/// </summary>
		[XmlIgnore]
		internal OnOffType IsLotShireTankaEnum {
			get { return this.m_IsLotShireTanka; }
			private set {
				this.m_IsLotShireTanka = value;
				if (this.IsLotShireTankaOperator == WhereQueryOperator.None) {
					this.IsLotShireTankaOperator = WhereQueryOperator.Equal;
				}
			}
		}
		public short IsLotShireTanka {
			get {
				return (short)this.IsLotShireTankaEnum;
			}
			set {
				// A number not defined in OnOffType throws TormetoIntegratedException before
				// anything is assigned, so both the value and its operator stay unchanged.
				if (Enum.IsDefined(typeof(OnOffType), (int)value)) {
					this.IsLotShireTankaEnum = (OnOffType)value;
				} else {
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "ロット仕入単価を取得するか"));
				}
			}
		}

		/// <summary>
		/// Uses the same pattern with InputDefaultShireTanka: the private setter raises the
		/// operator, and the short setter rejects undefined numbers.
		/// </summary>
		private InputDefaultShireTanka m_ShireTankaType;
		[XmlIgnore]
		internal WhereQueryOperator ShireTankaTypeOperator;
		/// <summary>
		/// 仕入単価の適用方法プロパティ
		/// </summary>
		[XmlIgnore]
		internal InputDefaultShireTanka ShireTankaTypeEnum {
			get { return this.m_ShireTankaType; }
			private set {
				this.m_ShireTankaType = value;
				if (this.ShireTankaTypeOperator == WhereQueryOperator.None) {
					this.ShireTankaTypeOperator = WhereQueryOperator.Equal;
				}
			}
		}
		public short ShireTankaType {
			get {
				return (short)this.ShireTankaTypeEnum;
			}
			set {
				if (Enum.IsDefined(typeof(InputDefaultShireTanka), (int)value)) {
					this.ShireTankaTypeEnum = (InputDefaultShireTanka)value;
				} else {
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "仕入単価の適用方法"));
				}
			}
		}

		/// <summary>
		/// TaniKubun, TankaKeta, ZeikomiKubun and GenkaSyohizeiHasu below repeat this pattern, each
		/// with its own enum type and item name in the error text.
		/// </summary>
		private PkbnType m_TaniKubun;
		[XmlIgnore]
		internal WhereQueryOperator TaniKubunOperator;
		/// <summary>
		/// 単位区分プロパティ
		/// </summary>
		[XmlIgnore]
		internal PkbnType TaniKubunEnum {
			get { return this.m_TaniKubun; }
			private set {
				this.m_TaniKubun = value;
				if (this.TaniKubunOperator == WhereQueryOperator.None) {
					this.TaniKubunOperator = WhereQueryOperator.Equal;
				}
			}
		}
		public short TaniKubun {
			get {
				return (short)this.TaniKubunEnum;
			}
			set {
				if (Enum.IsDefined(typeof(PkbnType), (int)value)) {
					this.TaniKubunEnum = (PkbnType)value;
				} else {
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分"));
				}
			}
		}

		private Digit m_TankaKeta;
		[XmlIgnore]
		internal WhereQueryOperator TankaKetaOperator;
		/// <summary>
		/// 単価小数桁プロパティ
		/// </summary>
		[XmlIgnore]
		internal Digit TankaKetaEnum {
			get { return this.m_TankaKeta; }
			private set {
				this.m_TankaKeta = value;
				if (this.TankaKetaOperator == WhereQueryOperator.None) {
					this.TankaKetaOperator = WhereQueryOperator.Equal;
				}
			}
		}
		public short TankaKeta {
			get {
				return (short)this.TankaKetaEnum;
			}
			set {
				if (Enum.IsDefined(typeof(Digit), (int)value)) {
					this.TankaKetaEnum = (Digit)value;
				} else {
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
				}
			}
		}

		private DecimalCondition m_IrisuCondition;
		/// <summary>
		/// 入数プロパティ
		/// </summary>
		[XmlIgnore]
		internal DecimalCondition IrisuCondition {
			get { return this.m_IrisuCondition; }
		}
		public decimal Irisu {
			get { return this.m_IrisuCondition.Single; }
			set { this.m_IrisuCondition.Single = value; }
		}

		private DecimalCondition m_ZeiRitsuCondition;
		/// <summary>
		/// 税率プロパティ
		/// </summary>
		[XmlIgnore]
		internal DecimalCondition ZeiRitsuCondition {
			get { return this.m_ZeiRitsuCondition; }
		}
		public decimal ZeiRitsu {
			get { return this.m_ZeiRitsuCondition.Single; }
			set { this.m_ZeiRitsuCondition.Single = value; }
		}

		private TaxType m_ZeikomiKubun;
		[XmlIgnore]
		internal WhereQueryOperator ZeikomiKubunOperator;
		/// <summary>
		/// 税込区分プロパティ
		/// </summary>
		[XmlIgnore]
		internal TaxType ZeikomiKubunEnum {
			get { return this.m_ZeikomiKubun; }
			private set {
				this.m_ZeikomiKubun = value;
				if (this.ZeikomiKubunOperator == WhereQueryOperator.None) {
					this.ZeikomiKubunOperator = WhereQueryOperator.Equal;
				}
			}
		}
		public short ZeikomiKubun {
			get {
				return (short)this.ZeikomiKubunEnum;
			}
			set {
				if (Enum.IsDefined(typeof(TaxType), (int)value)) {
					this.ZeikomiKubunEnum = (TaxType)value;
				} else {
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税込区分"));
				}
			}
		}

		private TaxRoundType m_GenkaSyohizeiHasu;
		[XmlIgnore]
		internal WhereQueryOperator GenkaSyohizeiHasuOperator;
		/// <summary>
		/// 原価消費税端数プロパティ
		/// </summary>
		[XmlIgnore]
		internal TaxRoundType GenkaSyohizeiHasuEnum {
			get { return this.m_GenkaSyohizeiHasu; }
			private set {
				this.m_GenkaSyohizeiHasu = value;
				if (this.GenkaSyohizeiHasuOperator == WhereQueryOperator.None) {
					this.GenkaSyohizeiHasuOperator = WhereQueryOperator.Equal;
				}
			}
		}
		public short GenkaSyohizeiHasu {
			get {
				return (short)this.GenkaSyohizeiHasuEnum;
			}
			set {
				if (Enum.IsDefined(typeof(TaxRoundType), (int)value)) {
					this.GenkaSyohizeiHasuEnum = (TaxRoundType)value;
				} else {
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "原価消費税端数"));
				}
			}
		}

	#region コンストラクタ
		/// <summary>
		/// BEInputInfoLotConditionのコンストラクタ
		/// </summary>
		public BEInputInfoLotCondition()
		{
			// Sets length limits of 13 for the product code, 20 for the lot number and 6 for the
			// warehouse code. XmlSerializer also calls this parameterless constructor, so these
			// objects exist before any deserialized property is written.
			this.m_SyohinCodeCondition = new StringCondition(13, "商品コード");
			this.m_LotNoCondition = new StringCondition(20, "ロットNo");
			// Passes the range bounds: loose quantity from -9999999.9999 to 9999999.9999, pack
			// count from 0 to 99999.9999, and tax rate from -99.9 to 99.9. Each condition's own
			// Validate checks against them.
			this.m_BaraSuryoCondition = new DecimalCondition(-9999999.9999m, 9999999.9999m, "バラ数量");
			this.m_SokoCodeCondition = new StringCondition(6, "倉庫コード");
			this.m_KijunbiCondition = new IntDateCondition("基準日");
			this.m_IrisuCondition = new DecimalCondition(0m, 99999.9999m, "入数");
			this.m_ZeiRitsuCondition = new DecimalCondition(-99.9m, 99.9m, "税率");
		}
	#endregion


		/// <summary>
		/// バリデートエラーメッセージを返します。
		/// </summary>
		/// <returns>エラーメッセージ</returns>
		public string GetInvalidMessage()
		{
			return this.m_InvalidMessage;
		}

		/// <summary>
		/// バリデートを行います。
		/// </summary>
		/// <returns>バリデートの正誤</returns>
		public bool Validate()
		{
			#region バリデートのサンプル
			//+++++++++++++++++++++++++++
			// PG埋め込み部(開始)
			//+++++++++++++++++++++++++++
			StringBuilder invalidMessage = new StringBuilder();
            // Clearing first means that a pass following a failed run leaves no old text.
            this.m_InvalidMessage = string.Empty;
            // The product code is required. A null or empty value adds this line, and the length
            // check below still runs as well.
            if (string.IsNullOrEmpty(this.m_SyohinCodeCondition.Single)) {
			    // 必須キー未入力
                invalidMessage.AppendLine(string.Format("'{0}'が指定されていません。", "商品コード"));
            }

            // 文字列長ﾁｪｯｸ
            if (!this.m_SyohinCodeCondition.Validate()) {
                invalidMessage.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());
            }

            // 基準日ﾁｪｯｸ
            if (!this.m_KijunbiCondition.Validate()) {
                // Each field check stands alone. Every failing field adds its own line, and none
                // of them stops the later checks.
                invalidMessage.AppendLine(this.m_KijunbiCondition.GetInvalidMessage());
            }

            // ロットNoﾁｪｯｸ
            if (!this.m_LotNoCondition.Validate()) {
                invalidMessage.AppendLine(this.m_LotNoCondition.GetInvalidMessage());
            }

            // バラ数量ﾁｪｯｸ
            if (!this.m_BaraSuryoCondition.Validate()) {
                invalidMessage.AppendLine(this.m_BaraSuryoCondition.GetInvalidMessage());
            }

            // 倉庫コードﾁｪｯｸ
            if (!this.m_SokoCodeCondition.Validate()) {
                invalidMessage.AppendLine(this.m_SokoCodeCondition.GetInvalidMessage());
            }

            // 入数ﾁｪｯｸ
            if (!this.m_IrisuCondition.Validate()) {
                invalidMessage.AppendLine(this.m_IrisuCondition.GetInvalidMessage());
            }

            // 税率ﾁｪｯｸ
            if (!this.m_ZeiRitsuCondition.Validate()) {
                invalidMessage.AppendLine(this.m_ZeiRitsuCondition.GetInvalidMessage());
            }

			// ロットNo、バラ数量のどちらか一方はのチェック
            if (this.m_LotNoCondition.Operator != WhereQueryOperator.None &&
                this.m_BaraSuryoCondition.Operator != WhereQueryOperator.None &&
                this.BaraSuryo != 0) {
                // Both were given: the lot number has an operator other than None, and the loose
                // quantity has one too and is nonzero. A quantity of 0 counts as not given, so a
                // lot number with quantity 0 passes this rule.
                invalidMessage.AppendLine("'ロットNo' と 'バラ数量' の両方が指定されています。どちらか一方を指定してください。");
            }
			else if(this.m_LotNoCondition.Operator == WhereQueryOperator.None &&
				(this.m_BaraSuryoCondition.Operator == WhereQueryOperator.None ||
				this.BaraSuryo == 0)){
                // Neither was given: there is no lot-number operator, and the quantity either has
                // no operator or equals 0. If only quantity 5 is set with its operator, neither
                // branch fires. If nothing is set, this line is added.
                invalidMessage.AppendLine("'ロットNo' と 'バラ数量' のどちらか一方は必ず指定してください。");		
			}

            // バラ数量の場合は倉庫コードの入力が必須
            if (this.m_BaraSuryoCondition.Operator != WhereQueryOperator.None &&
                this.m_SokoCodeCondition.Operator == WhereQueryOperator.None && this.BaraSuryo != 0) {
                // Searching by a nonzero loose quantity also needs a warehouse-code operator. When
                // the quantity is 0, this rule is skipped.
                invalidMessage.AppendLine("バラ数量から検索する場合は倉庫コードを指定してください。");
            }
            // バラ数量の場合は基準日の入力が必須
            if (this.m_BaraSuryoCondition.Operator != WhereQueryOperator.None &&
                this.m_KijunbiCondition.Single_Int == 0 && this.BaraSuryo != 0) {
                // The base date is judged by its int value rather than an operator. A Single_Int
                // of 0 fails here whenever a nonzero quantity with its operator is searched.
                invalidMessage.AppendLine("バラ数量から検索する場合は基準日を指定してください。");
            }
            //+++++++++++++++++++++++++++
			// PG埋め込み部(終了)
			//+++++++++++++++++++++++++++
			if (0 < invalidMessage.Length) {
				// AppendLine ends each part with a line break, so the message holds one line per
				// failed check, in the order they ran.
				this.m_InvalidMessage = invalidMessage.ToString();
				return false;
			}
			else {
				return true;
			}
			#endregion
		}

	}
}
