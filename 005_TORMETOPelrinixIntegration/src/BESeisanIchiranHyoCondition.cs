/*
 * Holds the output conditions for a settlement list report and checks them. Each option is kept
 * either in an internal enum field or in a condition object (ShortCondition, IntDateCondition,
 * StringCondition). A public short, int or string property converts to and from that storage, and
 * a code with no mapping throws TormetoIntegratedException. The constructor creates the five
 * condition objects that the public wrappers read and write, so they exist before any wrapper
 * runs, including during XML deserialization, which calls the parameterless constructor first.
 * Validate asks those five condition objects to check themselves and joins their messages for
 * GetInvalidMessage; the enum-backed options are checked only in their setters.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 精算一覧表出力条件情報
    /// </summary>
    /// <remarks>
    /// ビジネスエンティティクラス
    /// </remarks>
    [Serializable]
    public class BESeisanIchiranHyoCondition : BusinessEntityBase ,IBusinessEntityBase
    {
        /// <summary>
        /// ビジネスエンティティのバージョンを取得、設定
        /// </summary>
        /// <value>
        /// 入力値:ビジネスエンティティのバージョン
        /// 戻り値:ビジネスエンティティのバージョン
        /// </value>
		/// <remarks>
		/// こちらのプロパティは予約済みです。
		/// 将来、呼び出し元プログラムのバージョンチェックなどに使用される予定です。
		/// 不正な値を入力された場合、結果は保障しません。
		/// </remarks>
        public int BEVersion { get; set; }

        /// <summary>
        /// Backing field for the output target. It holds the enum's default until the OutputTarget
        /// setter stores a value that has passed its Enum.IsDefined check.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.OutputTargetRMSJ m_OutputTarget;
		/// <summary>
		/// 発行対象を取得,設定
		/// </summary>
		/// <value>
		/// 入力値:発行対象
		/// 戻り値:発行対象
		/// </value>
		/// <remarks>
		/// 選択しない場合は出力しない
		/// </remarks>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.OutputTargetRMSJ OutputTargetEnum
        {
            get
            {
                return this.m_OutputTarget;
            }
            // The private setter keeps every write inside this class, so callers outside it can
            // only go through the checked OutputTarget setter.
            private set
            {
                this.m_OutputTarget = value;
            }
        }
        /// <summary>
        /// 発行対象を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:発行対象
        /// 戻り値:発行対象
        /// </value>
		/// <remarks>
		/// 選択しない場合は出力しない
		/// </remarks>
        public short OutputTarget
        {
            get
            {
                // Unlike the other options, this one has no switch table: the member's underlying
                // number is returned directly, going through int before narrowing to short.
                return (short)(int)this.OutputTargetEnum;
            }
            set
            {
                // Any number that matches a declared member of OutputTargetRMSJ is accepted, so a
                // member added to that enum becomes settable here without changing this code. The
                // short is widened to int first because Enum.IsDefined requires the value's type
                // to match the enum's underlying type.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.OutputTargetRMSJ), (int)value))
                {
                    this.OutputTargetEnum = (TORMETO.Pelrinix.BusinessEntity.OutputTargetRMSJ)value;
                }
                else
                {
                    // A rejected number leaves the previously stored target unchanged, because the
                    // throw happens before any assignment.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "発行対象"));
                }
            }
        }

        /// <summary>
        /// Condition object for the payment closing day, created in the constructor with 0, 99 and
        /// its label. The public ShiharaiShimebi property reads and writes its Single value, and
        /// Validate checks it.
        /// </summary>
        private ShortCondition m_ShiharaiShimebiCondition;
        /// <summary>
        /// 支払締日を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:支払締日
        /// 戻り値:支払締日
        /// 指定がない場合は「-1」が入ります。
        /// </value>
        [XmlIgnore]
        internal ShortCondition ShiharaiShimebiCondition
        {
            get
            {
                return this.m_ShiharaiShimebiCondition;
            }
        }
        /// <summary>
        /// 支払締日 を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:支払締日
        /// 戻り値:支払締日
        /// </value>
        /// <remarks>
        /// 指定しない場合は範囲条件が優先
        /// 指定がない場合は「-1」が入ります。
        /// </remarks>
        public short ShiharaiShimebi
        {
            get
            {
                // This property only passes the value through to the condition object; no check
                // happens here, and problems surface when Validate calls the condition's own
                // Validate.
                return this.m_ShiharaiShimebiCondition.Single;
            }
            set
            {
                this.m_ShiharaiShimebiCondition.Single = value;
            }
        }

        /// <summary>
        /// Condition object for the settlement date, built in the constructor with its label.
        /// SeisanbiFrom and SeisanbiTo store the two ends in it through From_Int and To_Int, and
        /// Validate checks it.
        /// </summary>
        private IntDateCondition m_SeisanbiCondition;
        /// <summary>
        /// 精算日を取得、設定 (Internal)
        /// </summary>
        /// <value>
        /// 入力値:精算日
        /// 戻り値:精算日
        /// </value>
        [XmlIgnore]
        internal IntDateCondition SeisanbiCondition
        {
            get
            {
                return this.m_SeisanbiCondition;
            }
        }
        /// <summary>
        /// 精算日 From を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:精算日
        /// 戻り値:精算日
        /// </value>
        /// <remarks>
        /// 指定がない場合は「00000000」
        /// 短い日付の場合は0を付与し、合計8桁で入力して下さい。
        /// </remarks>
        public int SeisanbiFrom
        {
            get
            {
                return this.m_SeisanbiCondition.From_Int;
            }
            set
            {
                // This stores the From end without comparing it to the To end; any check of the
                // pair belongs to the condition object's Validate.
                this.m_SeisanbiCondition.From_Int = value;
            }
        }

        /// <summary>
        /// 精算日 To を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:精算日
        /// 戻り値:精算日
        /// </value>
        /// <remarks>
        /// 指定がない場合は「99999999」
        /// 短い日付の場合は0を付与し、合計8桁で入力して下さい。
        /// </remarks>
        public int SeisanbiTo
        {
            get
            {
                return this.m_SeisanbiCondition.To_Int;
            }
            set
            {
                this.m_SeisanbiCondition.To_Int = value;
            }
        }

        /// <summary>
        /// The field initializer sets On, so a new instance reports 1 from
        /// IsZandakaNashiShiharaisaki until a caller sets 0.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.OnOffType m_IsZandakaNashiShiharaisaki = TORMETO.Pelrinix.BusinessEntity.OnOffType.On;
        /// <summary>
        /// 支払残高が無い支払先の出力を取得,設定
        /// </summary>
        /// <value>
        /// 入力値:支払残高が無い支払先の出力
        /// 戻り値:支払残高が無い支払先の出力
        /// </value>
		/// <remarks>
		/// 出力する場合は On を設定。
		/// </remarks>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.OnOffType IsZandakaNashiShiharaisakiEnum
        {
            get
            {
                return this.m_IsZandakaNashiShiharaisaki;
            }
            private set
            {
                this.m_IsZandakaNashiShiharaisaki = value;
            }
        }
        /// <summary>
        /// 支払残高が無い支払先の出力を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:支払残高が無い支払先の出力
        /// 戻り値:支払残高が無い支払先の出力
        /// </value>
		/// <remarks>
		/// 出力する場合は 1 を設定。
		/// </remarks>
        public short IsZandakaNashiShiharaisaki
        {
            get
            {
                // Maps the stored enum to the public code: Off gives 0 and On gives 1.
                switch (this.IsZandakaNashiShiharaisakiEnum)
                {
                    case TORMETO.Pelrinix.BusinessEntity.OnOffType.Off:
                        return 0;
                    case TORMETO.Pelrinix.BusinessEntity.OnOffType.On:
                        return 1;
                    default:
                        // This branch is reached only if the stored value is neither Off nor On.
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", this.IsZandakaNashiShiharaisakiEnum, "支払残高が無い支払先の出力"));
                }
            }
            set
            {
                // Only 0 and 1 are accepted. For example, setting 2 throws, and the earlier value
                // stays because nothing was assigned.
                switch (value)
                {
                    case 0:
                        this.IsZandakaNashiShiharaisakiEnum = TORMETO.Pelrinix.BusinessEntity.OnOffType.Off;
                        break;
                    case 1:
                        this.IsZandakaNashiShiharaisakiEnum = TORMETO.Pelrinix.BusinessEntity.OnOffType.On;
                        break;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "支払残高が無い支払先の出力"));
                }
            }
        }

        /// <summary>
        /// This also starts as On through its initializer, so both balance options are 1 on a fresh
        /// instance.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.OnOffType m_IsZandakaAriShiharaisaki = TORMETO.Pelrinix.BusinessEntity.OnOffType.On;
        /// <summary>
        /// 期間仕入が無くて、支払残高がある支払先の出力を取得,設定
        /// </summary>
        /// <value>
        /// 入力値:期間仕入が無くて、支払残高が有る支払先の出力
        /// 戻り値:期間仕入が無くて、支払残高が有る支払先の出力
        /// </value>
		/// <remarks>
		/// 出力する場合は On を設定。
		/// </remarks>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.OnOffType IsZandakaAriShiharaisakiEnum
        {
            get
            {
                return this.m_IsZandakaAriShiharaisaki;
            }
            private set
            {
                this.m_IsZandakaAriShiharaisaki = value;
            }
        }
        /// <summary>
        /// 期間仕入が無くて、支払残高がある支払先の出力を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:期間仕入が無くて、支払残高が有る支払先の出力
        /// 戻り値:期間仕入が無くて、支払残高が有る支払先の出力
        /// </value>
		/// <remarks>
		/// 出力する場合は 1 を設定。
		/// </remarks>
        public short IsZandakaAriShiharaisaki
        {
            get
            {
                // Uses the same 0 and 1 mapping as IsZandakaNashiShiharaisaki, but reads a
                // separate field.
                switch (this.IsZandakaAriShiharaisakiEnum)
                {
                    case TORMETO.Pelrinix.BusinessEntity.OnOffType.Off:
                        return 0;
                    case TORMETO.Pelrinix.BusinessEntity.OnOffType.On:
                        return 1;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", this.IsZandakaAriShiharaisakiEnum, "期間仕入が無くて、支払残高が有る支払先の出力"));
                }
            }
            set
            {
                // This is the inverse of the getter; 0 stores Off, 1 stores On, and anything else
                // throws without touching the field.
                switch (value)
                {
                    case 0:
                        this.IsZandakaAriShiharaisakiEnum = TORMETO.Pelrinix.BusinessEntity.OnOffType.Off;
                        break;
                    case 1:
                        this.IsZandakaAriShiharaisakiEnum = TORMETO.Pelrinix.BusinessEntity.OnOffType.On;
                        break;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "期間仕入が無くて、支払残高が有る支払先の出力"));
                }
            }
        }

        /// <summary>
        /// Backing field for the first grouping key. It holds the enum's default until the Key1
        /// setter stores a mapped member.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.KomokuID m_Key1;
        /// <summary>
        /// 分類項目：毎を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:分類項目：毎
        /// 戻り値:分類項目：毎
        /// </value>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.KomokuID Key1Enum
        {
            get
            {
                return this.m_Key1;
            }
            private set
            {
                this.m_Key1 = value;
            }
        }
        /// <summary>
        /// 分類項目：毎を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:分類項目：毎
        /// 戻り値:分類項目：毎
        /// </value>
        public short Key1
        {
            get
            {
                // The Key table maps None through Shiharaisaki_Kojiban to codes 0 to 7 and has no
                // entry for Kyoten. ConvertHani does include Kyoten, so the same member gets a
                // different code there; for example, Shiharaisaki is 2 here but 3 through Hani1.
                switch (this.Key1Enum)
                {
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.None:
                        return 0;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Chargeshaname1_NumKey:
                        return 1;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki:
                        return 2;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_TanName:
                        return 3;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Bumon:
                        return 4;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Souko:
                        return 5;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Koujibumon:
                        return 6;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Kojiban:
                        return 7;
                    default:
                        // Reached when the stored member is not one of the eight in the Key table,
                        // for example Kyoten if it were ever stored here.
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", this.Key1Enum, "分類項目：毎"));
                }
            }
            set
            {
                // The setter is the inverse of the getter, so a value written and read back comes
                // out the same. For example, 5 stores Shiharaisaki_Souko and the getter returns 5;
                // codes outside 0 to 7 throw.
                switch (value)
                {
                    case 0:
                        this.Key1Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.None;
                        break;
                    case 1:
                        this.Key1Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Chargeshaname1_NumKey;
                        break;
                    case 2:
                        this.Key1Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki;
                        break;
                    case 3:
                        this.Key1Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_TanName;
                        break;
                    case 4:
                        this.Key1Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Bumon;
                        break;
                    case 5:
                        this.Key1Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Souko;
                        break;
                    case 6:
                        this.Key1Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Koujibumon;
                        break;
                    case 7:
                        this.Key1Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Kojiban;
                        break;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "分類項目：毎"));
                }
            }
        }

        /// <summary>
        /// Backing field for the second grouping key. It is kept apart from m_Key1, so the two keys
        /// can name different members.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.KomokuID m_Key2;
        /// <summary>
        /// 分類項目：別を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:分類項目：別
        /// 戻り値:分類項目：別
        /// </value>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.KomokuID Key2Enum
        {
            get
            {
                return this.m_Key2;
            }
            private set
            {
                this.m_Key2 = value;
            }
        }
        /// <summary>
        /// 分類項目：別を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:分類項目：別
        /// 戻り値:分類項目：別
        /// </value>
        public short Key2
        {
            get
            {
                // This uses the same 0 to 7 table as Key1, so both keys accept exactly the same
                // codes and neither accepts Kyoten.
                switch (this.Key2Enum)
                {
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.None:
                        return 0;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Chargeshaname1_NumKey:
                        return 1;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki:
                        return 2;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_TanName:
                        return 3;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Bumon:
                        return 4;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Souko:
                        return 5;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Koujibumon:
                        return 6;
                    case TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Kojiban:
                        return 7;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", this.Key2Enum, "分類項目：別"));
                }
            }
            set
            {
                // This is the inverse of the Key2 getter; any code outside 0 to 7 throws before
                // Key2Enum is assigned.
                switch (value)
                {
                    case 0:
                        this.Key2Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.None;
                        break;
                    case 1:
                        this.Key2Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Chargeshaname1_NumKey;
                        break;
                    case 2:
                        this.Key2Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki;
                        break;
                    case 3:
                        this.Key2Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_TanName;
                        break;
                    case 4:
                        this.Key2Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Bumon;
                        break;
                    case 5:
                        this.Key2Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Souko;
                        break;
                    case 6:
                        this.Key2Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Koujibumon;
                        break;
                    case 7:
                        this.Key2Enum = TORMETO.Pelrinix.BusinessEntity.KomokuID.Shiharaisaki_Kojiban;
                        break;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "分類項目：別"));
                }
            }
        }

        /// <summary>
        /// Backing field for the item that the first output range applies to. Unlike the Key
        /// fields, it is converted through the shared ConvertHani tables.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.KomokuID m_Hani1;
        /// <summary>
        /// 出力範囲1を取得,設定 (Internal)
        /// </summary>
        /// <value>
        /// 入力値:出力範囲1
        /// 戻り値:出力範囲1
        /// </value>
		/// <remarks>
		/// Keyで指定した分類項目の出力範囲1
		/// </remarks>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.KomokuID Hani1Enum
        {
            get
            {
                return this.m_Hani1;
            }
            private set
            {
                this.m_Hani1 = value;
            }
        }
        /// <summary>
        /// 出力範囲1を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:出力範囲1
        /// 戻り値:出力範囲1
        /// </value>
		/// <remarks>
		/// Keyで指定した分類項目の出力範囲1
		/// </remarks>
        public short Hani1
        {
            get
            {
                // Uses the KomokuID-to-short overload of ConvertHani. The label passed in appears
                // only in the exception text, so a failure names which range was at fault.
                return ConvertHani(this.Hani1Enum, "出力範囲1");
            }
            set
            {
                // Uses the short-to-KomokuID overload; an unknown code throws inside ConvertHani
                // before Hani1Enum is assigned, so the old item stays.
                this.Hani1Enum = ConvertHani(value, "出力範囲1");
            }
        }

        /// <summary>
        /// String condition for the From and To bounds of range 1, created in the constructor with
        /// 20 and its label and checked by Validate.
        /// </summary>
        private StringCondition m_Hani1Condition;
        /// <summary>
        /// 出力範囲1From を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:出力範囲1From
        /// 戻り値:出力範囲1From
        /// </value>
        [XmlIgnore]
        internal StringCondition Hani1Condition
        {
            get
            {
                return this.m_Hani1Condition;
            }
        }
        /// <summary>
        /// 出力範囲1From を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:出力範囲1From
        /// 戻り値:出力範囲1From
        /// </value>
		/// <remarks>
		/// Keyで指定した分類項目の出力範囲1
		/// </remarks>
        public string Hani1From
        {
            get
            {
                // Hani1From and Hani1To only pass values through to the condition object; neither
                // checks them against the other or against the chosen item.
                return this.m_Hani1Condition.From;
            }
            set
            {
                this.m_Hani1Condition.From = value;
            }
        }

        /// <summary>
        /// 出力範囲1To を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:出力範囲1To
        /// 戻り値:出力範囲1To
        /// </value>
		/// <remarks>
		/// Keyで指定した分類項目の出力範囲1
		/// </remarks>
        public string Hani1To
        {
            get
            {
                return this.m_Hani1Condition.To;
            }
            set
            {
                this.m_Hani1Condition.To = value;
            }
        }

        private TORMETO.Pelrinix.BusinessEntity.KomokuID m_Hani2;
        /// <summary>
        /// 出力範囲2を取得,設定 (Internal)
        /// </summary>
        /// <value>
        /// 入力値:出力範囲2
        /// 戻り値:出力範囲2
        /// </value>
		/// <remarks>
		/// Keyで指定した分類項目の出力範囲2
		/// </remarks>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.KomokuID Hani2Enum
        {
            get
            {
                return this.m_Hani2;
            }
            private set
            {
                this.m_Hani2 = value;
            }
        }
        /// <summary>
        /// 出力範囲2を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:出力範囲2
        /// 戻り値:出力範囲2
        /// </value>
		/// <remarks>
		/// Keyで指定した分類項目の出力範囲2
		/// </remarks>
        public short Hani2
        {
            get
            {
                // Same conversion as Hani1, but range 2 has its own field and its own label in
                // error text.
                return ConvertHani(this.Hani2Enum, "出力範囲2");
            }
            set
            {
                this.Hani2Enum = ConvertHani(value, "出力範囲2");
            }
        }

        /// <summary>
        /// String condition holding the bounds of range 2, built like the one for range 1 with its
        /// own label.
        /// </summary>
        private StringCondition m_Hani2Condition;
        /// <summary>
        /// 出力範囲2From を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:出力範囲2From
        /// 戻り値:出力範囲2From
        /// </value>
        [XmlIgnore]
        internal StringCondition Hani2Condition
        {
            get
            {
                return this.m_Hani2Condition;
            }
        }
        /// <summary>
        /// 出力範囲2From を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:出力範囲2From
        /// 戻り値:出力範囲2From
        /// </value>
		/// <remarks>
		/// Keyで指定した分類項目の出力範囲2
		/// </remarks>
        public string Hani2From
        {
            get
            {
                return this.m_Hani2Condition.From;
            }
            set
            {
                this.m_Hani2Condition.From = value;
            }
        }

        /// <summary>
        /// 出力範囲2To を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:出力範囲2To
        /// 戻り値:出力範囲2To
        /// </value>
		/// <remarks>
		/// Keyで指定した分類項目の出力範囲2
		/// </remarks>
        public string Hani2To
        {
            get
            {
                return this.m_Hani2Condition.To;
            }
            set
            {
                this.m_Hani2Condition.To = value;
            }
        }

        private TORMETO.Pelrinix.BusinessEntity.KomokuID m_Hani3;
        /// <summary>
        /// 出力範囲3を取得,設定 (Internal)
        /// </summary>
        /// <value>
        /// 入力値:出力範囲3
        /// 戻り値:出力範囲3
        /// </value>
		/// <remarks>
		/// Keyで指定した分類項目の出力範囲3
		/// </remarks>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.KomokuID Hani3Enum
        {
            get
            {
                return this.m_Hani3;
            }
            private set
            {
                this.m_Hani3 = value;
            }
        }

		/// <summary>
		/// 出力範囲3を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:出力範囲3
		/// 戻り値:出力範囲3
		/// </value>
		/// <remarks>
		/// Keyで指定した分類項目の出力範囲3
		/// </remarks>
        public short Hani3
        {
            get
            {
                // Same conversion as Hani1 and Hani2, for the third range.
                return ConvertHani(this.Hani3Enum, "出力範囲3");
            }
            set
            {
                this.Hani3Enum = ConvertHani(value, "出力範囲3");
            }
        }

        /// <summary>
        /// String condition holding the bounds of range 3, built like those for the other two
        /// ranges with its own label.
        /// </summary>
        private StringCondition m_Hani3Condition;
        /// <summary>
        /// 出力範囲3From を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:出力範囲3From
        /// 戻り値:出力範囲3From
        /// </value>
        [XmlIgnore]
        internal StringCondition Hani3Condition
        {
            get
            {
                return this.m_Hani3Condition;
            }
        }
        /// <summary>
        /// 出力範囲3From を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:出力範囲3From
        /// 戻り値:出力範囲3From
        /// </value>
		/// <remarks>
		/// Keyで指定した分類項目の出力範囲3
		/// </remarks>
        public string Hani3From
        {
            get
            {
                return this.m_Hani3Condition.From;
            }
            set
            {
                this.m_Hani3Condition.From = value;
            }
        }

        /// <summary>
        /// 出力範囲3To を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:出力範囲3To
        /// 戻り値:出力範囲3To
        /// </value>
		/// <remarks>
		/// Keyで指定した分類項目の出力範囲3
		/// </remarks>
        public string Hani3To
        {
            get
            {
                return this.m_Hani3Condition.To;
            }
            set
            {
                this.m_Hani3Condition.To = value;
            }
        }

        /// <summary>
        /// 出力範囲と分類項目の変換。
        /// </summary>
        /// <param name="komokuId">分類項目。</param>
        /// <param name="haniMei">出力範囲名。</param>
        /// <returns>変換した値。</returns>
        private static short ConvertHani(TORMETO.Pelrinix.BusinessEntity.KomokuID komokuId, string haniMei)
        {
            // Range codes run 0 to 8 with Kyoten at 1, so every member after None sits one higher
            // than in the Key table. For example, Shiharaisaki_Bumon is 5 here and 4 for Key1.
            switch (komokuId)
            {
                case KomokuID.None:
                    return 0;

                case KomokuID.Kyoten:
                    return 1;

                case KomokuID.Chargeshaname1_NumKey:
                    return 2;

                case KomokuID.Shiharaisaki:
                    return 3;

                case KomokuID.Shiharaisaki_TanName:
                    return 4;

                case KomokuID.Shiharaisaki_Bumon:
                    return 5;

                case KomokuID.Shiharaisaki_Souko:
                    return 6;

                case KomokuID.Shiharaisaki_Koujibumon:
                    return 7;

                case KomokuID.Shiharaisaki_Kojiban:
                    return 8;

                default:
                    // Any KomokuID member not in this table throws, and haniMei names the range in
                    // the message.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", komokuId, haniMei));
            }
        }

        /// <summary>
        /// 分類項目と出力範囲の変換。
        /// </summary>
        /// <param name="value">分類項目の値。</param>
        /// <param name="haniMei">出力範囲名。</param>
        /// <returns>変換した値。</returns>
        private static TORMETO.Pelrinix.BusinessEntity.KomokuID ConvertHani(short value, string haniMei)
        {
            // This is the inverse of the overload above and must list the same pairs, so a code
            // set through HaniN reads back unchanged. For example, 4 stores Shiharaisaki_TanName,
            // which returns 4.
            switch (value)
            {
                case 0:
                    return KomokuID.None;

                case 1:
                    return KomokuID.Kyoten;

                case 2:
                    return KomokuID.Chargeshaname1_NumKey;

                case 3:
                    return KomokuID.Shiharaisaki;

                case 4:
                    return KomokuID.Shiharaisaki_TanName;

                case 5:
                    return KomokuID.Shiharaisaki_Bumon;

                case 6:
                    return KomokuID.Shiharaisaki_Souko;

                case 7:
                    return KomokuID.Shiharaisaki_Koujibumon;

                case 8:
                    return KomokuID.Shiharaisaki_Kojiban;

                default:
                    // Codes outside 0 to 8 are rejected here, and each HaniN setter passes its own
                    // label for the message.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, haniMei));
            }
        }

        /// <summary>
        /// 検証エラーメッセージ。
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// 精算一覧表出力条件情報クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BESeisanIchiranHyoCondition()
		{
            // The version is fixed at 1 on every new instance; nothing else in this class reads
            // it.
            this.BEVersion = 1;
			// The closing-day condition is created with 0, 99 and its label. The label lets the
			// condition's messages name the field that failed.
			this.m_ShiharaiShimebiCondition = new ShortCondition(0, 99, "支払締日");
			// The settlement-date condition takes only its label.
			this.m_SeisanbiCondition = new IntDateCondition("精算日");
			// Each of the three range conditions is built with 20 and its own label, so Validate's
			// combined message can tell the ranges apart.
			this.m_Hani1Condition = new StringCondition(20, "出力範囲1");
            this.m_Hani2Condition = new StringCondition(20, "出力範囲2");
            this.m_Hani3Condition = new StringCondition(20, "出力範囲3");
        }

        /// <summary>
        /// 検証エラーメッセージを取得します。
        /// </summary>
        /// <returns>検証エラーメッセージ。</returns>
        public string GetInvalidMessage()
        {
            // Returns the text stored by the last Validate call, or an empty string before the
            // first call and after a passing run.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// ビジネスエンティティクラスのプロパティの値が正当かチェックします。
        /// </summary>
        /// <returns>正当でない場合は、false を返します。</returns>
        public bool Validate()
        {
            StringBuilder newMsg = new StringBuilder();
            // The message is reset at the start, so a message from an earlier failing run does not
            // survive a later passing one.
            this.m_InvalidMessage = string.Empty;

			// Each check is a separate if, so every failing condition adds its message instead of
			// stopping at the first. The lines appear in a fixed order: closing day, settlement
			// date, then ranges 1 to 3.
			if ( this.m_ShiharaiShimebiCondition.Validate() == false )
			{
				newMsg.AppendLine( m_ShiharaiShimebiCondition.GetInvalidMessage() );
			}

			if ( this.m_SeisanbiCondition.Validate() == false )
			{
				newMsg.AppendLine( m_SeisanbiCondition.GetInvalidMessage() );
			}

			if ( this.m_Hani1Condition.Validate() == false )
			{
				newMsg.AppendLine( m_Hani1Condition.GetInvalidMessage() );
			}

			if ( this.m_Hani2Condition.Validate() == false )
			{
				newMsg.AppendLine( m_Hani2Condition.GetInvalidMessage() );
			}

			if ( this.m_Hani3Condition.Validate() == false)
			{
				newMsg.AppendLine( m_Hani3Condition.GetInvalidMessage() );
			}

			// AppendLine adds a newline even when a condition returns empty message text, so any
			// failed check makes the length positive. For example, two failures give two lines and
			// a false result.
			if ( 0 < newMsg.Length )
			{
				this.m_InvalidMessage = newMsg.ToString();
				return false;
			}

            // On success m_InvalidMessage stays empty, because it was cleared at the start.
            return true;
        }
    }
}
