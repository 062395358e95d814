/*
 * Holds the filter values for one lookup: three string codes, a slip date and a quantity, each
 * kept in its own condition object, plus thirteen enum settings and Kakeritsu, each paired with a
 * query operator. Callers set the public string, numeric and Int16 properties. The Int16 enum
 * setters throw on values the enum does not define, and each accepted value, like each Kakeritsu
 * assignment, turns its operator from None to Equal. The internal condition getters and operator
 * fields give assembly code the same state, and are marked to be skipped by XML serialization.
 * Validate runs after the values are set and stores the reasons it finds for GetInvalidMessage.
 */
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品詳細抽出条件のビジネスエンティティです。
    /// </summary>
    [System.SerializableAttribute()]
    public class BEInputInfoSmsCondition : TORMETO.BaseFramework.BusinessEntityBase, TORMETO.BaseFramework.IBusinessEntityBase
    {

        #region Fields

        /// <summary>
        /// Created in the constructor and never reassigned here, so SyohinCode, SyohinCodeCondition
        /// and Validate all dereference it without a null check.
        /// </summary>
        private StringCondition m_SyohinCodeCondition;
        /// <summary>
        /// Holds the enum's zero value until the SystemKubun setter stores a value that has passed
        /// its defined-value check.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.PelrinixKanApplicationType m_SystemKubun;

        /// <summary>
        /// Keeps its default until SystemKubunEnum's setter first runs. That setter only replaces
        /// None, so an operator that assembly code sets to something else is kept.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator SystemKubunOperator;
        /// <summary>
        /// Built in the constructor; backs TorihikisakiCode, which Validate treats as required.
        /// </summary>
        private StringCondition m_TorihikisakiCodeCondition;
        /// <summary>
        /// Built in the constructor; its Single_Int is the value DenpyoHizuke reads and writes, and
        /// Validate reads it directly.
        /// </summary>
        private IntDateCondition m_DenpyoHizukeCondition;
        /// <summary>
        /// Built in the constructor with two decimal bounds; Validate checks it but never treats it
        /// as required.
        /// </summary>
        private DecimalCondition m_SuryoCondition;
        /// <summary>
        /// Changed only through SyohinMeiType, so any stored value other than the initial zero is a
        /// defined member of its enum.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.InputDefaultSyohinMei m_SyohinMeiType;

        /// <summary>
        /// Promoted from None to Equal by SyohinMeiTypeEnum's setter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator SyohinMeiTypeOperator;
        /// <summary>
        /// Written only after TankaType's defined-value check has passed.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.InputDefaultTanka m_TankaType;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator TankaTypeOperator;
        /// <summary>
        /// Written only after ZeiKansan's defined-value check has passed.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.ConversionTax m_ZeiKansan;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator ZeiKansanOperator;
        /// <summary>
        /// Its type comes from the base framework, not from the business-entity namespace that most
        /// of the other enum fields use.
        /// </summary>
        private TORMETO.BaseFramework.TaxRoundType m_SyohizeiHasu;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator SyohizeiHasuOperator;
        /// <summary>
        /// Written only after GenkaType's defined-value check has passed.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.InputDefaultGenka m_GenkaType;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator GenkaTypeOperator;
        /// <summary>
        /// Written only after ShireTankaType's defined-value check has passed.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.InputDefaultShireTanka m_ShireTankaType;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator ShireTankaTypeOperator;
        /// <summary>
        /// Written only after GenkaHasuType's defined-value check has passed.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.GenkaHasuType m_GenkaHasuType;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator GenkaHasuTypeOperator;
        /// <summary>
        /// Like m_SyohizeiHasu, uses a base-framework enum; written only through KingakuHasu.
        /// </summary>
        private TORMETO.BaseFramework.FractionRoundType m_KingakuHasu;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator KingakuHasuOperator;
        /// <summary>
        /// Built in the constructor; BumonSoko is optional in Validate, but this condition's own
        /// check still runs.
        /// </summary>
        private StringCondition m_BumonSokoCondition;
        private TORMETO.Pelrinix.BusinessEntity.InputDefaultBaiTanka m_BaiTankaType;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator BaiTankaTypeOperator;
        /// <summary>
        /// Written only after TekiyoBaikaNo's defined-value check has passed.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.RetailNo m_TekiyoBaikaNo;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator TekiyoBaikaNoOperator;

        /// <summary>
        /// Has no enum field beside it; it pairs with m_Kakeritsu, which is declared after the
        /// properties.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator KakeritsuOperator;
        /// <summary>
        /// Written only after BaiTankaKansan's defined-value check has passed.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.ConversionSale m_BaiTankaKansan;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator BaiTankaKansanOperator;
        /// <summary>
        /// Written only after TaniKubun's defined-value check has passed.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.InputPkbnType m_TaniKubun;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.WhereQueryOperator TaniKubunOperator;
        #endregion
        #region Properties

        /// <summary>
        /// 商品コードの条件を取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal StringCondition SyohinCodeCondition
        {
            get
            {
                // Returns the condition object itself, not a copy, so changes made through it show
                // up in SyohinCode and in Validate.
                return this.m_SyohinCodeCondition;
            }
        }

        /// <summary>
        /// 商品コードの単一条件を取得・設定します。
        /// </summary>
        public string SyohinCode
        {
            get
            {
                // Reads the condition's Single value, which Validate checks with
                // string.IsNullOrEmpty.
                return m_SyohinCodeCondition.Single;
            }
            set
            {
                // Writes straight into the condition object; no check runs here, and length or
                // format problems appear only when Validate calls the condition's own Validate.
                m_SyohinCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// システム区分enumを取得・設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.Pelrinix.BusinessEntity.PelrinixKanApplicationType SystemKubunEnum
        {
            get
            {
                return this.m_SystemKubun;
            }
            // Private, so the only way in is the SystemKubun setter, which means any stored value
            // has already passed Enum.IsDefined.
            private set
            {
                this.m_SystemKubun = value;

                // Only None is replaced. To use a different operator, assembly code must set
                // SystemKubunOperator after this runs; setting it beforehand keeps it, because the
                // check then sees a value other than None.
                if (SystemKubunOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    SystemKubunOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// システム区分を取得・設定します。
        /// </summary>
        public System.Int16 SystemKubun
        {
            get
            {
                // Narrows the enum back to Int16 with no check, so an unset field returns the
                // enum's zero value whether or not zero is a defined member.
                return ((System.Int16)(this.SystemKubunEnum));
            }
            set
            {
                // Widens the Int16 to int and asks the enum type whether a member has that value;
                // no range or business rule is applied beyond that.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.PelrinixKanApplicationType), (int)value))
                {
                    // Assigns through SystemKubunEnum rather than the field, so the operator
                    // promotion also happens on this path.
                    this.SystemKubunEnum = ((TORMETO.Pelrinix.BusinessEntity.PelrinixKanApplicationType)(value));
                    // Returning skips the throw; a rejected value reaches the exception without
                    // touching the field or the operator, so the previous state stays as it was.
                    return;
                }
                // string.Format puts the rejected number and the label into the message; for
                // example, if no member has the value 5, the result is '5'はシステム区分として無効です。
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "システム区分"));
            }
        }

        /// <summary>
        /// 取引先コードの条件を取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal StringCondition TorihikisakiCodeCondition
        {
            get
            {
                // Same shared-instance access as SyohinCodeCondition, for the customer-code
                // condition.
                return this.m_TorihikisakiCodeCondition;
            }
        }

        /// <summary>
        /// 取引先コードの単一条件を取得・設定します。
        /// </summary>
        public string TorihikisakiCode
        {
            get
            {
                return m_TorihikisakiCodeCondition.Single;
            }
            set
            {
                // Stores without checking; Validate later reports both an empty value and whatever
                // this condition's own Validate rejects.
                m_TorihikisakiCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 伝票日付の条件を取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal IntDateCondition DenpyoHizukeCondition
        {
            get
            {
                // Exposes the date condition object whose Single_Int both DenpyoHizuke and
                // Validate use.
                return this.m_DenpyoHizukeCondition;
            }
        }

        /// <summary>
        /// 伝票日付の単一条件を取得・設定します。
        /// </summary>
        public System.Int32 DenpyoHizuke
        {
            get
            {
                return m_DenpyoHizukeCondition.Single_Int;
            }
            set
            {
                // Takes any Int32; 0 counts as missing in Validate, and other values are judged
                // only by the condition's own Validate.
                m_DenpyoHizukeCondition.Single_Int = value;
            }
        }

        /// <summary>
        /// 数量の条件を取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal DecimalCondition SuryoCondition
        {
            get
            {
                return this.m_SuryoCondition;
            }
        }

        /// <summary>
        /// 数量の単一条件を取得・設定します。
        /// </summary>
        public decimal Suryo
        {
            get
            {
                // Reads the decimal held by the quantity condition; unlike the string codes, an
                // unset value is not reported by Validate.
                return m_SuryoCondition.Single;
            }
            set
            {
                // No bounds check happens here; the bounds given in the constructor belong to the
                // condition object and are applied when its Validate runs.
                m_SuryoCondition.Single = value;
            }
        }

        /// <summary>
        /// 商品名適用方法区分enumを取得・設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.Pelrinix.BusinessEntity.InputDefaultSyohinMei SyohinMeiTypeEnum
        {
            get
            {
                return this.m_SyohinMeiType;
            }
            // Same pattern as SystemKubunEnum: store the value, then promote the operator only if
            // it is still None.
            private set
            {
                this.m_SyohinMeiType = value;

                if (SyohinMeiTypeOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    SyohinMeiTypeOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 商品名適用方法区分を取得・設定します。
        /// </summary>
        public System.Int16 SyohinMeiType
        {
            get
            {
                return ((System.Int16)(this.SyohinMeiTypeEnum));
            }
            set
            {
                // The check uses the InputDefaultSyohinMei enum; an undefined value throws with
                // the label 商品名の適用方法.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.InputDefaultSyohinMei), (int)value))
                {
                    this.SyohinMeiTypeEnum = ((TORMETO.Pelrinix.BusinessEntity.InputDefaultSyohinMei)(value));
                    return;
                }
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "商品名の適用方法"));
            }
        }

        /// <summary>
        /// 単価区分enumを取得・設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.Pelrinix.BusinessEntity.InputDefaultTanka TankaTypeEnum
        {
            get
            {
                return this.m_TankaType;
            }
            // Reached only from TankaType, after its defined-value check.
            private set
            {
                this.m_TankaType = value;

                if (TankaTypeOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    TankaTypeOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 単価区分を取得・設定します。
        /// </summary>
        public System.Int16 TankaType
        {
            get
            {
                return ((System.Int16)(this.TankaTypeEnum));
            }
            set
            {
                // Rejects values InputDefaultTanka does not define, using the label 単価の適用方法.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.InputDefaultTanka), (int)value))
                {
                    this.TankaTypeEnum = ((TORMETO.Pelrinix.BusinessEntity.InputDefaultTanka)(value));
                    return;
                }
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価の適用方法"));
            }
        }

        /// <summary>
        /// 税区分enumを取得・設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.Pelrinix.BusinessEntity.ConversionTax ZeiKansanEnum
        {
            get
            {
                return this.m_ZeiKansan;
            }
            // Reached only from ZeiKansan; promotes ZeiKansanOperator from None to Equal.
            private set
            {
                this.m_ZeiKansan = value;

                if (ZeiKansanOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    ZeiKansanOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 税区分を取得・設定します。
        /// </summary>
        public System.Int16 ZeiKansan
        {
            get
            {
                return ((System.Int16)(this.ZeiKansanEnum));
            }
            set
            {
                // Checks against ConversionTax; the error label is 税換算.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.ConversionTax), (int)value))
                {
                    this.ZeiKansanEnum = ((TORMETO.Pelrinix.BusinessEntity.ConversionTax)(value));
                    return;
                }
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "税換算"));
            }
        }

        /// <summary>
        /// 消費税端数区分enumを取得・設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.TaxRoundType SyohizeiHasuEnum
        {
            get
            {
                return this.m_SyohizeiHasu;
            }
            // Reached only from SyohizeiHasu, so only defined TaxRoundType values are stored.
            private set
            {
                this.m_SyohizeiHasu = value;

                if (SyohizeiHasuOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    SyohizeiHasuOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 消費税端数区分を取得・設定します。
        /// </summary>
        public System.Int16 SyohizeiHasu
        {
            get
            {
                return ((System.Int16)(this.SyohizeiHasuEnum));
            }
            set
            {
                // The defined-value check uses the framework's TaxRoundType; the error label is
                // 消費税端数.
                if (System.Enum.IsDefined(typeof(TORMETO.BaseFramework.TaxRoundType), (int)value))
                {
                    this.SyohizeiHasuEnum = ((TORMETO.BaseFramework.TaxRoundType)(value));
                    return;
                }
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "消費税端数"));
            }
        }

        /// <summary>
        /// 原価区分enumを取得・設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.Pelrinix.BusinessEntity.InputDefaultGenka GenkaTypeEnum
        {
            get
            {
                return this.m_GenkaType;
            }
            // Reached only from GenkaType after its check.
            private set
            {
                this.m_GenkaType = value;

                if (GenkaTypeOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    GenkaTypeOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 原価区分を取得・設定します。
        /// </summary>
        public System.Int16 GenkaType
        {
            get
            {
                return ((System.Int16)(this.GenkaTypeEnum));
            }
            set
            {
                // Checks against InputDefaultGenka; the error label is 原価の適用方法.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.InputDefaultGenka), (int)value))
                {
                    this.GenkaTypeEnum = ((TORMETO.Pelrinix.BusinessEntity.InputDefaultGenka)(value));
                    return;
                }
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "原価の適用方法"));
            }
        }

        /// <summary>
        /// 仕入単価区分enumを取得・設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.Pelrinix.BusinessEntity.InputDefaultShireTanka ShireTankaTypeEnum
        {
            get
            {
                return this.m_ShireTankaType;
            }
            // Reached only from ShireTankaType after its check.
            private set
            {
                this.m_ShireTankaType = value;

                if (ShireTankaTypeOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    ShireTankaTypeOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 仕入単価区分を取得・設定します。
        /// </summary>
        public System.Int16 ShireTankaType
        {
            get
            {
                return ((System.Int16)(this.ShireTankaTypeEnum));
            }
            set
            {
                // Checks against InputDefaultShireTanka; the error label is 仕入単価の適用方法.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.InputDefaultShireTanka), (int)value))
                {
                    this.ShireTankaTypeEnum = ((TORMETO.Pelrinix.BusinessEntity.InputDefaultShireTanka)(value));
                    return;
                }
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "仕入単価の適用方法"));
            }
        }

        /// <summary>
        /// 原価端数区分enumを取得・設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.Pelrinix.BusinessEntity.GenkaHasuType GenkaHasuTypeEnum
        {
            get
            {
                return this.m_GenkaHasuType;
            }
            // Reached only from GenkaHasuType after its check.
            private set
            {
                this.m_GenkaHasuType = value;

                if (GenkaHasuTypeOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    GenkaHasuTypeOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 原価端数区分を取得・設定します。
        /// </summary>
        public System.Int16 GenkaHasuType
        {
            get
            {
                return ((System.Int16)(this.GenkaHasuTypeEnum));
            }
            set
            {
                // The public Int16 property and the enum type share the name GenkaHasuType; inside
                // typeof the name means the enum, checked with the label 原価端数の適用方法.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.GenkaHasuType), (int)value))
                {
                    this.GenkaHasuTypeEnum = ((TORMETO.Pelrinix.BusinessEntity.GenkaHasuType)(value));
                    return;
                }
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "原価端数の適用方法"));
            }
        }

        /// <summary>
        /// 金額端数区分enumを取得・設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.BaseFramework.FractionRoundType KingakuHasuEnum
        {
            get
            {
                return this.m_KingakuHasu;
            }
            // Reached only from KingakuHasu after its check.
            private set
            {
                this.m_KingakuHasu = value;

                if (KingakuHasuOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    KingakuHasuOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 金額端数区分を取得・設定します。
        /// </summary>
        public System.Int16 KingakuHasu
        {
            get
            {
                return ((System.Int16)(this.KingakuHasuEnum));
            }
            set
            {
                // Checks against the framework's FractionRoundType; the error label is 金額端数.
                if (System.Enum.IsDefined(typeof(TORMETO.BaseFramework.FractionRoundType), (int)value))
                {
                    this.KingakuHasuEnum = ((TORMETO.BaseFramework.FractionRoundType)(value));
                    return;
                }
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "金額端数"));
            }
        }

        /// <summary>
        /// 部門倉庫の条件を取得します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal StringCondition BumonSokoCondition
        {
            get
            {
                // Shares the instance built with the first constructor argument 6, unlike the two
                // code conditions, which get 13.
                return this.m_BumonSokoCondition;
            }
        }

        /// <summary>
        /// 部門倉庫の単一条件を取得・設定します。
        /// </summary>
        public string BumonSoko
        {
            get
            {
                return m_BumonSokoCondition.Single;
            }
            set
            {
                // Stored without a check; only the condition's own Validate judges this value,
                // because Validate has no required check for it.
                m_BumonSokoCondition.Single = value;
            }
        }

        /// <summary>
        /// 売単価区分enumを取得・設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.Pelrinix.BusinessEntity.InputDefaultBaiTanka BaiTankaTypeEnum
        {
            get
            {
                return this.m_BaiTankaType;
            }
            private set
            {
                // Reached only from BaiTankaType after its check.
                this.m_BaiTankaType = value;

                if (BaiTankaTypeOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    BaiTankaTypeOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 売単価区分を取得・設定します。
        /// </summary>
        public System.Int16 BaiTankaType
        {
            get
            {
                return ((System.Int16)(this.BaiTankaTypeEnum));
            }
            set
            {
                // Checks against InputDefaultBaiTanka; the error label is 売単価の適用方法.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.InputDefaultBaiTanka), (int)value))
                {
                    this.BaiTankaTypeEnum = ((TORMETO.Pelrinix.BusinessEntity.InputDefaultBaiTanka)(value));
                    return;
                }
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "売単価の適用方法"));
            }
        }

        /// <summary>
        /// 適用売価Noenumを取得・設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.Pelrinix.BusinessEntity.RetailNo TekiyoBaikaNoEnum
        {
            get
            {
                return this.m_TekiyoBaikaNo;
            }
            private set
            {
                // Reached only from TekiyoBaikaNo after its check.
                this.m_TekiyoBaikaNo = value;

                if (TekiyoBaikaNoOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    TekiyoBaikaNoOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 適用売価Noを取得・設定します。
        /// </summary>
        public System.Int16 TekiyoBaikaNo
        {
            get
            {
                return ((System.Int16)(this.TekiyoBaikaNoEnum));
            }
            set
            {
                // Checks against RetailNo; the error label is 適用売価No.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.RetailNo), (int)value))
                {
                    this.TekiyoBaikaNoEnum = ((TORMETO.Pelrinix.BusinessEntity.RetailNo)(value));
                    return;
                }
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "適用売価No"));
            }
        }

        /// <summary>
        /// 掛率を取得・設定します。
        /// </summary>
        public System.Int16 Kakeritsu
        {
            get
            {
                // Returns 1000 until a value is set, because of the field initializer further
                // down.
                return this.m_Kakeritsu;
            }
            set
            {
                // Unlike the enum-backed properties, any Int16 is accepted here, including
                // negatives and zero, and no exception is possible.
                this.m_Kakeritsu = value;

                // The initial 1000 is assigned by the field initializer, not through this setter,
                // so KakeritsuOperator stays at its default until the setter runs, even if it is
                // given 1000 again.
                if (KakeritsuOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    KakeritsuOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 売単価換算enumを取得・設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.Pelrinix.BusinessEntity.ConversionSale BaiTankaKansanEnum
        {
            get
            {
                return this.m_BaiTankaKansan;
            }
            private set
            {
                // Reached only from BaiTankaKansan after its check.
                this.m_BaiTankaKansan = value;

                if (BaiTankaKansanOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    BaiTankaKansanOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 売単価換算を取得・設定します。
        /// </summary>
        public System.Int16 BaiTankaKansan
        {
            get
            {
                return ((System.Int16)(this.BaiTankaKansanEnum));
            }
            set
            {
                // Checks against ConversionSale; the error label is 売単価換算.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.ConversionSale), (int)value))
                {
                    this.BaiTankaKansanEnum = ((TORMETO.Pelrinix.BusinessEntity.ConversionSale)(value));
                    return;
                }
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "売単価換算"));
            }
        }

        /// <summary>
        /// 単位区分enumを取得・設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        internal TORMETO.Pelrinix.BusinessEntity.InputPkbnType TaniKubunEnum
        {
            get
            {
                return this.m_TaniKubun;
            }
            private set
            {
                // Reached only from TaniKubun after its check.
                this.m_TaniKubun = value;

                if (TaniKubunOperator == TORMETO.BaseFramework.WhereQueryOperator.None)
                {
                    TaniKubunOperator = TORMETO.BaseFramework.WhereQueryOperator.Equal;
                }
            }
        }

        /// <summary>
        /// 単位区分を取得・設定します。
        /// </summary>
        public System.Int16 TaniKubun
        {
            get
            {
                return ((System.Int16)(this.TaniKubunEnum));
            }
            set
            {
                // Checks against InputPkbnType; the error label is 単位区分.
                if (System.Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.InputPkbnType), (int)value))
                {
                    this.TaniKubunEnum = ((TORMETO.Pelrinix.BusinessEntity.InputPkbnType)(value));
                    return;
                }
                throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分"));
            }
        }
        #endregion


        /// <summary>
        /// The field initializer runs before the constructor body, so Kakeritsu reads 1000 on a new
        /// instance while its operator keeps its default.
        /// </summary>
        private System.Int16 m_Kakeritsu = 1000;
        /// <summary>
        /// Empty until Validate finds a problem; each Validate call clears it first.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// Builds the five condition objects that the wrapper properties and Validate use without
        /// null checks, and gives each a label string; the enum fields and operators keep their
        /// default values.
        /// </summary>
        public BEInputInfoSmsCondition()
            : base()
        {
            // The two code conditions get the same first argument, 13, while BumonSoko gets 6.
            this.m_SyohinCodeCondition = new StringCondition(13, "商品コード");
            this.m_TorihikisakiCodeCondition = new StringCondition(13, "取引先コード");
            this.m_DenpyoHizukeCondition = new IntDateCondition("伝票日付");
            // The two decimal arguments are symmetric around zero, ranging from -9999999.9999 to
            // 9999999.9999, with four decimal places each.
            this.m_SuryoCondition = new DecimalCondition(-9999999.9999M, 9999999.9999M, "数量");
            this.m_BumonSokoCondition = new StringCondition(6, "部門倉庫");
        }


        /// <summary>
        /// 引数の妥当性検証で無効だった理由を取得します。
        /// </summary>
        /// <returns>無効だった理由</returns>
        public string GetInvalidMessage()
        {
            // Returns the text from the most recent failed Validate, or an empty string before any
            // Validate call and after a passing one.
            return m_InvalidMessage;
        }


        /// <summary>
        /// Collects every problem in one pass instead of stopping at the first, so the caller gets
        /// the full list from one call.
        /// </summary>
        public bool Validate()
        {
            // Each AppendLine adds one reason followed by a line break, so the stored message is
            // line-separated.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // Cleared here so that a message from an earlier failed run cannot survive a later
            // passing run.
            m_InvalidMessage = string.Empty;

            // The required checks come first. A null or empty string counts as not specified, but
            // a string of spaces passes this check.
            if (string.IsNullOrEmpty(this.m_SyohinCodeCondition.Single))
            {
                builder.AppendLine(string.Format("'{0}'が指定されていません。", "商品コード"));
            }
            if (string.IsNullOrEmpty(this.m_TorihikisakiCodeCondition.Single))
            {
                builder.AppendLine(string.Format("'{0}'が指定されていません。", "取引先コード"));
            }
            // Zero is the int default, so an unset date counts as not specified.
            if (this.m_DenpyoHizukeCondition.Single_Int == 0)
            {
                builder.AppendLine(string.Format("'{0}'が指定されていません。", "伝票日付"));
            }

            // These condition checks run even when a required check above has already failed, so
            // one empty code may add both a not-specified line and whatever its condition's
            // Validate reports.
            if (!this.m_SyohinCodeCondition.Validate())
            {
                builder.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());
            }
            if (!this.m_TorihikisakiCodeCondition.Validate())
            {
                builder.AppendLine(this.m_TorihikisakiCodeCondition.GetInvalidMessage());
            }
            if (!this.m_DenpyoHizukeCondition.Validate())
            {
                builder.AppendLine(this.m_DenpyoHizukeCondition.GetInvalidMessage());
            }
            // Suryo and BumonSoko appear only here; an unset quantity or department value is
            // reported only if its condition's own Validate rejects it.
            if (!this.m_SuryoCondition.Validate())
            {
                builder.AppendLine(this.m_SuryoCondition.GetInvalidMessage());
            }
            if (!this.m_BumonSokoCondition.Validate())
            {
                builder.AppendLine(this.m_BumonSokoCondition.GetInvalidMessage());
            }

            // Any appended line makes the length positive. For example, an empty SyohinCode and a
            // DenpyoHizuke of 0, with all condition checks passing, give two lines, which are
            // stored, and the method returns false.
            if (0 < builder.Length)
            {
                m_InvalidMessage = builder.ToString();
                return false;
            }
            // The enum settings and Kakeritsu are not checked here; the enum setters have already
            // refused undefined values, and Kakeritsu accepts any Int16.
            return true;
        }
    }
}
