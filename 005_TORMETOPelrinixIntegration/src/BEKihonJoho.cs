/*
 * Holds one record of company-wide basic settings as a serializable business entity built on
 * BusinessEntityBase. Most settings exist twice: an internal typed property (an enum, IntDate or
 * IntTime) marked XmlIgnore, and a public Int16 or Int32 property that converts to and from it.
 * The public one is the form XmlSerializer reads and writes, because that serializer only handles
 * public members. Enum-backed setters check the incoming number with Enum.IsDefined and throw
 * TormetoIntegratedException with a Japanese field label when it matches no member. IntDate-backed
 * setters run ValidateTool.ValidateIntDate and store IntDate.Empty on failure instead of throwing,
 * while strings, counts, serial numbers and the TaxRate list are plain auto-properties with no
 * checks. The parameterless constructor sets defaults by assigning the internal typed properties
 * directly, so those defaults never pass through the setter checks.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;



namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 基本情報のビジネスエンティティクラスです。
    /// </summary>
    [Serializable]
    public class BEKihonJoho : BusinessEntityBase
    {
        #region  プロパティ

        /// <summary>BE版数</summary>
        public Int32 BEVersion { get; set; }
        /// <summary>企業コード</summary>
        public String CompanyCode { get; set; }
        /// <summary>企業名称</summary>
        public String CompanyName { get; set; }
        /// <summary>企業名称カナ</summary>
        public String CompanyNameKana { get; set; }
        /// <summary>略称</summary>
        public String RyoikiMei { get; set; }
        /// <summary>企業郵便番号</summary>
        public String CompanyYubinBango { get; set; }
        /// <summary>企業住所1</summary>
        public String CompanyJyusyo1 { get; set; }
        /// <summary>企業住所2</summary>
        public String CompanyJyusyo2 { get; set; }
        /// <summary>企業住所カナ1</summary>
        public String CompanyJyusyo1Kana { get; set; }
        /// <summary>企業住所カナ2</summary>
        public String CompanyJyusyo2Kana { get; set; }
        /// <summary>企業ＴＥＬ</summary>
        public String CompanyTel { get; set; }
        /// <summary>企業ＦＡＸ</summary>
        public String CompanyFax { get; set; }
        /// <summary>法人番号</summary>
        public String HojinBango { get; set; }
        /// <summary>電子ネット通信ユーザーNo</summary>
        public String DensaiNetUserNo { get; set; }
    

        /// <summary>使用する暦</summary>
        [XmlIgnore]
        internal KoyomiMode KoyomiEnum { get; set; }
        /// <summary>
        /// Numeric face of KoyomiEnum, serialized under the element name Koyomi. A record made with
        /// new BEKihonJoho() and written out at once carries 0 here, from the constructor's
        /// (KoyomiMode)0.
        /// </summary>
        public Int16 Koyomi
        {
            get
            {
                // The narrowing cast returns exactly the number that was accepted. Every stored
                // value arrived either as an Int16 through the setter or as 0 from the
                // constructor, so nothing is lost on the way back out.
                return (Int16)this.KoyomiEnum;
            }

            // Enum.IsDefined checks the incoming number against the members of KoyomiMode before
            // the cast. A bare cast would accept any Int16 and leave an undefined enum value in
            // the record, so an unknown code raises TormetoIntegratedException and the old value
            // stays.
            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(KoyomiMode), (Int32)value))
                {
                    // Reached only after the widened number has matched a KoyomiMode member. The
                    // cast from the Int16 keeps the same numeric value, so a later read returns
                    // what was written.
                    this.KoyomiEnum = (KoyomiMode)value;
                }
                else
                {
                    // Worked case: if KoyomiMode has no member 99, assigning 99 throws with the
                    // text '99'は使用する暦として無効です。, meaning the value, then the field label, then "is
                    // invalid as". When XmlSerializer makes the call, Deserialize reports the
                    // failure wrapped in an InvalidOperationException.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "使用する暦"));
                }
            }
        }

        /// <summary> 入力期間（自） </summary>
        [XmlIgnore]
        internal IntDate NyuryokuKikanFromIntDate { get; set; }
        /// <summary>
        /// Int32 view of NyuryokuKikanFromIntDate, which starts as IntDate.Empty. Both directions
        /// rely on IntDate's explicit conversions to and from Int32; this class does no arithmetic
        /// on the number itself.
        /// </summary>
        public Int32 NyuryokuKikanFrom
        {
            get
            {
                // Returns the Int32 form of whatever IntDate is held, including IntDate.Empty
                // after a rejected write or when the property was never set.
                return (Int32)this.NyuryokuKikanFromIntDate;
            }
            set
            {
                // A rejected date is not reported. When ValidateTool.ValidateIntDate returns
                // false, IntDate.Empty is stored, so a caller who writes a bad date and reads it
                // back gets the number for IntDate.Empty. The enum-backed setters in this class
                // throw instead.
                this.NyuryokuKikanFromIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary> 入力期間（至） </summary>
        [XmlIgnore]
        internal IntDate NyuryokuKikanToIntDate { get; set; }
        /// <summary>
        /// Validated on its own by the same rule as NyuryokuKikanFrom. Nothing in this class
        /// compares the two ends of the entry period, so their relative order depends only on what
        /// callers assign.
        /// </summary>
        public Int32 NyuryokuKikanTo
        {
            get
            {
                return (Int32)this.NyuryokuKikanToIntDate;
            }
            set
            {
                // The incoming Int32 is converted to IntDate twice, once for the validation call
                // and once for the store. A failed check leaves IntDate.Empty, the same value the
                // constructor gives this end.
                this.NyuryokuKikanToIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>伝票の西暦印字桁数</summary>
        [XmlIgnore]
        internal YearKetaType YearKetaEnum { get; set; }
        /// <summary>
        /// Numeric form of YearKetaEnum, 0 by default. Only numbers that are members of
        /// YearKetaType get through the setter; anything else throws before the stored value
        /// changes.
        /// </summary>
        public Int16 YearKeta
        {
            get
            {
                return (Int16)this.YearKetaEnum;
            }

            // The Int16 is widened to Int32 before Enum.IsDefined. That call throws
            // ArgumentException, rather than returning false, when the boxed value's type differs
            // from the enum's underlying type, so the widening fits an enum backed by Int32.
            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(YearKetaType), (Int32)value))
                {
                    this.YearKetaEnum = (YearKetaType)value;
                }
                else
                {
                    // Label 伝票の西暦印字桁数 names the field in the message. Because the throw sits in
                    // the else branch, YearKetaEnum is not touched on this path.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "伝票の西暦印字桁数"));
                }
            }
        }

        /// <summary> 各処理の起算日 </summary>
        [XmlIgnore]
        internal IntDate KisyubiIntDate { get; set; }
        /// <summary>
        /// Uses the same convert, validate, or fall back to Empty pattern as the entry-period
        /// dates. A failed check stores IntDate.Empty, which is also the constructor default, so a
        /// bad write and an untouched record read back as the same number.
        /// </summary>
        public Int32 Kisyubi
        {
            get
            {
                return (Int32)this.KisyubiIntDate;
            }
            set
            {
                this.KisyubiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>月次締切（売上）</summary>
        [XmlIgnore]
        internal ShimebiType GetsujiShimekiriPelrinixEnum { get; set; }
        /// <summary>
        /// Starts at the raw number 30, which the constructor writes straight into
        /// GetsujiShimekiriPelrinixEnum. That assignment skips the IsDefined test below, so this
        /// getter returns 30 even before any caller writes a value.
        /// </summary>
        public Int16 GetsujiShimekiriPelrinix
        {
            get
            {
                return (Int16)this.GetsujiShimekiriPelrinixEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(ShimebiType), (Int32)value))
                {
                    // An accepted number replaces the constructor's 30. A rejected one throws from
                    // the else branch and leaves 30, or the last accepted value, in place.
                    this.GetsujiShimekiriPelrinixEnum = (ShimebiType)value;
                }
                else
                {
                    // The label 月次締切（売上） ties this message to the sales-side closing setting, as
                    // distinct from the purchase-side GetsujiShimekiriKan.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "月次締切（売上）"));
                }
            }
        }

        /// <summary>月次締切（仕入）</summary>
        [XmlIgnore]
        internal ShimebiType GetsujiShimekiriKanEnum { get; set; }
        /// <summary>
        /// Purchase-side twin of GetsujiShimekiriPelrinix with the same validation and the same default
        /// of 30.
        /// </summary>
        public Int16 GetsujiShimekiriKan
        {
            // Reads the purchase-side value as a number. It is stored in its own enum property, so
            // changing the sales-side setting never changes this one, even though both start from
            // the same number.
            get
            {
                return (Int16)this.GetsujiShimekiriKanEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(ShimebiType), (Int32)value))
                {
                    this.GetsujiShimekiriKanEnum = (ShimebiType)value;
                }
                else
                {
                    // The message label 月次締切（仕入） separates this failure from the sales-side
                    // setter, whose message carries 月次締切（売上）.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "月次締切（仕入）"));
                }
            }
        }

        /// <summary>原価端数</summary>
        [XmlIgnore]
        internal GenkaHasuType GenkaHasuEnum { get; set; }
        /// <summary>
        /// GenkaHasu is backed by GenkaHasuType, while ZaikoHasu uses FractionRoundType. Their
        /// accepted sets are checked against different enums, so a number valid for one setter may
        /// be refused by the other.
        /// </summary>
        public Int16 GenkaHasu
        {
            get
            {
                return (Int16)this.GenkaHasuEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(GenkaHasuType), (Int32)value))
                {
                    this.GenkaHasuEnum = (GenkaHasuType)value;
                }
                else
                {
                    // Throws with label 原価端数; GenkaHasuEnum keeps its previous value, 0 on a fresh
                    // record.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "原価端数"));
                }
            }
        }

        /// <summary> 在庫の締日 </summary>
        [XmlIgnore]
        internal IntDate ZaikoShimekiribiIntDate { get; set; }
        /// <summary>
        /// 在庫の締日 is held as IntDate. Input that ValidateTool.ValidateIntDate refuses becomes
        /// IntDate.Empty without any error, which is also where the constructor starts it.
        /// </summary>
        public Int32 ZaikoShimekiribi
        {
            get
            {
                return (Int32)this.ZaikoShimekiribiIntDate;
            }
            set
            {
                this.ZaikoShimekiribiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>倉庫別在庫管理</summary>
        [XmlIgnore]
        internal RevOnOffType ZaikoKanriEnum { get; set; }
        /// <summary>
        /// Backed by RevOnOffType rather than OnOffType, the type the Gokei and KosinRireki flags
        /// use. The two enums are distinct types, so code comparing such settings has to go through
        /// these Int16 values, not the enum values.
        /// </summary>
        public Int16 ZaikoKanri
        {
            get
            {
                return (Int16)this.ZaikoKanriEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    // Stores the checked member; the constructor default for this field is
                    // (RevOnOffType)0.
                    this.ZaikoKanriEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "倉庫別在庫管理"));
                }
            }
        }

        /// <summary>在庫金額の評価方法</summary>
        [XmlIgnore]
        internal ZaikoHyoukaType ZaikoHyoukaEnum { get; set; }
        /// <summary>
        /// ZaikoHyoukaType value exposed as Int16, 0 by default. The setter accepts exactly the
        /// defined members of ZaikoHyoukaType and nothing else.
        /// </summary>
        public Int16 ZaikoHyouka
        {
            get
            {
                return (Int16)this.ZaikoHyoukaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(ZaikoHyoukaType), (Int32)value))
                {
                    this.ZaikoHyoukaEnum = (ZaikoHyoukaType)value;
                }
                else
                {
                    // Label 在庫金額の評価方法; the enum property is unchanged after the throw.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "在庫金額の評価方法"));
                }
            }
        }

        /// <summary>在庫金額計算の端数</summary>
        [XmlIgnore]
        internal FractionRoundType ZaikoHasuEnum { get; set; }
        /// <summary>
        /// FractionRoundType value exposed as Int16, starting at 0. The setter checks the number
        /// against FractionRoundType, not GenkaHasuType.
        /// </summary>
        public Int16 ZaikoHasu
        {
            get
            {
                return (Int16)this.ZaikoHasuEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(FractionRoundType), (Int32)value))
                {
                    this.ZaikoHasuEnum = (FractionRoundType)value;
                }
                else
                {
                    // Label 在庫金額計算の端数 identifies this setter in the error text.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "在庫金額計算の端数"));
                }
            }
        }

        /// <summary>商品番号桁数</summary>
        public Int16 SyohinKeta { get; set; }
        /// <summary>得意先番号桁数</summary>
        public Int16 TokuisakiKeta { get; set; }
        /// <summary>直送先番号桁数</summary>
        public Int16 ChokusosakiKeta { get; set; }
        /// <summary>出荷先番号桁数</summary>
        public Int16 SyukasakiKeta { get; set; }
        /// <summary>仕入先番号桁数</summary>
        public Int16 ShiresakiKeta { get; set; }
        /// <summary>部門番号桁数</summary>
        public Int16 BumonKeta { get; set; }
        /// <summary>担当者番号桁数</summary>
        public Int16 TantosyaKeta { get; set; }
        /// <summary>商品区分桁数</summary>
        public Int16 SyohinKubunKeta { get; set; }
        /// <summary>得意先区分桁数</summary>
        public Int16 TokuisakiKubunKeta { get; set; }
        /// <summary>仕入先区分桁数</summary>
        public Int16 ShiresakiKubunKeta { get; set; }
        /// <summary>摘要桁数</summary>
        public Int16 TekiyoKeta { get; set; }
        /// <summary>倉庫桁数</summary>
        public Int16 SokoKeta { get; set; }

        /// <summary>伝票Noの桁数</summary>
        [XmlIgnore]
        internal DenpyoNoKetaType DenpyoNoKetaEnum { get; set; }
        /// <summary>
        /// DenpyoNoKeta is checked against DenpyoNoKetaType. The plain Int16 digit counts just
        /// above (SyohinKeta through SokoKeta) accept any Int16 at all; the constructor sets those
        /// to 4 and this one to 0.
        /// </summary>
        public Int16 DenpyoNoKeta
        {
            get
            {
                return (Int16)this.DenpyoNoKetaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoNoKetaType), (Int32)value))
                {
                    this.DenpyoNoKetaEnum = (DenpyoNoKetaType)value;
                }
                else
                {
                    // Label 伝票Noの桁数; a number outside DenpyoNoKetaType is refused here, while a
                    // value such as -1 written to SyohinKeta would be stored as is.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "伝票Noの桁数"));
                }
            }
        }

        /// <summary>商品区分1名称</summary>
        public String SyohinKubun1Mei { get; set; }
        /// <summary>商品区分2名称</summary>
        public String SyohinKubun2Mei { get; set; }
        /// <summary>商品区分3名称</summary>
        public String SyohinKubun3Mei { get; set; }
        /// <summary>商品区分4名称</summary>
        public String SyohinKubun4Mei { get; set; }
        /// <summary>商品区分5名称</summary>
        public String SyohinKubun5Mei { get; set; }
        /// <summary>得意先区分1名称</summary>
        public String TokuisakiKubun1Mei { get; set; }
        /// <summary>得意先区分2名称</summary>
        public String TokuisakiKubun2Mei { get; set; }
        /// <summary>得意先区分3名称</summary>
        public String TokuisakiKubun3Mei { get; set; }
        /// <summary>得意先区分4名称</summary>
        public String TokuisakiKubun4Mei { get; set; }
        /// <summary>得意先区分5名称</summary>
        public String TokuisakiKubun5Mei { get; set; }
        /// <summary>仕入先区分1名称</summary>
        public String ShiresakiKubun1Mei { get; set; }
        /// <summary>仕入先区分2名称</summary>
        public String ShiresakiKubun2Mei { get; set; }
        /// <summary>仕入先区分3名称</summary>
        public String ShiresakiKubun3Mei { get; set; }
        /// <summary>仕入先区分4名称</summary>
        public String ShiresakiKubun4Mei { get; set; }
        /// <summary>仕入先区分5名称</summary>
        public String ShiresakiKubun5Mei { get; set; }
        /// <summary>単位区分1名称</summary>
        public String TaniKubun1Mei { get; set; }
        /// <summary>単位区分2名称</summary>
        public String TaniKubun2Mei { get; set; }
        /// <summary>単位区分3名称</summary>
        public String TaniKubun3Mei { get; set; }
        /// <summary>単位区分4名称</summary>
        public String TaniKubun4Mei { get; set; }
        /// <summary>単位区分5名称</summary>
        public String TaniKubun5Mei { get; set; }
        /// <summary>単位名称</summary>
        public String TaniMei { get; set; }
        /// <summary>入数名称</summary>
        public String IrisuMei { get; set; }
        /// <summary>箱数名称</summary>
        public String HakosuMei { get; set; }
        /// <summary>規格・型番名称</summary>
        public String KikakuMei { get; set; }
        /// <summary>色名称</summary>
        public String ColorMei { get; set; }
        /// <summary>サイズ名称</summary>
        public String SizeMei { get; set; }
        /// <summary>商品コード2名称</summary>
        public String SyohinCode2Mei { get; set; }
        /// <summary>商品コード3名称</summary>
        public String SyohinCode3Mei { get; set; }
        /// <summary>商品名2</summary>
        public String SyohinMei2Mei { get; set; }
        /// <summary>プロジェクト名称</summary>
        public String ProjectMei { get; set; }
        /// <summary>見積No2名称</summary>
        public String MitsumoriNo2Mei { get; set; }
        /// <summary>受注No2名称</summary>
        public String JuchuNo2Mei { get; set; }
        /// <summary>伝票No2名称</summary>
        public String UriageNo2Mei { get; set; }
        /// <summary>注文No2名称</summary>
        public String ChumonNo2Mei { get; set; }
        /// <summary>伝票No2名称</summary>
        public String ShireNo2Mei { get; set; }
        /// <summary>企業コード1名称</summary>
        public String CompCode1Mei { get; set; }
        /// <summary>企業コード2名称</summary>
        public String CompCode2Mei { get; set; }
        /// <summary>敬称1</summary>
        public String Keisyo1 { get; set; }
        /// <summary>敬称2</summary>
        public String Keisyo2 { get; set; }
        /// <summary>敬称3</summary>
        public String Keisyo3 { get; set; }
        /// <summary>敬称4</summary>
        public String Keisyo4 { get; set; }
        /// <summary>敬称5</summary>
        public String Keisyo5 { get; set; }
        /// <summary>敬称6</summary>
        public String Keisyo6 { get; set; }
        /// <summary>敬称7</summary>
        public String Keisyo7 { get; set; }
        /// <summary>敬称8</summary>
        public String Keisyo8 { get; set; }
        /// <summary>敬称9</summary>
        public String Keisyo9 { get; set; }
        /// <summary>商品項目1名称</summary>
        public String SyohinKomoku1Mei { get; set; }
        /// <summary>商品項目2名称</summary>
        public String SyohinKomoku2Mei { get; set; }
        /// <summary>商品項目3名称</summary>
        public String SyohinKomoku3Mei { get; set; }
        /// <summary>売上項目1名称</summary>
        public String UriageKomoku1Mei { get; set; }
        /// <summary>売上項目2名称</summary>
        public String UriageKomoku2Mei { get; set; }
        /// <summary>売上項目3名称</summary>
        public String UriageKomoku3Mei { get; set; }
        /// <summary>仕入項目1名称</summary>
        public String ShireKomoku1Mei { get; set; }
        /// <summary>仕入項目2名称</summary>
        public String ShireKomoku2Mei { get; set; }
        /// <summary>仕入項目3名称</summary>
        public String ShireKomoku3Mei { get; set; }

        /// <summary>商品項目1小数桁数</summary>
        [XmlIgnore]
        internal Digit SyohinKomoku1SyosuKetaEnum { get; set; }
        /// <summary>
        /// First of nine Digit-typed decimal-place settings: items 1 to 3 for 商品, 売上 and 仕入. All
        /// nine share the Digit enum, so any number one of them accepts is accepted by all, and
        /// each starts at 0.
        /// </summary>
        public Int16 SyohinKomoku1SyosuKeta
        {
            get
            {
                return (Int16)this.SyohinKomoku1SyosuKetaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(Digit), (Int32)value))
                {
                    this.SyohinKomoku1SyosuKetaEnum = (Digit)value;
                }
                else
                {
                    // The label uses a full-width digit, 商品項目１小数桁数, so the message shows １ even
                    // though the summary above writes a half-width 1.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "商品項目１小数桁数"));
                }
            }
        }

        /// <summary>商品項目2小数桁数</summary>
        [XmlIgnore]
        internal Digit SyohinKomoku2SyosuKetaEnum { get; set; }
        /// <summary>
        /// Same Digit check as item 1; only the backing property and the message label differ.
        /// </summary>
        public Int16 SyohinKomoku2SyosuKeta
        {
            get
            {
                return (Int16)this.SyohinKomoku2SyosuKetaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(Digit), (Int32)value))
                {
                    this.SyohinKomoku2SyosuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "商品項目２小数桁数"));
                }
            }
        }

        /// <summary>商品項目3小数桁数</summary>
        [XmlIgnore]
        internal Digit SyohinKomoku3SyosuKetaEnum { get; set; }
        /// <summary>
        /// Third 商品 decimal-place setting; independent of the other two, so the three may hold
        /// different members.
        /// </summary>
        public Int16 SyohinKomoku3SyosuKeta
        {
            get
            {
                return (Int16)this.SyohinKomoku3SyosuKetaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(Digit), (Int32)value))
                {
                    this.SyohinKomoku3SyosuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "商品項目３小数桁数"));
                }
            }
        }

        /// <summary>売上項目1小数桁数</summary>
        [XmlIgnore]
        internal Digit UriageKomoku1SyosuKetaEnum { get; set; }
        /// <summary>
        /// 売上 item 1 decimal places. It checks against the same Digit enum as the 商品 group, so the
        /// allowed range matches theirs.
        /// </summary>
        public Int16 UriageKomoku1SyosuKeta
        {
            get
            {
                return (Int16)this.UriageKomoku1SyosuKetaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(Digit), (Int32)value))
                {
                    this.UriageKomoku1SyosuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "売上項目１小数桁数"));
                }
            }
        }

        /// <summary>売上項目2小数桁数</summary>
        [XmlIgnore]
        internal Digit UriageKomoku2SyosuKetaEnum { get; set; }
        /// <summary>
        /// 売上 item 2 decimal places, 0 by default.
        /// </summary>
        public Int16 UriageKomoku2SyosuKeta
        {
            get
            {
                return (Int16)this.UriageKomoku2SyosuKetaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(Digit), (Int32)value))
                {
                    this.UriageKomoku2SyosuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "売上項目２小数桁数"));
                }
            }
        }

        /// <summary>売上項目3小数桁数</summary>
        [XmlIgnore]
        internal Digit UriageKomoku3SyosuKetaEnum { get; set; }
        /// <summary>
        /// 売上 item 3 decimal places, 0 by default.
        /// </summary>
        public Int16 UriageKomoku3SyosuKeta
        {
            get
            {
                return (Int16)this.UriageKomoku3SyosuKetaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(Digit), (Int32)value))
                {
                    this.UriageKomoku3SyosuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "売上項目３小数桁数"));
                }
            }
        }

        /// <summary>仕入項目1小数桁数</summary>
        [XmlIgnore]
        internal Digit ShireKomoku1SyosuKetaEnum { get; set; }
        /// <summary>
        /// 仕入 item 1 decimal places, the first of the last three Digit-typed settings, each set to
        /// 0 by the constructor.
        /// </summary>
        public Int16 ShireKomoku1SyosuKeta
        {
            get
            {
                return (Int16)this.ShireKomoku1SyosuKetaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(Digit), (Int32)value))
                {
                    this.ShireKomoku1SyosuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入項目１小数桁数"));
                }
            }
        }

        /// <summary>仕入項目2小数桁数</summary>
        [XmlIgnore]
        internal Digit ShireKomoku2SyosuKetaEnum { get; set; }
        /// <summary>
        /// 仕入 item 2 decimal places, checked against Digit like the others.
        /// </summary>
        public Int16 ShireKomoku2SyosuKeta
        {
            get
            {
                return (Int16)this.ShireKomoku2SyosuKetaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(Digit), (Int32)value))
                {
                    this.ShireKomoku2SyosuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入項目２小数桁数"));
                }
            }
        }

        /// <summary>仕入項目3小数桁数</summary>
        [XmlIgnore]
        internal Digit ShireKomoku3SyosuKetaEnum { get; set; }
        /// <summary>
        /// 仕入 item 3 decimal places; the label in its message is 仕入項目３小数桁数.
        /// </summary>
        public Int16 ShireKomoku3SyosuKeta
        {
            get
            {
                return (Int16)this.ShireKomoku3SyosuKetaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(Digit), (Int32)value))
                {
                    this.ShireKomoku3SyosuKetaEnum = (Digit)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入項目３小数桁数"));
                }
            }
        }

        /// <summary>商品項目1合計出力</summary>
        [XmlIgnore]
        internal OnOffType SyohinKomoku1GokeiEnum { get; set; }
        /// <summary>
        /// First of nine OnOffType totals-output flags, laid out like the decimal-place group:
        /// items 1 to 3 for 商品, 売上 and 仕入, each defaulting to (OnOffType)0.
        /// </summary>
        public Int16 SyohinKomoku1Gokei
        {
            get
            {
                return (Int16)this.SyohinKomoku1GokeiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.SyohinKomoku1GokeiEnum = (OnOffType)value;
                }
                else
                {
                    // Label 商品項目１合計出力; only members of OnOffType pass, so a value like 2 is
                    // refused unless OnOffType defines it.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "商品項目１合計出力"));
                }
            }
        }

        /// <summary>商品項目2合計出力</summary>
        [XmlIgnore]
        internal OnOffType SyohinKomoku2GokeiEnum { get; set; }
        /// <summary>
        /// Second 商品 totals flag, separate from item 1 and item 3.
        /// </summary>
        public Int16 SyohinKomoku2Gokei
        {
            get
            {
                return (Int16)this.SyohinKomoku2GokeiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.SyohinKomoku2GokeiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "商品項目２合計出力"));
                }
            }
        }

        /// <summary>商品項目3合計出力</summary>
        [XmlIgnore]
        internal OnOffType SyohinKomoku3GokeiEnum { get; set; }
        /// <summary>
        /// Third 商品 totals flag, 0 by default.
        /// </summary>
        public Int16 SyohinKomoku3Gokei
        {
            get
            {
                return (Int16)this.SyohinKomoku3GokeiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.SyohinKomoku3GokeiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "商品項目３合計出力"));
                }
            }
        }

        /// <summary>売上項目1合計出力</summary>
        [XmlIgnore]
        internal OnOffType UriageKomoku1GokeiEnum { get; set; }
        /// <summary>
        /// 売上 item 1 totals flag, OnOffType-checked, 0 by default.
        /// </summary>
        public Int16 UriageKomoku1Gokei
        {
            get
            {
                return (Int16)this.UriageKomoku1GokeiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.UriageKomoku1GokeiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "売上項目１合計出力"));
                }
            }
        }

        /// <summary>売上項目2合計出力</summary>
        [XmlIgnore]
        internal OnOffType UriageKomoku2GokeiEnum { get; set; }
        /// <summary>
        /// 売上 item 2 totals flag.
        /// </summary>
        public Int16 UriageKomoku2Gokei
        {
            get
            {
                return (Int16)this.UriageKomoku2GokeiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.UriageKomoku2GokeiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "売上項目２合計出力"));
                }
            }
        }

        /// <summary>売上項目3合計出力</summary>
        [XmlIgnore]
        internal OnOffType UriageKomoku3GokeiEnum { get; set; }
        /// <summary>
        /// 売上 item 3 totals flag.
        /// </summary>
        public Int16 UriageKomoku3Gokei
        {
            get
            {
                return (Int16)this.UriageKomoku3GokeiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.UriageKomoku3GokeiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "売上項目３合計出力"));
                }
            }
        }

        /// <summary>仕入項目1合計出力</summary>
        [XmlIgnore]
        internal OnOffType ShireKomoku1GokeiEnum { get; set; }
        /// <summary>
        /// 仕入 item 1 totals flag.
        /// </summary>
        public Int16 ShireKomoku1Gokei
        {
            get
            {
                return (Int16)this.ShireKomoku1GokeiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.ShireKomoku1GokeiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入項目１合計出力"));
                }
            }
        }

        /// <summary>仕入項目2合計出力</summary>
        [XmlIgnore]
        internal OnOffType ShireKomoku2GokeiEnum { get; set; }
        /// <summary>
        /// 仕入 item 2 totals flag.
        /// </summary>
        public Int16 ShireKomoku2Gokei
        {
            get
            {
                return (Int16)this.ShireKomoku2GokeiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.ShireKomoku2GokeiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入項目２合計出力"));
                }
            }
        }

        /// <summary>仕入項目3合計出力</summary>
        [XmlIgnore]
        internal OnOffType ShireKomoku3GokeiEnum { get; set; }
        /// <summary>
        /// 仕入 item 3 totals flag, the last of the nine; its message label is 仕入項目３合計出力.
        /// </summary>
        public Int16 ShireKomoku3Gokei
        {
            get
            {
                return (Int16)this.ShireKomoku3GokeiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.ShireKomoku3GokeiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入項目３合計出力"));
                }
            }
        }

        /// <summary>請求/精算が済んだ伝票は登録・更新できない</summary>
        [XmlIgnore]
        internal OnOffType CantUpdSeiEnum { get; set; }
        /// <summary>
        /// One of the OnOffType guard settings whose summaries say which slips may not be
        /// registered or updated: CantUpdSei, CantUpdZaikoShimekiri, CantUpdGenkaware,
        /// CantUpdRiekiritsu and CantUpdYoshingendo. All start at 0, and this entity only stores
        /// them; no rule here acts on them.
        /// </summary>
        public Int16 CantUpdSei
        {
            get
            {
                return (Int16)this.CantUpdSeiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.CantUpdSeiEnum = (OnOffType)value;
                }
                else
                {
                    // The label is the full summary text, 請求/精算が済んだ伝票は登録・更新できない, so the message
                    // quotes the whole sentence after the rejected value.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "請求/精算が済んだ伝票は登録・更新できない"));
                }
            }
        }

        /// <summary>在庫締切が済んだ伝票は登録・更新できない</summary>
        [XmlIgnore]
        internal OnOffType CantUpdZaikoShimekiriEnum { get; set; }
        /// <summary>
        /// Guard flag tied to inventory closing, OnOffType-checked, default 0.
        /// </summary>
        public Int16 CantUpdZaikoShimekiri
        {
            get
            {
                return (Int16)this.CantUpdZaikoShimekiriEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.CantUpdZaikoShimekiriEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "在庫締切が済んだ伝票は登録・更新できない"));
                }
            }
        }

        /// <summary>自分自身の承認できない</summary>
        [XmlIgnore]
        internal OnOffType MyApprovalEnum { get; set; }
        /// <summary>
        /// OnOffType flag named MyApproval, 0 by default; its label is 自分自身の承認できない.
        /// </summary>
        public Int16 MyApproval
        {
            get
            {
                return (Int16)this.MyApprovalEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.MyApprovalEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "自分自身の承認できない"));
                }
            }
        }

        /// <summary>数量割引の更新-遅れ日数</summary>
        public Int16 UpdDelay { get; set; }

        /// <summary>原価割れの伝票は登録・更新できない</summary>
        [XmlIgnore]
        internal OnOffType CantUpdGenkawareEnum { get; set; }
        /// <summary>
        /// Works alongside the three GenkawareCheck settings further down. This flag uses OnOffType
        /// while those use LimitCheckType, and nothing in the entity links their values.
        /// </summary>
        public Int16 CantUpdGenkaware
        {
            get
            {
                return (Int16)this.CantUpdGenkawareEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.CantUpdGenkawareEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "原価割れの伝票は登録・更新できない"));
                }
            }
        }

        /// <summary>最低利益率割れの伝票は登録・更新できない</summary>
        [XmlIgnore]
        internal OnOffType CantUpdRiekiritsuEnum { get; set; }
        /// <summary>
        /// Works alongside SaiteiRiekiritsu, a plain Int16 with no check, 0 by default. Per its
        /// summary the unit is the second decimal place, so 1550 would stand for 15.50; the entity
        /// itself applies no scaling and no range limit.
        /// </summary>
        public Int16 CantUpdRiekiritsu
        {
            get
            {
                return (Int16)this.CantUpdRiekiritsuEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.CantUpdRiekiritsuEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "最低利益率割れの伝票は登録・更新できない"));
                }
            }
        }

        /// <summary>最低利益率（単位：小数第二位）</summary>
        public Int16 SaiteiRiekiritsu { get; set; }

        /// <summary>与信限度額の警告ラインを超えた伝票は登録・更新できない</summary>
        [XmlIgnore]
        internal OnOffType CantUpdYoshingendoEnum { get; set; }
        /// <summary>
        /// Works alongside YoshingendoLine, a plain Int16 the constructor sets to 1000 and that any
        /// Int16 can overwrite. Only this flag is validated against an enum.
        /// </summary>
        public Int16 CantUpdYoshingendo
        {
            get
            {
                return (Int16)this.CantUpdYoshingendoEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.CantUpdYoshingendoEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "与信限度額の警告ラインを超えた伝票は登録・更新できない"));
                }
            }
        }

        /// <summary>与信限度額の警告ライン</summary>
        public Int16 YoshingendoLine { get; set; }

        /// <summary>原価割れチェック：見積伝票</summary>
        [XmlIgnore]
        internal LimitCheckType GenkawareCheckMitsumoriEnum { get; set; }
        /// <summary>
        /// First of the LimitCheckType settings. The three GenkawareCheck values (見積, 受注, 売上) all
        /// start at (LimitCheckType)1.
        /// </summary>
        public Int16 GenkawareCheckMitsumori
        {
            get
            {
                return (Int16)this.GenkawareCheckMitsumoriEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.GenkawareCheckMitsumoriEnum = (LimitCheckType)value;
                }
                else
                {
                    // Label 原価割れチェック：見積伝票; refusal leaves the default 1 or the last accepted
                    // value.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "原価割れチェック：見積伝票"));
                }
            }
        }

        /// <summary>原価割れチェック：受注伝票</summary>
        [XmlIgnore]
        internal LimitCheckType GenkawareCheckJuchuEnum { get; set; }
        /// <summary>
        /// 受注 side of the cost check; default 1, like the 見積 and 売上 sides.
        /// </summary>
        public Int16 GenkawareCheckJuchu
        {
            get
            {
                return (Int16)this.GenkawareCheckJuchuEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.GenkawareCheckJuchuEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "原価割れチェック：受注伝票"));
                }
            }
        }

        /// <summary>原価割れチェック：売上伝票</summary>
        [XmlIgnore]
        internal LimitCheckType GenkawareCheckUriageEnum { get; set; }
        /// <summary>
        /// 売上 side of the cost check, default 1.
        /// </summary>
        public Int16 GenkawareCheckUriage
        {
            get
            {
                return (Int16)this.GenkawareCheckUriageEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.GenkawareCheckUriageEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "原価割れチェック：売上伝票"));
                }
            }
        }

        /// <summary>最低利益率割れチェック：見積伝票</summary>
        [XmlIgnore]
        internal LimitCheckType RiekiritsuCheckMitsumoriEnum { get; set; }
        /// <summary>
        /// The three RiekiritsuCheck values share LimitCheckType and, like GenkawareCheck, all
        /// start at 1.
        /// </summary>
        public Int16 RiekiritsuCheckMitsumori
        {
            get
            {
                return (Int16)this.RiekiritsuCheckMitsumoriEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.RiekiritsuCheckMitsumoriEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "最低利益率割れチェック：見積伝票"));
                }
            }
        }

        /// <summary>最低利益率割れチェック：受注伝票</summary>
        [XmlIgnore]
        internal LimitCheckType RiekiritsuCheckJuchuEnum { get; set; }
        /// <summary>
        /// 受注 side of the minimum-margin check, default 1.
        /// </summary>
        public Int16 RiekiritsuCheckJuchu
        {
            get
            {
                return (Int16)this.RiekiritsuCheckJuchuEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.RiekiritsuCheckJuchuEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "最低利益率割れチェック：受注伝票"));
                }
            }
        }

        /// <summary>最低利益率割れチェック：売上伝票</summary>
        [XmlIgnore]
        internal LimitCheckType RiekiritsuCheckUriageEnum { get; set; }
        /// <summary>
        /// 売上 side of the minimum-margin check, default 1.
        /// </summary>
        public Int16 RiekiritsuCheckUriage
        {
            get
            {
                return (Int16)this.RiekiritsuCheckUriageEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.RiekiritsuCheckUriageEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "最低利益率割れチェック：売上伝票"));
                }
            }
        }

        /// <summary>与信限度チェック：見積伝票</summary>
        [XmlIgnore]
        internal LimitCheckType YoshingendoCheckMitsumoriEnum { get; set; }
        /// <summary>
        /// The YoshingendoCheck defaults differ by slip type: 見積 and 受注 start at 0, only 売上 starts
        /// at 1.
        /// </summary>
        public Int16 YoshingendoCheckMitsumori
        {
            get
            {
                return (Int16)this.YoshingendoCheckMitsumoriEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.YoshingendoCheckMitsumoriEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "与信限度チェック：見積伝票"));
                }
            }
        }

        /// <summary>与信限度チェック：受注伝票</summary>
        [XmlIgnore]
        internal LimitCheckType YoshingendoCheckJuchuEnum { get; set; }
        /// <summary>
        /// 受注 side of the credit-limit check; starts at 0, unlike its 売上 counterpart.
        /// </summary>
        public Int16 YoshingendoCheckJuchu
        {
            get
            {
                return (Int16)this.YoshingendoCheckJuchuEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.YoshingendoCheckJuchuEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "与信限度チェック：受注伝票"));
                }
            }
        }

        /// <summary>与信限度チェック：売上伝票</summary>
        [XmlIgnore]
        internal LimitCheckType YoshingendoCheckUriageEnum { get; set; }
        /// <summary>
        /// 売上 side of the credit-limit check, the only one of the three that starts at 1.
        /// </summary>
        public Int16 YoshingendoCheckUriage
        {
            get
            {
                return (Int16)this.YoshingendoCheckUriageEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.YoshingendoCheckUriageEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "与信限度チェック：売上伝票"));
                }
            }
        }

        /// <summary>在庫割れチェック：見積伝票</summary>
        [XmlIgnore]
        internal LimitCheckType ZaikowareCheckMitsumoriEnum { get; set; }
        /// <summary>
        /// Six ZaikowareCheck settings cover 見積, 受注, 売上, 出荷, 振替 and 仮出荷. The constructor gives 1 to
        /// 受注 and 売上 and 0 to the other four; ZaikowareLine beside them is an unchecked Int16
        /// starting at 0.
        /// </summary>
        public Int16 ZaikowareCheckMitsumori
        {
            get
            {
                return (Int16)this.ZaikowareCheckMitsumoriEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.ZaikowareCheckMitsumoriEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "在庫割れチェック：見積伝票"));
                }
            }
        }

        /// <summary>在庫割れチェック：受注伝票</summary>
        [XmlIgnore]
        internal LimitCheckType ZaikowareCheckJuchuEnum { get; set; }
        /// <summary>
        /// 受注 side of the stock check, default 1.
        /// </summary>
        public Int16 ZaikowareCheckJuchu
        {
            get
            {
                return (Int16)this.ZaikowareCheckJuchuEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.ZaikowareCheckJuchuEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "在庫割れチェック：受注伝票"));
                }
            }
        }

        /// <summary>在庫割れチェック：売上伝票</summary>
        [XmlIgnore]
        internal LimitCheckType ZaikowareCheckUriageEnum { get; set; }
        /// <summary>
        /// 売上 side of the stock check, default 1.
        /// </summary>
        public Int16 ZaikowareCheckUriage
        {
            get
            {
                return (Int16)this.ZaikowareCheckUriageEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.ZaikowareCheckUriageEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "在庫割れチェック：売上伝票"));
                }
            }
        }

        /// <summary>在庫割れチェック：出荷伝票</summary>
        [XmlIgnore]
        internal LimitCheckType ZaikowareCheckSyukaEnum { get; set; }
        /// <summary>
        /// 出荷 side of the stock check, default 0.
        /// </summary>
        public Int16 ZaikowareCheckSyuka
        {
            get
            {
                return (Int16)this.ZaikowareCheckSyukaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.ZaikowareCheckSyukaEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "在庫割れチェック：出荷伝票"));
                }
            }
        }

        /// <summary>在庫割れチェック：振替伝票</summary>
        [XmlIgnore]
        internal LimitCheckType ZaikowareCheckFurikaeEnum { get; set; }
        /// <summary>
        /// 振替 side of the stock check, default 0.
        /// </summary>
        public Int16 ZaikowareCheckFurikae
        {
            get
            {
                return (Int16)this.ZaikowareCheckFurikaeEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.ZaikowareCheckFurikaeEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "在庫割れチェック：振替伝票"));
                }
            }
        }

        /// <summary>在庫割れチェック：仮出荷伝票</summary>
        [XmlIgnore]
        internal LimitCheckType ZaikowareCheckKarisyukaEnum { get; set; }
        /// <summary>
        /// 仮出荷 side of the stock check, default 0; the label 在庫割れチェック：仮出荷伝票 appears in its message.
        /// </summary>
        public Int16 ZaikowareCheckKarisyuka
        {
            get
            {
                return (Int16)this.ZaikowareCheckKarisyukaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(LimitCheckType), (Int32)value))
                {
                    this.ZaikowareCheckKarisyukaEnum = (LimitCheckType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "在庫割れチェック：仮出荷伝票"));
                }
            }
        }

        /// <summary>在庫割れチェック：基準在庫</summary>
        public Int16 ZaikowareLine { get; set; }

        /// <summary>伝票Noの自動付番</summary>
        [XmlIgnore]
        internal DenpyoFubanType DenpyoFubanEnum { get; set; }
        /// <summary>
        /// DenpyoFubanType setting; the constructor starts it at 1, not 0. The
        /// MitsumoriSaisyuDenpyoNo through AzukarihinSaisyuDenpyoNo fields after it are plain Int32
        /// values starting at 0, with no link to this setting inside the entity.
        /// </summary>
        public Int16 DenpyoFuban
        {
            get
            {
                return (Int16)this.DenpyoFubanEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoFubanType), (Int32)value))
                {
                    this.DenpyoFubanEnum = (DenpyoFubanType)value;
                }
                else
                {
                    // Label 伝票Noの自動付番; numbers outside DenpyoFubanType are refused here.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "伝票Noの自動付番"));
                }
            }
        }

        /// <summary>見積最終伝票No</summary>
        public Int32 MitsumoriSaisyuDenpyoNo { get; set; }
        /// <summary>受注最終伝票No</summary>
        public Int32 JuchuSaisyuDenpyoNo { get; set; }
        /// <summary>売上最終伝票No</summary>
        public Int32 UriageSaisyuDenpyoNo { get; set; }
        /// <summary>売上掛伝仮伝票最終伝票No</summary>
        public Int32 UriageKaridenSaisyuDenpyoNo { get; set; }
        /// <summary>売上契約最終伝票No</summary>
        public Int32 UriageKeiyakuSaisyuDenpyoNo { get; set; }
        /// <summary>入金最終伝表No</summary>
        public Int32 NyukinSaisyuDenpyoNo { get; set; }
        /// <summary>注文書最終伝票No</summary>
        public Int32 ChumonSaisyuDenpyoNo { get; set; }
        /// <summary>注文請書最終伝票No</summary>
        public Int32 ChumonsyoSaisyuDenpyoNo { get; set; }
        /// <summary>手配最終伝票No</summary>
        public Int32 TehaiSaisyuDenpyoNo { get; set; }
        /// <summary>仕入最終伝票No</summary>
        public Int32 ShireSaisyuDenpyoNo { get; set; }
        /// <summary>仕入契約最終伝票No</summary>
        public Int32 ShireKeiyakuSaisyuDenpyoNo { get; set; }
        /// <summary>支払最終伝票No</summary>
        public Int32 ShiharaiSaisyuDenpyoNo { get; set; }
        /// <summary>出荷最終伝票No</summary>
        public Int32 SyukaSaisyuDenpyoNo { get; set; }
        /// <summary>出掛伝仮伝票最終伝票No</summary>
        public Int32 KariSyukaSaisyuDenpyoNo { get; set; }
        /// <summary>振替最終伝票No</summary>
        public Int32 FurikaeSaisyuDenpyoNo { get; set; }
        /// <summary>預り品最終伝票No</summary>
        public Int32 AzukarihinSaisyuDenpyoNo { get; set; }

        /// <summary>売上伝票番号の重複</summary>
        [XmlIgnore]
        internal DenpyoNoDuplicationType UriageDenpyoNoDuplicationEnum { get; set; }
        /// <summary>
        /// First of four DenpyoNoDuplicationType settings for 売上, 入金, 仕入 and 支払 slip numbers, each
        /// starting at 0 and checked against the same enum.
        /// </summary>
        public Int16 UriageDenpyoNoDuplication
        {
            get
            {
                return (Int16)this.UriageDenpyoNoDuplicationEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoNoDuplicationType), (Int32)value))
                {
                    this.UriageDenpyoNoDuplicationEnum = (DenpyoNoDuplicationType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "売上伝票番号の重複"));
                }
            }
        }

        /// <summary>入金伝票番号の重複</summary>
        [XmlIgnore]
        internal DenpyoNoDuplicationType NyukinDenpyoNoDuplicationEnum { get; set; }
        /// <summary>
        /// 入金 slip-number duplication setting, default 0.
        /// </summary>
        public Int16 NyukinDenpyoNoDuplication
        {
            get
            {
                return (Int16)this.NyukinDenpyoNoDuplicationEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoNoDuplicationType), (Int32)value))
                {
                    this.NyukinDenpyoNoDuplicationEnum = (DenpyoNoDuplicationType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "入金伝票番号の重複"));
                }
            }
        }

        /// <summary>仕入伝票番号の重複</summary>
        [XmlIgnore]
        internal DenpyoNoDuplicationType ShireDenpyoNoDuplicationEnum { get; set; }
        /// <summary>
        /// 仕入 slip-number duplication setting, default 0.
        /// </summary>
        public Int16 ShireDenpyoNoDuplication
        {
            get
            {
                return (Int16)this.ShireDenpyoNoDuplicationEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoNoDuplicationType), (Int32)value))
                {
                    this.ShireDenpyoNoDuplicationEnum = (DenpyoNoDuplicationType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入伝票番号の重複"));
                }
            }
        }

        /// <summary>支払伝票番号の重複</summary>
        [XmlIgnore]
        internal DenpyoNoDuplicationType ShiharaiDenpyoNoDuplicationEnum { get; set; }
        /// <summary>
        /// 支払 slip-number duplication setting, default 0.
        /// </summary>
        public Int16 ShiharaiDenpyoNoDuplication
        {
            get
            {
                return (Int16)this.ShiharaiDenpyoNoDuplicationEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoNoDuplicationType), (Int32)value))
                {
                    this.ShiharaiDenpyoNoDuplicationEnum = (DenpyoNoDuplicationType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "支払伝票番号の重複"));
                }
            }
        }

        /// <summary>売上伝票番号の付番方法</summary>
        [XmlIgnore]
        internal DenpyoNoFubanHohoType UriageDenpyoNoFubanHohoEnum { get; set; }
        /// <summary>
        /// First of four DenpyoNoFubanHohoType settings, one per slip kind as with the duplication
        /// group; all start at 0.
        /// </summary>
        public Int16 UriageDenpyoNoFubanHoho
        {
            get
            {
                return (Int16)this.UriageDenpyoNoFubanHohoEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoNoFubanHohoType), (Int32)value))
                {
                    this.UriageDenpyoNoFubanHohoEnum = (DenpyoNoFubanHohoType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "売上伝票番号の付番方法"));
                }
            }
        }

        /// <summary>入金伝票番号の付番方法</summary>
        [XmlIgnore]
        internal DenpyoNoFubanHohoType NyukinDenpyoNoFubanHohoEnum { get; set; }
        /// <summary>
        /// 入金 numbering-method setting, default 0.
        /// </summary>
        public Int16 NyukinDenpyoNoFubanHoho
        {
            get
            {
                return (Int16)this.NyukinDenpyoNoFubanHohoEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoNoFubanHohoType), (Int32)value))
                {
                    this.NyukinDenpyoNoFubanHohoEnum = (DenpyoNoFubanHohoType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "入金伝票番号の付番方法"));
                }
            }
        }

        /// <summary>仕入伝票番号の付番方法</summary>
        [XmlIgnore]
        internal DenpyoNoFubanHohoType ShireDenpyoNoFubanHohoEnum { get; set; }
        /// <summary>
        /// 仕入 numbering-method setting, default 0.
        /// </summary>
        public Int16 ShireDenpyoNoFubanHoho
        {
            get
            {
                return (Int16)this.ShireDenpyoNoFubanHohoEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoNoFubanHohoType), (Int32)value))
                {
                    this.ShireDenpyoNoFubanHohoEnum = (DenpyoNoFubanHohoType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入伝票番号の付番方法"));
                }
            }
        }

        /// <summary>支払伝票番号の付番方法</summary>
        [XmlIgnore]
        internal DenpyoNoFubanHohoType ShiharaiDenpyoNoFubanHohoEnum { get; set; }
        /// <summary>
        /// 支払 numbering-method setting, default 0.
        /// </summary>
        public Int16 ShiharaiDenpyoNoFubanHoho
        {
            get
            {
                return (Int16)this.ShiharaiDenpyoNoFubanHohoEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoNoFubanHohoType), (Int32)value))
                {
                    this.ShiharaiDenpyoNoFubanHohoEnum = (DenpyoNoFubanHohoType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "支払伝票番号の付番方法"));
                }
            }
        }

        /// <summary>売上伝票番号の付番基準</summary>
        [XmlIgnore]
        internal DenpyoNoFubanKijunType UriageDenpyoNoFubanKijunEnum { get; set; }
        /// <summary>
        /// First of four DenpyoNoFubanKijunType settings, again one per slip kind, each starting at
        /// 0.
        /// </summary>
        public Int16 UriageDenpyoNoFubanKijun
        {
            get
            {
                return (Int16)this.UriageDenpyoNoFubanKijunEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoNoFubanKijunType), (Int32)value))
                {
                    this.UriageDenpyoNoFubanKijunEnum = (DenpyoNoFubanKijunType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "売上伝票番号の付番基準"));
                }
            }
        }

        /// <summary>入金伝票番号の付番基準</summary>
        [XmlIgnore]
        internal DenpyoNoFubanKijunType NyukinDenpyoNoFubanKijunEnum { get; set; }
        /// <summary>
        /// The public name is spelled NyukinDenpyonoFubanKijun with a lowercase "no", while its
        /// backing property is NyukinDenpyoNoFubanKijunEnum. XmlSerializer takes the element name
        /// from the public property, so the XML uses this spelling, and renaming it changes the
        /// serialized form.
        /// </summary>
        public Int16 NyukinDenpyonoFubanKijun
        {
            get
            {
                return (Int16)this.NyukinDenpyoNoFubanKijunEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoNoFubanKijunType), (Int32)value))
                {
                    this.NyukinDenpyoNoFubanKijunEnum = (DenpyoNoFubanKijunType)value;
                }
                else
                {
                    // Label 入金伝票番号の付番基準 in the error, independent of the property's spelling.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "入金伝票番号の付番基準"));
                }
            }
        }

        /// <summary>仕入伝票番号の付番基準</summary>
        [XmlIgnore]
        internal DenpyoNoFubanKijunType ShireDenpyoNoFubanKijunEnum { get; set; }
        /// <summary>
        /// 仕入 numbering-basis setting, default 0.
        /// </summary>
        public Int16 ShireDenpyoNoFubanKijun
        {
            get
            {
                return (Int16)this.ShireDenpyoNoFubanKijunEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoNoFubanKijunType), (Int32)value))
                {
                    this.ShireDenpyoNoFubanKijunEnum = (DenpyoNoFubanKijunType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入伝票番号の付番基準"));
                }
            }
        }

        /// <summary>支払伝票番号の付番基準</summary>
        [XmlIgnore]
        internal DenpyoNoFubanKijunType ShiharaiDenpyoNoFubanKijunEnum { get; set; }
        /// <summary>
        /// 支払 numbering-basis setting, default 0.
        /// </summary>
        public Int16 ShiharaiDenpyoNoFubanKijun
        {
            get
            {
                return (Int16)this.ShiharaiDenpyoNoFubanKijunEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(DenpyoNoFubanKijunType), (Int32)value))
                {
                    this.ShiharaiDenpyoNoFubanKijunEnum = (DenpyoNoFubanKijunType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "支払伝票番号の付番基準"));
                }
            }
        }

        /// <summary>基本情報更新履歴</summary>
        [XmlIgnore]
        internal OnOffType KihonJohoKosinRirekiEnum { get; set; }
        /// <summary>
        /// First of the OnOffType update-history flags, one per master table or slip type, each set
        /// to (OnOffType)0 by the constructor. The assignments are spread across several places in
        /// the constructor rather than kept together.
        /// </summary>
        public Int16 KihonJohoKosinRireki
        {
            get
            {
                return (Int16)this.KihonJohoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.KihonJohoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    // Label 基本情報更新履歴; any number that is not an OnOffType member throws here.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "基本情報更新履歴"));
                }
            }
        }

        /// <summary>商品マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType SyohinMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for the product master, default 0.
        /// </summary>
        public Int16 SyohinMasterKosinRireki
        {
            get
            {
                return (Int16)this.SyohinMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.SyohinMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "商品マスター更新履歴"));
                }
            }
        }

        /// <summary>直送先マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType ChokusosakiMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for the direct-delivery master, default 0.
        /// </summary>
        public Int16 ChokusosakiMasterKosinRireki
        {
            get
            {
                return (Int16)this.ChokusosakiMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.ChokusosakiMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "直送先マスター更新履歴"));
                }
            }
        }

        /// <summary>得意先マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType TokuisakiMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for the customer master, default 0.
        /// </summary>
        public Int16 TokuisakiMasterKosinRireki
        {
            get
            {
                return (Int16)this.TokuisakiMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.TokuisakiMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "得意先マスター更新履歴"));
                }
            }
        }

        /// <summary>得意先別単価マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType TokuisakiBetsuTankaMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for per-customer prices, default 0.
        /// </summary>
        public Int16 TokuisakiBetsuTankaMasterKosinRireki
        {
            get
            {
                return (Int16)this.TokuisakiBetsuTankaMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.TokuisakiBetsuTankaMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "得意先別単価マスター更新履歴"));
                }
            }
        }

        /// <summary>期間単価マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType KikanTankaMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for period prices, default 0.
        /// </summary>
        public Int16 KikanTankaMasterKosinRireki
        {
            get
            {
                return (Int16)this.KikanTankaMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.KikanTankaMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "期間単価マスター更新履歴"));
                }
            }
        }

        /// <summary>得意先別期間単価マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType TokuisakiBetsuKikanTankaMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for per-customer period prices; its default is assigned late in the
        /// constructor, beside GenkaHasuEnum.
        /// </summary>
        public Int16 TokuisakiBetsuKikanTankaMasterKosinRireki
        {
            get
            {
                return (Int16)this.TokuisakiBetsuKikanTankaMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.TokuisakiBetsuKikanTankaMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "得意先別期間単価マスター更新履歴"));
                }
            }
        }

        /// <summary>数量別単価マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType SuryoBetsuTankaMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for quantity-based prices, default 0, assigned near the end of the
        /// constructor.
        /// </summary>
        public Int16 SuryoBetsuTankaMasterKosinRireki
        {
            get
            {
                return (Int16)this.SuryoBetsuTankaMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.SuryoBetsuTankaMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "数量別単価マスター更新履歴"));
                }
            }
        }

        /// <summary>得意先別数量別単価マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType TokuisakiBetsuSuryoBetsuTankaMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for per-customer quantity-based prices, default 0.
        /// </summary>
        public Int16 TokuisakiBetsuSuryoBetsuTankaMasterKosinRireki
        {
            get
            {
                return (Int16)this.TokuisakiBetsuSuryoBetsuTankaMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.TokuisakiBetsuSuryoBetsuTankaMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "得意先別数量別単価マスター更新履歴"));
                }
            }
        }

        /// <summary>数量別期間単価マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType SuryoBetsuKikanTankaMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for quantity-based period prices, default 0.
        /// </summary>
        public Int16 SuryoBetsuKikanTankaMasterKosinRireki
        {
            get
            {
                return (Int16)this.SuryoBetsuKikanTankaMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.SuryoBetsuKikanTankaMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "数量別期間単価マスター更新履歴"));
                }
            }
        }

        /// <summary>得意先別数量別期間単価マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType TokuisakiBetsuSuryoBetsuKikanTankaMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for per-customer quantity-based period prices, default 0.
        /// </summary>
        public Int16 TokuisakiBetsuSuryoBetsuKikanTankaMasterKosinRireki
        {
            get
            {
                return (Int16)this.TokuisakiBetsuSuryoBetsuKikanTankaMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.TokuisakiBetsuSuryoBetsuKikanTankaMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "得意先別数量別期間単価マスター更新履歴"));
                }
            }
        }

        /// <summary>単位別単価マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType TaniBetsuTankaMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// First of the four TaniBetsu price-history flags, all set to 0 next to each other near
        /// the end of the constructor.
        /// </summary>
        public Int16 TaniBetsuTankaMasterKosinRireki
        {
            get
            {
                return (Int16)this.TaniBetsuTankaMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.TaniBetsuTankaMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単位別単価マスター更新履歴"));
                }
            }
        }

        /// <summary>単位別期間単価マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType TaniBetsuKikanTankaMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// TaniBetsu period-price history flag, default 0.
        /// </summary>
        public Int16 TaniBetsuKikanTankaMasterKosinRireki
        {
            get
            {
                return (Int16)this.TaniBetsuKikanTankaMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.TaniBetsuKikanTankaMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単位別期間単価マスター更新履歴"));
                }
            }
        }

        /// <summary>単位別数量別単価マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType TaniBetsuSuryoBetsuTankaMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// TaniBetsu quantity-price history flag, default 0.
        /// </summary>
        public Int16 TaniBetsuSuryoBetsuTankaMasterKosinRireki
        {
            get
            {
                return (Int16)this.TaniBetsuSuryoBetsuTankaMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.TaniBetsuSuryoBetsuTankaMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単位別数量別単価マスター更新履歴"));
                }
            }
        }

        /// <summary>単位別数量別期間単価マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType TaniBetsuSuryoBetsuKikanTankaMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// TaniBetsu quantity period-price history flag, default 0.
        /// </summary>
        public Int16 TaniBetsuSuryoBetsuKikanTankaMasterKosinRireki
        {
            get
            {
                return (Int16)this.TaniBetsuSuryoBetsuKikanTankaMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.TaniBetsuSuryoBetsuKikanTankaMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単位別数量別期間単価マスター更新履歴"));
                }
            }
        }

        /// <summary>仕入先マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType ShiresakiMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for the supplier master, default 0.
        /// </summary>
        public Int16 ShiresakiMasterKosinRireki
        {
            get
            {
                return (Int16)this.ShiresakiMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.ShiresakiMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入先マスター更新履歴"));
                }
            }
        }

        /// <summary>出荷先マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType SyukasakiMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for the shipping-destination master, default 0.
        /// </summary>
        public Int16 SyukasakiMasterKosinRireki
        {
            get
            {
                return (Int16)this.SyukasakiMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.SyukasakiMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "出荷先マスター更新履歴"));
                }
            }
        }

        /// <summary>在庫マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType ZaikoMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for the stock master, default 0.
        /// </summary>
        public Int16 ZaikoMasterKosinRireki
        {
            get
            {
                return (Int16)this.ZaikoMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.ZaikoMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "在庫マスター更新履歴"));
                }
            }
        }

        /// <summary>仕入先別単価マスター更新履歴</summary>
        [XmlIgnore]
        internal OnOffType ShiresakiBetsuTankaMasterKosinRirekiEnum { get; set; }
        /// <summary>
        /// History flag for per-supplier prices, default 0.
        /// </summary>
        public Int16 ShiresakiBetsuTankaMasterKosinRireki
        {
            get
            {
                return (Int16)this.ShiresakiBetsuTankaMasterKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.ShiresakiBetsuTankaMasterKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入先別単価マスター更新履歴"));
                }
            }
        }

        /// <summary>見積伝票更新履歴</summary>
        [XmlIgnore]
        internal OnOffType MitsumoriDenpyoKosinRirekiEnum { get; set; }
        /// <summary>
        /// First of the slip-level update-history flags (見積 through 預り品), all OnOffType and all
        /// starting at 0.
        /// </summary>
        public Int16 MitsumoriDenpyoKosinRireki
        {
            get
            {
                return (Int16)this.MitsumoriDenpyoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.MitsumoriDenpyoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "見積伝票更新履歴"));
                }
            }
        }

        /// <summary>受注伝票更新履歴</summary>
        [XmlIgnore]
        internal OnOffType JuchuDenpyoKosinRirekiEnum { get; set; }
        /// <summary>
        /// 受注 slip history flag, default 0.
        /// </summary>
        public Int16 JuchuDenpyoKosinRireki
        {
            get
            {
                return (Int16)this.JuchuDenpyoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.JuchuDenpyoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "受注伝票更新履歴"));
                }
            }
        }

        /// <summary>売上伝票更新履歴</summary>
        [XmlIgnore]
        internal OnOffType UriageDenpyoKosinRirekiEnum { get; set; }
        /// <summary>
        /// 売上 slip history flag, default 0.
        /// </summary>
        public Int16 UriageDenpyoKosinRireki
        {
            get
            {
                return (Int16)this.UriageDenpyoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.UriageDenpyoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "売上伝票更新履歴"));
                }
            }
        }

        /// <summary>入金伝票更新履歴</summary>
        [XmlIgnore]
        internal OnOffType NyukinDenpyoKosinRirekiEnum { get; set; }
        /// <summary>
        /// 入金 slip history flag, default 0.
        /// </summary>
        public Int16 NyukinDenpyoKosinRireki
        {
            get
            {
                return (Int16)this.NyukinDenpyoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.NyukinDenpyoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "入金伝票更新履歴"));
                }
            }
        }

        /// <summary>個別発注伝票更新履歴</summary>
        [XmlIgnore]
        internal OnOffType KobetsuHachuDenpyoKosinRirekiEnum { get; set; }
        /// <summary>
        /// 個別発注 slip history flag, default 0.
        /// </summary>
        public Int16 KobetsuHachuDenpyoKosinRireki
        {
            get
            {
                return (Int16)this.KobetsuHachuDenpyoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.KobetsuHachuDenpyoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "個別発注伝票更新履歴"));
                }
            }
        }

        /// <summary>一括発注伝票更新履歴</summary>
        [XmlIgnore]
        internal OnOffType IkatsuHachuDenpyoKosinRirekiEnum { get; set; }
        /// <summary>
        /// 一括発注 slip history flag, default 0.
        /// </summary>
        public Int16 IkatsuHachuDenpyoKosinRireki
        {
            get
            {
                return (Int16)this.IkatsuHachuDenpyoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.IkatsuHachuDenpyoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "一括発注伝票更新履歴"));
                }
            }
        }

        /// <summary>仕入伝票更新履歴</summary>
        [XmlIgnore]
        internal OnOffType ShireDenpyoKosinRirekiEnum { get; set; }
        /// <summary>
        /// 仕入 slip history flag, default 0.
        /// </summary>
        public Int16 ShireDenpyoKosinRireki
        {
            get
            {
                return (Int16)this.ShireDenpyoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.ShireDenpyoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入伝票更新履歴"));
                }
            }
        }

        /// <summary>完成伝票更新履歴</summary>
        [XmlIgnore]
        internal OnOffType KanseiDenpyoKosinRirekiEnum { get; set; }
        /// <summary>
        /// 完成 slip history flag, default 0.
        /// </summary>
        public Int16 KanseiDenpyoKosinRireki
        {
            get
            {
                return (Int16)this.KanseiDenpyoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.KanseiDenpyoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "完成伝票更新履歴"));
                }
            }
        }

        /// <summary>支払伝票更新履歴</summary>
        [XmlIgnore]
        internal OnOffType ShiharaiDenpyoKosinRirekiEnum { get; set; }
        /// <summary>
        /// 支払 slip history flag, default 0.
        /// </summary>
        public Int16 ShiharaiDenpyoKosinRireki
        {
            get
            {
                return (Int16)this.ShiharaiDenpyoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.ShiharaiDenpyoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "支払伝票更新履歴"));
                }
            }
        }

        /// <summary>出荷伝票更新履歴</summary>
        [XmlIgnore]
        internal OnOffType SyukaDenpyoKosinRirekiEnum { get; set; }
        /// <summary>
        /// 出荷 slip history flag, default 0.
        /// </summary>
        public Int16 SyukaDenpyoKosinRireki
        {
            get
            {
                return (Int16)this.SyukaDenpyoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.SyukaDenpyoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "出荷伝票更新履歴"));
                }
            }
        }

        /// <summary>仮出荷伝票更新履歴</summary>
        [XmlIgnore]
        internal OnOffType KariSyukaDenpyoKosinRirekiEnum { get; set; }
        /// <summary>
        /// 仮出荷 slip history flag, default 0.
        /// </summary>
        public Int16 KariSyukaDenpyoKosinRireki
        {
            get
            {
                return (Int16)this.KariSyukaDenpyoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.KariSyukaDenpyoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仮出荷伝票更新履歴"));
                }
            }
        }

        /// <summary>振替伝票更新履歴</summary>
        [XmlIgnore]
        internal OnOffType FurikaeDenpyoKosinRirekiEnum { get; set; }
        /// <summary>
        /// 振替 slip history flag, default 0.
        /// </summary>
        public Int16 FurikaeDenpyoKosinRireki
        {
            get
            {
                return (Int16)this.FurikaeDenpyoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.FurikaeDenpyoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "振替伝票更新履歴"));
                }
            }
        }

        /// <summary>預り品伝票更新履歴</summary>
        [XmlIgnore]
        internal OnOffType AzukarihinDenpyoKosinRirekiEnum { get; set; }
        /// <summary>
        /// 預り品 slip history flag, the last of the update-history group; label 預り品伝票更新履歴.
        /// </summary>
        public Int16 AzukarihinDenpyoKosinRireki
        {
            get
            {
                return (Int16)this.AzukarihinDenpyoKosinRirekiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.AzukarihinDenpyoKosinRirekiEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "預り品伝票更新履歴"));
                }
            }
        }

        /// <summary>タックス率</summary>
        public List<BETAX> TaxRate { get; set; }

        /// <summary>請求書（支払明細書）の端数調整方法</summary>
        [XmlIgnore]
        internal SeikyuHasuChoseiHohoType SeikyuHasuChoseiHohoEnum { get; set; }
        /// <summary>
        /// SeikyuHasuChoseiHohoType setting, default 0. TaxRate just above holds BETAX entries in a
        /// list the constructor creates empty, so callers can add to it without a null check.
        /// </summary>
        public Int16 SeikyuHasuChoseiHoho
        {
            get
            {
                return (Int16)this.SeikyuHasuChoseiHohoEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(SeikyuHasuChoseiHohoType), (Int32)value))
                {
                    this.SeikyuHasuChoseiHohoEnum = (SeikyuHasuChoseiHohoType)value;
                }
                else
                {
                    // Label 請求書（支払明細書）の端数調整方法; the stored value stays unchanged when this throws.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "請求書（支払明細書）の端数調整方法"));
                }
            }
        }

        /// <summary>代表口座</summary>
        public String DaihyoKozaNo { get; set; }

        /// <summary>消費税端数位</summary>
        [XmlIgnore]
        internal ZeiKurai ZeiHasuKuraiEnum { get; set; }
        /// <summary>
        /// ZeiKurai-backed setting, default 0, with the same IsDefined gate as the other enum
        /// wrappers.
        /// </summary>
        public Int16 ZeiHasuKurai
        {
            get
            {
                return (Int16)this.ZeiHasuKuraiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(ZeiKurai), (Int32)value))
                {
                    this.ZeiHasuKuraiEnum = (ZeiKurai)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "消費税端数位"));
                }
            }
        }

        /// <summary> 残高管理締日 </summary>
        [XmlIgnore]
        internal IntDate ZandakaShimekiribiIntDate { get; set; }
        /// <summary>残高管理締日</summary>
        public Int32 ZandakaShimekiribi
        {
            get
            {
                // Returns the Int32 form of ZandakaShimekiribiIntDate, which is IntDate.Empty
                // until a date passes validation.
                return (Int32)this.ZandakaShimekiribiIntDate;
            }
            set
            {
                // Same silent fallback to IntDate.Empty as the other dates; no exception reaches
                // the caller for a bad value.
                this.ZandakaShimekiribiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary> 在庫期間開始日 </summary>
        [XmlIgnore]
        internal IntDate ZaikoKikanFromIntDate { get; set; }
        /// <summary>
        /// Start of the 在庫期間 pair. Like the entry period, each end is validated alone and nothing
        /// checks that From comes before To.
        /// </summary>
        public Int32 ZaikoKikanFrom
        {
            get
            {
                return (Int32)this.ZaikoKikanFromIntDate;
            }
            set
            {
                // A failed ValidateIntDate check stores IntDate.Empty here too.
                this.ZaikoKikanFromIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary> 在庫期間終了日 </summary>
        [XmlIgnore]
        internal IntDate ZaikoKikanToIntDate { get; set; }
        /// <summary>
        /// End of the 在庫期間 pair, IntDate.Empty by default.
        /// </summary>
        public Int32 ZaikoKikanTo
        {
            get
            {
                return (Int32)this.ZaikoKikanToIntDate;
            }
            set
            {
                this.ZaikoKikanToIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary> 料率表作成日 </summary>
        [XmlIgnore]
        internal IntDate RyoikiSakuseibiIntDate { get; set; }
        /// <summary>
        /// IntDate-backed date for RyoikiSakuseibi, same validation and fallback as the others.
        /// </summary>
        public Int32 RyoikiSakuseibi
        {
            get
            {
                return (Int32)this.RyoikiSakuseibiIntDate;
            }
            set
            {
                this.RyoikiSakuseibiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary> 在庫締切処理日 </summary>
        [XmlIgnore]
        internal IntDate ZaikoShimekiriSyoribiIntDate { get; set; }
        /// <summary>
        /// IntDate-backed 在庫締切処理日, Empty by default.
        /// </summary>
        public Int32 ZaikoShimekiriSyoribi
        {
            get
            {
                return (Int32)this.ZaikoShimekiriSyoribiIntDate;
            }
            set
            {
                this.ZaikoShimekiriSyoribiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary> 在庫期間締切処理期間 </summary>
        [XmlIgnore]
        internal IntDate ZaikoKikanSyoribiIntDate { get; set; }
        /// <summary>在庫期間締切処理期間</summary>
        public Int32 ZaikoKikanSyoribi
        {
            get
            {
                return (Int32)this.ZaikoKikanSyoribiIntDate;
            }
            set
            {
                // Validation as for the other dates; the number this returns after a rejected
                // write is the Int32 form of IntDate.Empty.
                this.ZaikoKikanSyoribiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary> 在庫期間締切処理時間 </summary>
        [XmlIgnore]
        internal IntTime ZaikoKikanSyoriJikanIntTime { get; set; }
        /// <summary>
        /// Time rather than date, held as IntTime. It is the only Int32 wrapper here whose setter
        /// runs no validation, so whatever the explicit IntTime conversion produces from the number
        /// is stored as is.
        /// </summary>
        public Int32 ZaikoKikanSyoriJikan
        {
            get
            {
                return (Int32)this.ZaikoKikanSyoriJikanIntTime;
            }
            set
            {
                // No ValidateTool call and no fallback: the converted IntTime is stored directly,
                // unlike the IntDate setters above.
                this.ZaikoKikanSyoriJikanIntTime = (IntTime)value;
            }
        }

        /// <summary> データ削除日 </summary>
        [XmlIgnore]
        internal IntDate DataSakujobiIntDate { get; set; }
        /// <summary>
        /// IntDate-backed データ削除日, validated like the other dates and Empty by default.
        /// </summary>
        public Int32 DataSakujobi
        {
            get
            {
                return (Int32)this.DataSakujobiIntDate;
            }
            set
            {
                this.DataSakujobiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>加入者名</summary>
        public String KanyusyaMei { get; set; }
        /// <summary>問い合わせ先TEL番号</summary>
        public String ToiawasesakiTelNo { get; set; }

        /// <summary>コンビニ印字要不要</summary>
        [XmlIgnore]
        internal RevOnOffType ConveniInjiEnum { get; set; }
        /// <summary>
        /// RevOnOffType flag for コンビニ印字要不要, 0 by default. The string fields before and after it
        /// (KanyusyaMei, MakerCode and the like) start as String.Empty and take any value.
        /// </summary>
        public Int16 ConveniInji
        {
            get
            {
                return (Int16)this.ConveniInjiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.ConveniInjiEnum = (RevOnOffType)value;
                }
                else
                {
                    // Label コンビニ印字要不要; refused numbers leave ConveniInjiEnum unchanged.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "コンビニ印字要不要"));
                }
            }
        }

        /// <summary>メーカーコード</summary>
        public String MakerCode { get; set; }
        /// <summary>管理コード</summary>
        public String KanriCode { get; set; }
        /// <summary>企業コード</summary>
        public String KigyoCode { get; set; }

        /// <summary>企業情報１</summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEKihonJoho.KigyoJoho1Type KigyoJoho1Enum { get; set; }
        /// <summary>
        /// The enum type lives in TORMETO.Pelrinix.BusinessEntity.BEKihonJoho, which has the same class
        /// name as this one. It is written with its full name so it resolves to that type and not
        /// to this class.
        /// </summary>
        public Int16 KigyoJoho1
        {
            get
            {
                // Returns the number of the KigyoJoho1Type member held, 0 on a fresh record.
                return (Int16)this.KigyoJoho1Enum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEKihonJoho.KigyoJoho1Type), (Int32)value))
                {
                    // The full type name is needed in the cast as well as in the IsDefined call,
                    // for the same reason given on the property.
                    this.KigyoJoho1Enum = (TORMETO.Pelrinix.BusinessEntity.BEKihonJoho.KigyoJoho1Type)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "企業情報１"));
                }
            }
        }

        /// <summary>企業情報１任意設定</summary>
        public String KigyoJoho1NiniSetei { get; set; }

        /// <summary>企業情報２</summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEKihonJoho.KigyoJoho2Type KigyoJoho2Enum { get; set; }
        /// <summary>
        /// Second 企業情報 setting, backed by KigyoJoho2Type and written with its full name like
        /// KigyoJoho1. KigyoJoho1NiniSetei and KigyoJoho2NiniSetei beside them are plain strings
        /// starting empty.
        /// </summary>
        public Int16 KigyoJoho2
        {
            get
            {
                return (Int16)this.KigyoJoho2Enum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEKihonJoho.KigyoJoho2Type), (Int32)value))
                {
                    this.KigyoJoho2Enum = (TORMETO.Pelrinix.BusinessEntity.BEKihonJoho.KigyoJoho2Type)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "企業情報２"));
                }
            }
        }

        /// <summary>企業情報２任意設定</summary>
        public String KigyoJoho2NiniSetei { get; set; }

        /// <summary>支払期限</summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEKihonJoho.ShiharaiKigenType ShiharaiKigenEnum { get; set; }
        /// <summary>
        /// Backed by ShiharaiKigenType, 0 by default. ShiharaiKijitsu and HonInsatsuPassword after
        /// it are an unchecked Int16 and a string.
        /// </summary>
        public Int16 ShiharaiKigen
        {
            get
            {
                return (Int16)this.ShiharaiKigenEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEKihonJoho.ShiharaiKigenType), (Int32)value))
                {
                    this.ShiharaiKigenEnum = (TORMETO.Pelrinix.BusinessEntity.BEKihonJoho.ShiharaiKigenType)value;
                }
                else
                {
                    // Label 支払期限; the enum value is unchanged after the throw.
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "支払期限"));
                }
            }
        }

        /// <summary>支払期日</summary>
        public Int16 ShiharaiKijitsu { get; set; }
        /// <summary>本院印刷暗所付与</summary>
        public String HonInsatsuPassword { get; set; }

        /// <summary>郵便印字要不要</summary>
        [XmlIgnore]
        internal RevOnOffType YubinInjiEnum { get; set; }
        /// <summary>
        /// RevOnOffType flag for 郵便印字要不要, 0 by default. The 郵便 account and 承認番号 strings after it
        /// start empty, and the two PasswordFlg fields are Int16 with no enum check, starting at 0.
        /// </summary>
        public Int16 YubinInji
        {
            get
            {
                return (Int16)this.YubinInjiEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.YubinInjiEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "郵便印字要不要"));
                }
            }
        }

        /// <summary>貯金事務センター住所</summary>
        public String ChokinJimuSenterJusho { get; set; }
        /// <summary>郵政口座番号1</summary>
        public String YubinKozaBango1 { get; set; }
        /// <summary>郵政口座番号2</summary>
        public String YubinKozaBango2 { get; set; }
        /// <summary>郵政口座番号3</summary>
        public String YubinKozaBango3 { get; set; }
        /// <summary>承認番号1</summary>
        public String ShiseiSyoninBango1 { get; set; }
        /// <summary>承認番号2</summary>
        public String ShiseiSyoninBango2 { get; set; }
        /// <summary>コンビニ印字暗所付与</summary>
        public Int16 ConveniPasswordFlg { get; set; }
        /// <summary>郵政印字暗所付与</summary>
        public Int16 YubinPasswordFlg { get; set; }

        /// <summary>連動入力時の適用税率：受注伝票</summary>
        [XmlIgnore]
        internal RendoZeiritsuType RendoZeiritsuJuchuEnum { get; set; }
        /// <summary>
        /// First of three RendoZeiritsuType settings for 受注, 売上 and 仕入, all started at 1 by the
        /// constructor.
        /// </summary>
        public Int16 RendoZeiritsuJuchu
        {
            get
            {
                return (Int16)this.RendoZeiritsuJuchuEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RendoZeiritsuType), (Int32)value))
                {
                    this.RendoZeiritsuJuchuEnum = (RendoZeiritsuType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の適用税率：受注伝票"));
                }
            }
        }

        /// <summary>連動入力時の適用税率：売上伝票</summary>
        [XmlIgnore]
        internal RendoZeiritsuType RendoZeiritsuUriageEnum { get; set; }
        /// <summary>
        /// 売上 side of the linked-entry tax-rate setting, default 1.
        /// </summary>
        public Int16 RendoZeiritsuUriage
        {
            get
            {
                return (Int16)this.RendoZeiritsuUriageEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RendoZeiritsuType), (Int32)value))
                {
                    this.RendoZeiritsuUriageEnum = (RendoZeiritsuType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の適用税率：売上伝票"));
                }
            }
        }

        /// <summary>連動入力時の適用税率：仕入伝票</summary>
        [XmlIgnore]
        internal RendoZeiritsuType RendoZeiritsuShireEnum { get; set; }
        /// <summary>
        /// 仕入 side of the linked-entry tax-rate setting, default 1.
        /// </summary>
        public Int16 RendoZeiritsuShire
        {
            get
            {
                return (Int16)this.RendoZeiritsuShireEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RendoZeiritsuType), (Int32)value))
                {
                    this.RendoZeiritsuShireEnum = (RendoZeiritsuType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の適用税率：仕入伝票"));
                }
            }
        }

        /// <summary>連動入力時の項目転送（伝票No2）：受注伝票</summary>
        [XmlIgnore]
        internal RevOnOffType RendoNo2JuchuEnum { get; set; }
        /// <summary>
        /// First of the RevOnOffType linked-entry transfer flags. The No2 and Fusen groups start at
        /// 0; the Tekiyo and Project groups start at 1.
        /// </summary>
        public Int16 RendoNo2Juchu
        {
            get
            {
                return (Int16)this.RendoNo2JuchuEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.RendoNo2JuchuEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の項目転送（伝票No2）：受注伝票"));
                }
            }
        }

        /// <summary>連動入力時の項目転送（伝票No2）：売上伝票</summary>
        [XmlIgnore]
        internal RevOnOffType RendoNo2UriageEnum { get; set; }
        /// <summary>
        /// 売上 side of the No2 transfer flag, default 0.
        /// </summary>
        public Int16 RendoNo2Uriage
        {
            get
            {
                return (Int16)this.RendoNo2UriageEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.RendoNo2UriageEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の項目転送（伝票No2）：売上伝票"));
                }
            }
        }

        /// <summary>連動入力時の項目転送（伝票No2）：仕入伝票</summary>
        [XmlIgnore]
        internal RevOnOffType RendoNo2ShireEnum { get; set; }
        /// <summary>
        /// 仕入 side of the No2 transfer flag, default 0.
        /// </summary>
        public Int16 RendoNo2Shire
        {
            get
            {
                return (Int16)this.RendoNo2ShireEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.RendoNo2ShireEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の項目転送（伝票No2）：仕入伝票"));
                }
            }
        }

        /// <summary>連動入力時の項目転送（摘要）：受注伝票</summary>
        [XmlIgnore]
        internal RevOnOffType RendoTekiyoJuchuEnum { get; set; }
        /// <summary>
        /// Tekiyo transfer flags start at 1 for all three slip types, unlike the No2 flags above.
        /// </summary>
        public Int16 RendoTekiyoJuchu
        {
            get
            {
                return (Int16)this.RendoTekiyoJuchuEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.RendoTekiyoJuchuEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の項目転送（摘要）：受注伝票"));
                }
            }
        }

        /// <summary>連動入力時の項目転送（摘要）：売上伝票</summary>
        [XmlIgnore]
        internal RevOnOffType RendoTekiyoUriageEnum { get; set; }
        /// <summary>
        /// 売上 side of the Tekiyo transfer flag, default 1.
        /// </summary>
        public Int16 RendoTekiyoUriage
        {
            get
            {
                return (Int16)this.RendoTekiyoUriageEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.RendoTekiyoUriageEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の項目転送（摘要）：売上伝票"));
                }
            }
        }

        /// <summary>連動入力時の項目転送（摘要）：仕入伝票</summary>
        [XmlIgnore]
        internal RevOnOffType RendoTekiyoShireEnum { get; set; }
        /// <summary>
        /// 仕入 side of the Tekiyo transfer flag, default 1.
        /// </summary>
        public Int16 RendoTekiyoShire
        {
            get
            {
                return (Int16)this.RendoTekiyoShireEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.RendoTekiyoShireEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の項目転送（摘要）：仕入伝票"));
                }
            }
        }

        /// <summary>連動入力時の項目転送（プロジェクト）：受注伝票</summary>
        [XmlIgnore]
        internal RevOnOffType RendoProjectJuchuEnum { get; set; }
        /// <summary>
        /// Project transfer flags also start at 1 for 受注, 売上 and 仕入.
        /// </summary>
        public Int16 RendoProjectJuchu
        {
            get
            {
                return (Int16)this.RendoProjectJuchuEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.RendoProjectJuchuEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の項目転送（プロジェクト）：受注伝票"));
                }
            }
        }

        /// <summary>連動入力時の項目転送（プロジェクト）：売上伝票</summary>
        [XmlIgnore]
        internal RevOnOffType RendoProjectUriageEnum { get; set; }
        /// <summary>
        /// 売上 side of the Project transfer flag, default 1.
        /// </summary>
        public Int16 RendoProjectUriage
        {
            get
            {
                return (Int16)this.RendoProjectUriageEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.RendoProjectUriageEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の項目転送（プロジェクト）：売上伝票"));
                }
            }
        }

        /// <summary>連動入力時の項目転送（プロジェクト）：仕入伝票</summary>
        [XmlIgnore]
        internal RevOnOffType RendoProjectShireEnum { get; set; }
        /// <summary>
        /// 仕入 side of the Project transfer flag, default 1.
        /// </summary>
        public Int16 RendoProjectShire
        {
            get
            {
                return (Int16)this.RendoProjectShireEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.RendoProjectShireEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の項目転送（プロジェクト）：仕入伝票"));
                }
            }
        }

        /// <summary>連動入力時の項目転送（フセン）：受注伝票</summary>
        [XmlIgnore]
        internal RevOnOffType RendoFusenJuchuEnum { get; set; }
        /// <summary>
        /// Fusen transfer flags start at 0, matching the No2 group rather than Tekiyo or Project.
        /// </summary>
        public Int16 RendoFusenJuchu
        {
            get
            {
                return (Int16)this.RendoFusenJuchuEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.RendoFusenJuchuEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の項目転送（フセン）：受注伝票"));
                }
            }
        }

        /// <summary>連動入力時の項目転送（フセン）：売上伝票</summary>
        [XmlIgnore]
        internal RevOnOffType RendoFusenUriageEnum { get; set; }
        /// <summary>
        /// 売上 side of the Fusen transfer flag, default 0.
        /// </summary>
        public Int16 RendoFusenUriage
        {
            get
            {
                return (Int16)this.RendoFusenUriageEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.RendoFusenUriageEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の項目転送（フセン）：売上伝票"));
                }
            }
        }

        /// <summary>連動入力時の項目転送（フセン）：仕入伝票</summary>
        [XmlIgnore]
        internal RevOnOffType RendoFusenShireEnum { get; set; }
        /// <summary>
        /// 仕入 side of the Fusen transfer flag, default 0.
        /// </summary>
        public Int16 RendoFusenShire
        {
            get
            {
                return (Int16)this.RendoFusenShireEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.RendoFusenShireEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "連動入力時の項目転送（フセン）：仕入伝票"));
                }
            }
        }

        /// <summary>ロット管理編</summary>
        [XmlIgnore]
        internal OnOffType LotKanriOptionEnum { get; set; }
        /// <summary>
        /// OnOffType flag for ロット管理編, default 0. LotNoKeta after it is a plain Int16 starting at 4,
        /// the same as the other digit counts, with no check.
        /// </summary>
        public Int16 LotKanriOption
        {
            get
            {
                return (Int16)this.LotKanriOptionEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
                {
                    this.LotKanriOptionEnum = (OnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "ロット管理編"));
                }
            }
        }

        /// <summary>ロットNO桁数</summary>
        public Int16 LotNoKeta { get; set; }

        /// <summary>先入先出：受注伝票</summary>
        [XmlIgnore]
        internal RevOnOffType LotFirstInFirstOutJucEnum { get; set; }
        /// <summary>
        /// First of four RevOnOffType first-in-first-out flags, each started at 1 by the
        /// constructor.
        /// </summary>
        public Int16 LotFirstInFirstOutJuc
        {
            get
            {
                return (Int16)this.LotFirstInFirstOutJucEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.LotFirstInFirstOutJucEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "先入先出：受注伝票"));
                }
            }
        }

        /// <summary>先入先出：売上伝票</summary>
        [XmlIgnore]
        internal RevOnOffType LotFirstInFirstOutSykEnum { get; set; }
        /// <summary>
        /// The message label here is the literal 先入先出：売上伝票, matching this property's summary rather
        /// than its Syk suffix.
        /// </summary>
        public Int16 LotFirstInFirstOutSyk
        {
            get
            {
                return (Int16)this.LotFirstInFirstOutSykEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.LotFirstInFirstOutSykEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "先入先出：売上伝票"));
                }
            }
        }

        /// <summary>先入先出：出荷伝票</summary>
        [XmlIgnore]
        internal RevOnOffType LotFirstInFirstOutUriEnum { get; set; }
        /// <summary>
        /// The label is 先入先出：出荷伝票, as in the summary above it.
        /// </summary>
        public Int16 LotFirstInFirstOutUri
        {
            get
            {
                return (Int16)this.LotFirstInFirstOutUriEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.LotFirstInFirstOutUriEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "先入先出：出荷伝票"));
                }
            }
        }

        /// <summary>先入先出：完成伝票（払出）</summary>
        [XmlIgnore]
        internal RevOnOffType LotFirstInFirstOutParEnum { get; set; }
        /// <summary>
        /// FIFO flag for the 完成伝票 payout side, default 1.
        /// </summary>
        public Int16 LotFirstInFirstOutPar
        {
            get
            {
                return (Int16)this.LotFirstInFirstOutParEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.LotFirstInFirstOutParEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "先入先出：完成伝票（払出）"));
                }
            }
        }

        /// <summary>単価使用：得意先別数量別期間単価</summary>
        [XmlIgnore]
        internal RevOnOffType TankaShiyoTokuisakiBetsuSuryoBetsuKikanTankaEnum { get; set; }
        /// <summary>
        /// First of eight RevOnOffType TankaShiyo flags, one per price table, all started at 0 by
        /// the constructor.
        /// </summary>
        public Int16 TankaShiyoTokuisakiBetsuSuryoBetsuKikanTanka
        {
            get
            {
                return (Int16)this.TankaShiyoTokuisakiBetsuSuryoBetsuKikanTankaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.TankaShiyoTokuisakiBetsuSuryoBetsuKikanTankaEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単価使用：得意先別数量別期間単価"));
                }
            }
        }

        /// <summary>単価使用：数量別期間単価</summary>
        [XmlIgnore]
        internal RevOnOffType TankaShiyoSuryoBetsuKikanTankaEnum { get; set; }
        /// <summary>
        /// Use flag for quantity-based period prices, default 0.
        /// </summary>
        public Int16 TankaShiyoSuryoBetsuKikanTanka
        {
            get
            {
                return (Int16)this.TankaShiyoSuryoBetsuKikanTankaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.TankaShiyoSuryoBetsuKikanTankaEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単価使用：数量別期間単価"));
                }
            }
        }

        /// <summary>単価使用：得意先別数量別単価</summary>
        [XmlIgnore]
        internal RevOnOffType TankaShiyoTokuisakiBetsuSuryoBetsuTankaEnum { get; set; }
        /// <summary>
        /// Use flag for per-customer quantity-based prices, default 0.
        /// </summary>
        public Int16 TankaShiyoTokuisakiBetsuSuryoBetsuTanka
        {
            get
            {
                return (Int16)this.TankaShiyoTokuisakiBetsuSuryoBetsuTankaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.TankaShiyoTokuisakiBetsuSuryoBetsuTankaEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単価使用：得意先別数量別単価"));
                }
            }
        }

        /// <summary>単価使用：数量別単価</summary>
        [XmlIgnore]
        internal RevOnOffType TankaShiyoSuryoBetsuTankaEnum { get; set; }
        /// <summary>
        /// Use flag for quantity-based prices, default 0.
        /// </summary>
        public Int16 TankaShiyoSuryoBetsuTanka
        {
            get
            {
                return (Int16)this.TankaShiyoSuryoBetsuTankaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.TankaShiyoSuryoBetsuTankaEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単価使用：数量別単価"));
                }
            }
        }

        /// <summary>単価使用：得意先別期間単価</summary>
        [XmlIgnore]
        internal RevOnOffType TankaShiyoTokuisakiBetsuKikanTankaEnum { get; set; }
        /// <summary>
        /// Use flag for per-customer period prices, default 0.
        /// </summary>
        public Int16 TankaShiyoTokuisakiBetsuKikanTanka
        {
            get
            {
                return (Int16)this.TankaShiyoTokuisakiBetsuKikanTankaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.TankaShiyoTokuisakiBetsuKikanTankaEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単価使用：得意先別期間単価"));
                }
            }
        }

        /// <summary>単価使用：期間単価</summary>
        [XmlIgnore]
        internal RevOnOffType TankaShiyoKikanTankaEnum { get; set; }
        /// <summary>
        /// Use flag for period prices, default 0.
        /// </summary>
        public Int16 TankaShiyoKikanTanka
        {
            get
            {
                return (Int16)this.TankaShiyoKikanTankaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.TankaShiyoKikanTankaEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単価使用：期間単価"));
                }
            }
        }

        /// <summary>単価使用：得意先別単価</summary>
        [XmlIgnore]
        internal RevOnOffType TankaShiyoTokuisakiBetsuTankaEnum { get; set; }
        /// <summary>
        /// Use flag for per-customer prices, default 0.
        /// </summary>
        public Int16 TankaShiyoTokuisakiBetsuTanka
        {
            get
            {
                return (Int16)this.TankaShiyoTokuisakiBetsuTankaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.TankaShiyoTokuisakiBetsuTankaEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単価使用：得意先別単価"));
                }
            }
        }

        /// <summary>単価使用：仕入先別単価</summary>
        [XmlIgnore]
        internal RevOnOffType TankaShiyoShiresakiBetsuTankaEnum { get; set; }
        /// <summary>
        /// Use flag for per-supplier prices, the last of the eight, default 0.
        /// </summary>
        public Int16 TankaShiyoShiresakiBetsuTanka
        {
            get
            {
                return (Int16)this.TankaShiyoShiresakiBetsuTankaEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(RevOnOffType), (Int32)value))
                {
                    this.TankaShiyoShiresakiBetsuTankaEnum = (RevOnOffType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単価使用：仕入先別単価"));
                }
            }
        }

        /// <summary>赤伝複写：区</summary>
        [XmlIgnore]
        internal AkadenKuType AkadenKuEnum { get; set; }
        /// <summary>
        /// AkadenKuType setting, default 0. 区 and 摘要 each have their own enum type, while the nine
        /// item settings that follow share AkadenType.
        /// </summary>
        public Int16 AkadenKu
        {
            get
            {
                return (Int16)this.AkadenKuEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(AkadenKuType), (Int32)value))
                {
                    this.AkadenKuEnum = (AkadenKuType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "赤伝複写：区"));
                }
            }
        }

        /// <summary>赤伝複写：摘要</summary>
        [XmlIgnore]
        internal AkadenTekiyoType AkadenTekiyoEnum { get; set; }
        /// <summary>
        /// AkadenTekiyoType setting for 赤伝複写：摘要, default 0.
        /// </summary>
        public Int16 AkadenTekiyo
        {
            get
            {
                return (Int16)this.AkadenTekiyoEnum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(AkadenTekiyoType), (Int32)value))
                {
                    this.AkadenTekiyoEnum = (AkadenTekiyoType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "赤伝複写：摘要"));
                }
            }
        }

        /// <summary>赤伝複写：商品項目１</summary>
        [XmlIgnore]
        internal AkadenType AkadenSyohinKomoku1Enum { get; set; }
        /// <summary>
        /// First of nine AkadenType settings for 商品, 売上 and 仕入 items 1 to 3. They share one enum,
        /// so the accepted numbers are the same for each, and all start at 0.
        /// </summary>
        public Int16 AkadenSyohinKomoku1
        {
            get
            {
                return (Int16)this.AkadenSyohinKomoku1Enum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(AkadenType), (Int32)value))
                {
                    this.AkadenSyohinKomoku1Enum = (AkadenType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "赤伝複写：商品項目１"));
                }
            }
        }

        /// <summary>赤伝複写：商品項目２</summary>
        [XmlIgnore]
        internal AkadenType AkadenSyohinKomoku2Enum { get; set; }
        /// <summary>
        /// 商品 item 2 setting, AkadenType-checked.
        /// </summary>
        public Int16 AkadenSyohinKomoku2
        {
            get
            {
                return (Int16)this.AkadenSyohinKomoku2Enum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(AkadenType), (Int32)value))
                {
                    this.AkadenSyohinKomoku2Enum = (AkadenType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "赤伝複写：商品項目２"));
                }
            }
        }

        /// <summary>赤伝複写：商品項目３</summary>
        [XmlIgnore]
        internal AkadenType AkadenSyohinKomoku3Enum { get; set; }
        /// <summary>
        /// 商品 item 3 setting, AkadenType-checked.
        /// </summary>
        public Int16 AkadenSyohinKomoku3
        {
            get
            {
                return (Int16)this.AkadenSyohinKomoku3Enum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(AkadenType), (Int32)value))
                {
                    this.AkadenSyohinKomoku3Enum = (AkadenType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "赤伝複写：商品項目３"));
                }
            }
        }

        /// <summary>赤伝複写：売上項目１</summary>
        [XmlIgnore]
        internal AkadenType AkadenUriageKomoku1Enum { get; set; }
        /// <summary>
        /// 売上 item 1 setting, default 0.
        /// </summary>
        public Int16 AkadenUriageKomoku1
        {
            get
            {
                return (Int16)this.AkadenUriageKomoku1Enum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(AkadenType), (Int32)value))
                {
                    this.AkadenUriageKomoku1Enum = (AkadenType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "赤伝複写：売上項目１"));
                }
            }
        }

        /// <summary>赤伝複写：売上項目２</summary>
        [XmlIgnore]
        internal AkadenType AkadenUriageKomoku2Enum { get; set; }
        /// <summary>
        /// 売上 item 2 setting, default 0.
        /// </summary>
        public Int16 AkadenUriageKomoku2
        {
            get
            {
                return (Int16)this.AkadenUriageKomoku2Enum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(AkadenType), (Int32)value))
                {
                    this.AkadenUriageKomoku2Enum = (AkadenType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "赤伝複写：売上項目２"));
                }
            }
        }

        /// <summary>赤伝複写：売上項目３</summary>
        [XmlIgnore]
        internal AkadenType AkadenUriageKomoku3Enum { get; set; }
        /// <summary>
        /// 売上 item 3 setting, default 0.
        /// </summary>
        public Int16 AkadenUriageKomoku3
        {
            get
            {
                return (Int16)this.AkadenUriageKomoku3Enum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(AkadenType), (Int32)value))
                {
                    this.AkadenUriageKomoku3Enum = (AkadenType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "赤伝複写：売上項目３"));
                }
            }
        }

        /// <summary>赤伝複写：仕入項目１</summary>
        [XmlIgnore]
        internal AkadenType AkadenShireKomoku1Enum { get; set; }
        /// <summary>
        /// 仕入 item 1 setting, default 0.
        /// </summary>
        public Int16 AkadenShireKomoku1
        {
            get
            {
                return (Int16)this.AkadenShireKomoku1Enum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(AkadenType), (Int32)value))
                {
                    this.AkadenShireKomoku1Enum = (AkadenType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "赤伝複写：仕入項目１"));
                }
            }
        }

        /// <summary>赤伝複写：仕入項目２</summary>
        [XmlIgnore]
        internal AkadenType AkadenShireKomoku2Enum { get; set; }
        /// <summary>
        /// 仕入 item 2 setting, default 0.
        /// </summary>
        public Int16 AkadenShireKomoku2
        {
            get
            {
                return (Int16)this.AkadenShireKomoku2Enum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(AkadenType), (Int32)value))
                {
                    this.AkadenShireKomoku2Enum = (AkadenType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "赤伝複写：仕入項目２"));
                }
            }
        }

        /// <summary>赤伝複写：仕入項目３</summary>
        [XmlIgnore]
        internal AkadenType AkadenShireKomoku3Enum { get; set; }
        /// <summary>
        /// Last AkadenType setting, for 仕入 item 3; its message label is 赤伝複写：仕入項目３.
        /// </summary>
        public Int16 AkadenShireKomoku3
        {
            get
            {
                return (Int16)this.AkadenShireKomoku3Enum;
            }

            set
            {
                /// <summary> 該当しない値が入る可能性があるため、逆変換する </summary>
                if (Enum.IsDefined(typeof(AkadenType), (Int32)value))
                {
                    this.AkadenShireKomoku3Enum = (AkadenType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "赤伝複写：仕入項目３"));
                }
            }
        }

        #endregion


        #region  コンストラクタ

        /// <summary>
        /// The base class's parameterless constructor runs before this body. Each line then sets
        /// one independent property, so their order has no effect on the result. The enum and date
        /// defaults go into the internal typed properties, not through the validating public
        /// setters.
        /// </summary>
        public BEKihonJoho()
        {
            // New instances carry BEVersion 1; nothing in this class changes it afterwards.
            this.BEVersion = 1;
            this.CompanyCode = String.Empty;
            this.CompanyName = String.Empty;
            this.CompanyNameKana = String.Empty;
            this.RyoikiMei = String.Empty;
            // (KoyomiMode)0 equals the enum's default value, so this line and the property's
            // implicit initial value agree.
            this.KoyomiEnum = (KoyomiMode)0;
            // Both entry-period ends start as IntDate.Empty, the same value their setters fall
            // back to on a failed check.
            this.NyuryokuKikanFromIntDate = IntDate.Empty;
            this.NyuryokuKikanToIntDate = IntDate.Empty;
            this.YearKetaEnum = (YearKetaType)0;
            // Raw 30 stored without the IsDefined test; the public getter reports it as 30, and a
            // caller writing 30 back through the setter is accepted only if ShimebiType defines
            // it.
            this.GetsujiShimekiriPelrinixEnum = (ShimebiType)30;
            // Same raw 30 for the purchase side, so both closing settings start equal.
            this.GetsujiShimekiriKanEnum = (ShimebiType)30;
            this.ZaikoShimekiribiIntDate = IntDate.Empty;
            this.ZaikoKanriEnum = (RevOnOffType)0;
            this.ZaikoHyoukaEnum = (ZaikoHyoukaType)0;
            this.ZaikoHasuEnum = (FractionRoundType)0;
            // The twelve digit-count fields from SyohinKeta to SokoKeta all start at 4; their
            // public setters are plain auto-properties, so this is the only place a default is
            // enforced.
            this.SyohinKeta = 4;
            this.TokuisakiKeta = 4;
            this.ChokusosakiKeta = 4;
            this.SyukasakiKeta = 4;
            this.ShiresakiKeta = 4;
            this.BumonKeta = 4;
            this.TantosyaKeta = 4;
            this.SyohinKubunKeta = 4;
            this.TokuisakiKubunKeta = 4;
            this.ShiresakiKubunKeta = 4;
            this.TekiyoKeta = 4;
            this.SokoKeta = 4;
            // DenpyoNoKetaType starts at 0 even though the neighbouring plain digit counts start
            // at 4.
            this.DenpyoNoKetaEnum = (DenpyoNoKetaType)0;
            // Default display labels for the 商品区分 slots, written with full-width digits.
            this.SyohinKubun1Mei = "商品区分１";
            this.SyohinKubun2Mei = "商品区分２";
            this.SyohinKubun3Mei = "商品区分３";
            this.SyohinKubun4Mei = "商品区分４";
            this.SyohinKubun5Mei = "商品区分５";
            // 得意先区分 labels use the shortened form 得区分 with full-width digits.
            this.TokuisakiKubun1Mei = "得区分１";
            this.TokuisakiKubun2Mei = "得区分２";
            this.TokuisakiKubun3Mei = "得区分３";
            this.TokuisakiKubun4Mei = "得区分４";
            this.TokuisakiKubun5Mei = "得区分５";
            // 仕入先区分 labels use the shortened form 仕区分.
            this.ShiresakiKubun1Mei = "仕区分１";
            this.ShiresakiKubun2Mei = "仕区分２";
            this.ShiresakiKubun3Mei = "仕区分３";
            this.ShiresakiKubun4Mei = "仕区分４";
            this.ShiresakiKubun5Mei = "仕区分５";
            this.TaniMei = "単位";
            this.IrisuMei = "入数";
            this.HakosuMei = "箱数";
            this.KikakuMei = "規格・型番";
            this.ColorMei = "色";
            // These labels mix half-width katakana (ｻｲｽﾞ, ﾌﾟﾛｼﾞｪｸﾄ, ｺｰﾄﾞ) with full-width text;
            // they are stored exactly as written.
            this.SizeMei = "ｻｲｽﾞ";
            this.ProjectMei = "ﾌﾟﾛｼﾞｪｸﾄ";
            this.SyohinCode2Mei = "商品ｺｰﾄﾞ2";
            this.SyohinCode3Mei = "商品ｺｰﾄﾞ3";
            this.MitsumoriNo2Mei = "見積No2";
            this.JuchuNo2Mei = "受注No2";
            // UriageNo2Mei and ShireNo2Mei both start as 伝票No2, so the two labels are identical
            // until a caller changes one.
            this.UriageNo2Mei = "伝票No2";
            this.ChumonNo2Mei = "注文No2";
            this.ShireNo2Mei = "伝票No2";
            this.CompCode1Mei = "企業ｺｰﾄﾞ1";
            this.CompCode2Mei = "企業ｺｰﾄﾞ2";
            // Only the first three honorific slots get text (様, 御中, 殿); Keisyo4 to Keisyo9 start
            // empty.
            this.Keisyo1 = "様";
            this.Keisyo2 = "御中";
            this.Keisyo3 = "殿";
            this.Keisyo4 = String.Empty;
            this.Keisyo5 = String.Empty;
            this.Keisyo6 = String.Empty;
            this.Keisyo7 = String.Empty;
            this.Keisyo8 = String.Empty;
            this.Keisyo9 = String.Empty;
            // Default labels for the nine item-name fields, full-width digits throughout.
            this.SyohinKomoku1Mei = "商品項目１";
            this.SyohinKomoku2Mei = "商品項目２";
            this.SyohinKomoku3Mei = "商品項目３";
            this.UriageKomoku1Mei = "売上項目１";
            this.UriageKomoku2Mei = "売上項目２";
            this.UriageKomoku3Mei = "売上項目３";
            this.ShireKomoku1Mei = "仕入項目１";
            this.ShireKomoku2Mei = "仕入項目２";
            this.ShireKomoku3Mei = "仕入項目３";
            // All nine Digit decimal-place settings start at 0.
            this.SyohinKomoku1SyosuKetaEnum = (Digit)0;
            this.SyohinKomoku2SyosuKetaEnum = (Digit)0;
            this.SyohinKomoku3SyosuKetaEnum = (Digit)0;
            this.UriageKomoku1SyosuKetaEnum = (Digit)0;
            this.UriageKomoku2SyosuKetaEnum = (Digit)0;
            this.UriageKomoku3SyosuKetaEnum = (Digit)0;
            this.ShireKomoku1SyosuKetaEnum = (Digit)0;
            this.ShireKomoku2SyosuKetaEnum = (Digit)0;
            this.ShireKomoku3SyosuKetaEnum = (Digit)0;
            // All nine totals-output flags start at 0.
            this.SyohinKomoku1GokeiEnum = (OnOffType)0;
            this.SyohinKomoku2GokeiEnum = (OnOffType)0;
            this.SyohinKomoku3GokeiEnum = (OnOffType)0;
            this.UriageKomoku1GokeiEnum = (OnOffType)0;
            this.UriageKomoku2GokeiEnum = (OnOffType)0;
            this.UriageKomoku3GokeiEnum = (OnOffType)0;
            this.ShireKomoku1GokeiEnum = (OnOffType)0;
            this.ShireKomoku2GokeiEnum = (OnOffType)0;
            this.ShireKomoku3GokeiEnum = (OnOffType)0;
            // The guard flags CantUpdSei, CantUpdZaikoShimekiri and MyApproval start at 0.
            this.CantUpdSeiEnum = (OnOffType)0;
            this.CantUpdZaikoShimekiriEnum = (OnOffType)0;
            this.MyApprovalEnum = (OnOffType)0;
            this.UpdDelay = 0;
            // DenpyoFuban starts at 1, one of the few enum defaults here that is not 0.
            this.DenpyoFubanEnum = (DenpyoFubanType)1;
            // The sixteen last-number fields all start at 0; the entity never increments them
            // itself.
            this.MitsumoriSaisyuDenpyoNo = 0;
            this.JuchuSaisyuDenpyoNo = 0;
            this.UriageSaisyuDenpyoNo = 0;
            this.UriageKaridenSaisyuDenpyoNo = 0;
            this.UriageKeiyakuSaisyuDenpyoNo = 0;
            this.NyukinSaisyuDenpyoNo = 0;
            this.ChumonSaisyuDenpyoNo = 0;
            this.ChumonsyoSaisyuDenpyoNo = 0;
            this.TehaiSaisyuDenpyoNo = 0;
            this.ShireSaisyuDenpyoNo = 0;
            this.ShireKeiyakuSaisyuDenpyoNo = 0;
            this.ShiharaiSaisyuDenpyoNo = 0;
            this.SyukaSaisyuDenpyoNo = 0;
            this.KariSyukaSaisyuDenpyoNo = 0;
            this.FurikaeSaisyuDenpyoNo = 0;
            this.AzukarihinSaisyuDenpyoNo = 0;
            // First batch of update-history flags set to 0; the rest follow later in the
            // constructor.
            this.KihonJohoKosinRirekiEnum = (OnOffType)0;
            this.SyohinMasterKosinRirekiEnum = (OnOffType)0;
            this.ChokusosakiMasterKosinRirekiEnum = (OnOffType)0;
            this.TokuisakiMasterKosinRirekiEnum = (OnOffType)0;
            this.TokuisakiBetsuTankaMasterKosinRirekiEnum = (OnOffType)0;
            this.ShiresakiMasterKosinRirekiEnum = (OnOffType)0;
            this.SyukasakiMasterKosinRirekiEnum = (OnOffType)0;
            this.ZaikoMasterKosinRirekiEnum = (OnOffType)0;
            this.ShiresakiBetsuTankaMasterKosinRirekiEnum = (OnOffType)0;
            this.KikanTankaMasterKosinRirekiEnum = (OnOffType)0;
            this.MitsumoriDenpyoKosinRirekiEnum = (OnOffType)0;
            this.JuchuDenpyoKosinRirekiEnum = (OnOffType)0;
            this.UriageDenpyoKosinRirekiEnum = (OnOffType)0;
            this.NyukinDenpyoKosinRirekiEnum = (OnOffType)0;
            this.KobetsuHachuDenpyoKosinRirekiEnum = (OnOffType)0;
            this.IkatsuHachuDenpyoKosinRirekiEnum = (OnOffType)0;
            this.ShireDenpyoKosinRirekiEnum = (OnOffType)0;
            this.KanseiDenpyoKosinRirekiEnum = (OnOffType)0;
            this.ShiharaiDenpyoKosinRirekiEnum = (OnOffType)0;
            this.SyukaDenpyoKosinRirekiEnum = (OnOffType)0;
            this.KariSyukaDenpyoKosinRirekiEnum = (OnOffType)0;
            this.FurikaeDenpyoKosinRirekiEnum = (OnOffType)0;
            this.AzukarihinDenpyoKosinRirekiEnum = (OnOffType)0;
            // A fresh empty list, so TaxRate is never null on a new instance and callers can add
            // BETAX entries directly.
            this.TaxRate = new List<BETAX>();
            this.DaihyoKozaNo = String.Empty;
            // ZeiHasuKurai starts at 0.
            this.ZeiHasuKuraiEnum = (ZeiKurai)0;
            // The remaining dates all start as IntDate.Empty, matching the setter fallback.
            this.ZandakaShimekiribiIntDate = IntDate.Empty;
            this.ZaikoKikanFromIntDate = IntDate.Empty;
            this.ZaikoKikanToIntDate = IntDate.Empty;
            this.RyoikiSakuseibiIntDate = IntDate.Empty;
            this.ZaikoShimekiriSyoribiIntDate = IntDate.Empty;
            this.ZaikoKikanSyoribiIntDate = IntDate.Empty;
            // The time field starts as IntTime.Empty; its setter has no fallback, so this is the
            // only place an Empty value is chosen for it.
            this.ZaikoKikanSyoriJikanIntTime = IntTime.Empty;
            this.DataSakujobiIntDate = IntDate.Empty;
            this.KanyusyaMei = String.Empty;
            this.ToiawasesakiTelNo = String.Empty;
            this.ConveniInjiEnum = (RevOnOffType)0;
            this.MakerCode = String.Empty;
            this.KanriCode = String.Empty;
            this.KigyoCode = String.Empty;
            // KigyoJoho enum defaults use the fully qualified nested types, the same ones the
            // public setters check against.
            this.KigyoJoho1Enum = (TORMETO.Pelrinix.BusinessEntity.BEKihonJoho.KigyoJoho1Type)0;
            this.KigyoJoho1NiniSetei = String.Empty;
            this.KigyoJoho2Enum = (TORMETO.Pelrinix.BusinessEntity.BEKihonJoho.KigyoJoho2Type)0;
            this.KigyoJoho2NiniSetei = String.Empty;
            this.ShiharaiKigenEnum = (TORMETO.Pelrinix.BusinessEntity.BEKihonJoho.ShiharaiKigenType)0;
            this.ShiharaiKijitsu = 0;
            this.HonInsatsuPassword = String.Empty;
            this.YubinInjiEnum = (RevOnOffType)0;
            this.ChokinJimuSenterJusho = String.Empty;
            this.YubinKozaBango1 = String.Empty;
            this.YubinKozaBango2 = String.Empty;
            this.YubinKozaBango3 = String.Empty;
            this.ShiseiSyoninBango1 = String.Empty;
            this.ShiseiSyoninBango2 = String.Empty;
            // The two PasswordFlg fields are plain Int16 and start at 0.
            this.ConveniPasswordFlg = 0;
            this.YubinPasswordFlg = 0;
            // The company address and contact strings are set here, well after the other company
            // fields at the top, yet they still start as String.Empty.
            this.CompanyYubinBango = String.Empty;
            this.CompanyJyusyo1 = String.Empty;
            this.CompanyJyusyo2 = String.Empty;
            this.CompanyJyusyo1Kana = String.Empty;
            this.CompanyJyusyo2Kana = String.Empty;
            this.CompanyTel = String.Empty;
            this.CompanyFax = String.Empty;
            // CantUpdGenkaware and CantUpdRiekiritsu start at 0, and SaiteiRiekiritsu at 0.
            this.CantUpdGenkawareEnum = (OnOffType)0;
            this.CantUpdRiekiritsuEnum = (OnOffType)0;
            this.SaiteiRiekiritsu = 0;
            this.CantUpdYoshingendoEnum = (OnOffType)0;
            // YoshingendoLine starts at 1000; among the three limit values SaiteiRiekiritsu,
            // YoshingendoLine and ZaikowareLine, it is the only one with a non-zero default.
            this.YoshingendoLine = 1000;
            this.ZaikowareCheckMitsumoriEnum = (LimitCheckType)0;
            // Of the six stock checks, only 受注 and 売上 start at 1.
            this.ZaikowareCheckJuchuEnum = (LimitCheckType)1;
            this.ZaikowareCheckUriageEnum = (LimitCheckType)1;
            this.ZaikowareCheckSyukaEnum = (LimitCheckType)0;
            this.ZaikowareCheckFurikaeEnum = (LimitCheckType)0;
            this.ZaikowareCheckKarisyukaEnum = (LimitCheckType)0;
            // ZaikowareLine starts at 0 and, being a plain Int16, is never range-checked.
            this.ZaikowareLine = 0;
            this.SeikyuHasuChoseiHohoEnum = (SeikyuHasuChoseiHohoType)0;
            // All three linked-entry tax-rate settings start at 1.
            this.RendoZeiritsuJuchuEnum = (RendoZeiritsuType)1;
            this.RendoZeiritsuUriageEnum = (RendoZeiritsuType)1;
            this.RendoZeiritsuShireEnum = (RendoZeiritsuType)1;
            // Kisyubi's default is set here, apart from the other dates, yet it is still
            // IntDate.Empty.
            this.KisyubiIntDate = IntDate.Empty;
            // The duplication, numbering-method and numbering-basis groups for all four slip kinds
            // start at 0.
            this.UriageDenpyoNoDuplicationEnum = (DenpyoNoDuplicationType)0;
            this.NyukinDenpyoNoDuplicationEnum = (DenpyoNoDuplicationType)0;
            this.ShireDenpyoNoDuplicationEnum = (DenpyoNoDuplicationType)0;
            this.ShiharaiDenpyoNoDuplicationEnum = (DenpyoNoDuplicationType)0;
            this.UriageDenpyoNoFubanHohoEnum = (DenpyoNoFubanHohoType)0;
            this.NyukinDenpyoNoFubanHohoEnum = (DenpyoNoFubanHohoType)0;
            this.ShireDenpyoNoFubanHohoEnum = (DenpyoNoFubanHohoType)0;
            this.ShiharaiDenpyoNoFubanHohoEnum = (DenpyoNoFubanHohoType)0;
            this.UriageDenpyoNoFubanKijunEnum = (DenpyoNoFubanKijunType)0;
            this.NyukinDenpyoNoFubanKijunEnum = (DenpyoNoFubanKijunType)0;
            this.ShireDenpyoNoFubanKijunEnum = (DenpyoNoFubanKijunType)0;
            this.ShiharaiDenpyoNoFubanKijunEnum = (DenpyoNoFubanKijunType)0;
            this.TokuisakiBetsuKikanTankaMasterKosinRirekiEnum = (OnOffType)0;
            // GenkaHasu starts at 0, as ZaikoHasu does, although the two are backed by different
            // enum types.
            this.GenkaHasuEnum = (GenkaHasuType)0;
            // No2 transfer flags start at 0, Tekiyo and Project at 1, Fusen at 0.
            this.RendoNo2JuchuEnum = (RevOnOffType)0;
            this.RendoNo2UriageEnum = (RevOnOffType)0;
            this.RendoNo2ShireEnum = (RevOnOffType)0;
            this.RendoTekiyoJuchuEnum = (RevOnOffType)1;
            this.RendoTekiyoUriageEnum = (RevOnOffType)1;
            this.RendoTekiyoShireEnum = (RevOnOffType)1;
            this.RendoProjectJuchuEnum = (RevOnOffType)1;
            this.RendoProjectUriageEnum = (RevOnOffType)1;
            this.RendoProjectShireEnum = (RevOnOffType)1;
            this.RendoFusenJuchuEnum = (RevOnOffType)0;
            this.RendoFusenUriageEnum = (RevOnOffType)0;
            this.RendoFusenShireEnum = (RevOnOffType)0;
            // Cost and minimum-margin checks start at 1 for every slip type.
            this.GenkawareCheckMitsumoriEnum = (LimitCheckType)1;
            this.GenkawareCheckJuchuEnum = (LimitCheckType)1;
            this.GenkawareCheckUriageEnum = (LimitCheckType)1;
            this.RiekiritsuCheckMitsumoriEnum = (LimitCheckType)1;
            this.RiekiritsuCheckJuchuEnum = (LimitCheckType)1;
            this.RiekiritsuCheckUriageEnum = (LimitCheckType)1;
            // Credit-limit checks start at 0 for 見積 and 受注 and at 1 for 売上.
            this.YoshingendoCheckMitsumoriEnum = (LimitCheckType)0;
            this.YoshingendoCheckJuchuEnum = (LimitCheckType)0;
            this.YoshingendoCheckUriageEnum = (LimitCheckType)1;
            this.DensaiNetUserNo = String.Empty;
            this.SuryoBetsuTankaMasterKosinRirekiEnum = (OnOffType)0;
            this.TokuisakiBetsuSuryoBetsuTankaMasterKosinRirekiEnum = (OnOffType)0;
            this.SuryoBetsuKikanTankaMasterKosinRirekiEnum = (OnOffType)0;
            this.TokuisakiBetsuSuryoBetsuKikanTankaMasterKosinRirekiEnum = (OnOffType)0;
            // HojinBango and DensaiNetUserNo are set late in the constructor but still start as
            // String.Empty.
            this.HojinBango = String.Empty;
            // Default label 商品名２; the TaniKubun labels after it start empty, unlike the other 区分
            // labels.
            this.SyohinMei2Mei = "商品名２";
            this.TaniKubun1Mei = String.Empty;
            this.TaniKubun2Mei = String.Empty;
            this.TaniKubun3Mei = String.Empty;
            this.TaniKubun4Mei = String.Empty;
            this.TaniKubun5Mei = String.Empty;
            this.TaniBetsuTankaMasterKosinRirekiEnum = (OnOffType)0;
            this.TaniBetsuKikanTankaMasterKosinRirekiEnum = (OnOffType)0;
            this.TaniBetsuSuryoBetsuTankaMasterKosinRirekiEnum = (OnOffType)0;
            this.TaniBetsuSuryoBetsuKikanTankaMasterKosinRirekiEnum = (OnOffType)0;
            this.LotKanriOptionEnum = (OnOffType)0;
            // LotNoKeta starts at 4, the same as the other digit counts.
            this.LotNoKeta = 4;
            // All four first-in-first-out flags start at 1.
            this.LotFirstInFirstOutJucEnum = (RevOnOffType)1;
            this.LotFirstInFirstOutSykEnum = (RevOnOffType)1;
            this.LotFirstInFirstOutUriEnum = (RevOnOffType)1;
            this.LotFirstInFirstOutParEnum = (RevOnOffType)1;
            // All eight price-table use flags start at 0.
            this.TankaShiyoTokuisakiBetsuSuryoBetsuKikanTankaEnum = (RevOnOffType)0;
            this.TankaShiyoSuryoBetsuKikanTankaEnum = (RevOnOffType)0;
            this.TankaShiyoTokuisakiBetsuSuryoBetsuTankaEnum = (RevOnOffType)0;
            this.TankaShiyoSuryoBetsuTankaEnum = (RevOnOffType)0;
            this.TankaShiyoTokuisakiBetsuKikanTankaEnum = (RevOnOffType)0;
            this.TankaShiyoKikanTankaEnum = (RevOnOffType)0;
            this.TankaShiyoTokuisakiBetsuTankaEnum = (RevOnOffType)0;
            this.TankaShiyoShiresakiBetsuTankaEnum = (RevOnOffType)0;
            // All eleven 赤伝複写 settings start at 0.
            this.AkadenKuEnum = (AkadenKuType)0;
            this.AkadenTekiyoEnum = (AkadenTekiyoType)0;
            this.AkadenSyohinKomoku1Enum = (AkadenType)0;
            this.AkadenSyohinKomoku2Enum = (AkadenType)0;
            this.AkadenSyohinKomoku3Enum = (AkadenType)0;
            this.AkadenUriageKomoku1Enum = (AkadenType)0;
            this.AkadenUriageKomoku2Enum = (AkadenType)0;
            this.AkadenUriageKomoku3Enum = (AkadenType)0;
            this.AkadenShireKomoku1Enum = (AkadenType)0;
            this.AkadenShireKomoku2Enum = (AkadenType)0;
            this.AkadenShireKomoku3Enum = (AkadenType)0;
        }

        #endregion
    }  //  クラス　終わり
}  //  名前空間　終わり
