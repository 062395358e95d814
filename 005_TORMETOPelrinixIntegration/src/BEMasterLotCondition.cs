/*
 * Collects search conditions for the lot master and checks them before use. Most fields are
 * condition objects (IntCondition, StringCondition, IntDateCondition), each exposed as value,
 * lower and upper public wrappers for serialization and as an internal accessor for the query
 * side. Product name and usage category are plain values, each paired with a WhereQueryOperator
 * that their setters switch on when it is still None, so a filter becomes active only once a value
 * has been assigned. Validate runs every check, gathers all failures into one message and stores
 * it for GetInvalidMessage, so callers should call Validate first and read the message afterwards.
 */
using System;
using System.Text;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// ロットマスタ条件のビジネスエンティティーです
    /// </summary>
    [Serializable()]
    public class BEMasterLotCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region フィールド
        /// <summary>
        /// Each condition object is created in the constructor. Every wrapper property dereferences
        /// it directly, so an instance must be built through that constructor.
        /// </summary>
        private IntCondition m_LotIdCondition;
        private StringCondition m_SyohinCodeCondition;
        /// <summary>
        /// This stays None until SyohinMei is assigned. The query side can tell from it whether a
        /// product-name filter was requested at all.
        /// </summary>
        [XmlIgnore()]
        internal WhereQueryOperator SyohinMeiOperator;
        /// <summary><see cref="SyohinMei"/>の値。</summary>
        private string m_SyohinMei = string.Empty;
        private StringCondition m_LotNoCondition;
        private IntDateCondition m_YukoKigenCondition;
        /// <summary>
        /// The usage category is a single value with no range. ShiyoKubunOperator records whether
        /// it was ever set.
        /// </summary>
        private PermissionType m_ShiyoKubun;
        [XmlIgnore()]
        internal WhereQueryOperator ShiyoKubunOperator;
        private StringCondition m_SyohinKubun1Condition;
        private StringCondition m_SyohinKubun2Condition;
        private StringCondition m_SyohinKubun3Condition;
        private StringCondition m_SyohinKubun4Condition;
        private StringCondition m_SyohinKubun5Condition;
        /// <summary>無効メッセージ</summary>
        private string m_InvalidMessage = string.Empty;
        #endregion フィールド
        #region プロパティ
        #region ClassBEに対応したプロパティ
        /// <summary>
        /// Internal accessors like this hand the whole condition object to the query side. The
        /// public wrappers below expose only its parts, for XML.
        /// </summary>
        [XmlIgnore()]
        internal IntCondition LotIdCondition { get { return m_LotIdCondition; } }
        /// <summary>IDの値、もしくは下限</summary>
        public int LotId
        {
            // Single, From and To are all read from and written to the same condition object. How
            // they combine and what counts as unset is decided by IntCondition.
            get { return m_LotIdCondition.Single; }
            set { m_LotIdCondition.Single = value; }
        }
        /// <summary>IDの下限。</summary>
        public int LotIdFrom
        {
            get { return m_LotIdCondition.From; }
            set { m_LotIdCondition.From = value; }
        }
        /// <summary>IDの上限。</summary>
        public int LotIdTo
        {
            get { return m_LotIdCondition.To; }
            set { m_LotIdCondition.To = value; }
        }
        /// <summary>商品コードの範囲</summary>
        [XmlIgnore()]
        internal StringCondition SyohinCodeCondition { get { return m_SyohinCodeCondition; } }
        /// <summary>商品コードの値、もしくは下限</summary>
        public string SyohinCode
        {
            get { return m_SyohinCodeCondition.Single; }
            set { m_SyohinCodeCondition.Single = value; }
        }
        /// <summary>商品コードの下限。</summary>
        public string SyohinCodeFrom
        {
            get { return m_SyohinCodeCondition.From; }
            set { m_SyohinCodeCondition.From = value; }
        }
        /// <summary>商品コードの上限。</summary>
        public string SyohinCodeTo
        {
            get { return m_SyohinCodeCondition.To; }
            set { m_SyohinCodeCondition.To = value; }
        }
        /// <summary>商品名</summary>
        public string SyohinMei
        {
            get
            {
                // The setter never stores null, so this check only matters if the field is filled
                // some other way. Callers always get a string.
                if (this.m_SyohinMei != null)
                {
                    return this.m_SyohinMei;
                }
                return string.Empty;
            }
            set
            {
                // Null becomes empty and trailing whitespace is removed, so "ABC  " is stored and
                // matched as "ABC".
                this.m_SyohinMei = (value ?? string.Empty).TrimEnd();

                // Only a still-unset operator is changed. An operator already set by internal code
                // survives later assignments, and assigning an empty name still turns on forward
                // matching.
                if (SyohinMeiOperator == WhereQueryOperator.None)
                {
                    //後方一致は未対応。
                    SyohinMeiOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }
        /// <summary>ロットNoの範囲</summary>
        [XmlIgnore()]
        internal StringCondition LotNoCondition { get { return m_LotNoCondition; } }
        /// <summary>ロットNoの値、もしくは下限</summary>
        public string LotNo
        {
            get { return m_LotNoCondition.Single; }
            set { m_LotNoCondition.Single = value; }
        }
        /// <summary>ロットNoの下限。</summary>
        public string LotNoFrom
        {
            get { return m_LotNoCondition.From; }
            set { m_LotNoCondition.From = value; }
        }
        /// <summary>ロットNoの上限。</summary>
        public string LotNoTo
        {
            get { return m_LotNoCondition.To; }
            set { m_LotNoCondition.To = value; }
        }
        /// <summary>有効期限の範囲</summary>
        [XmlIgnore()]
        internal IntDateCondition YukoKigenCondition { get { return m_YukoKigenCondition; } }
        /// <summary>有効期限の値、もしくは下限</summary>
        public int YukoKigen
        {
            get { return m_YukoKigenCondition.Single_Int; }
            set { m_YukoKigenCondition.Single_Int = value; }
        }
        /// <summary>有効期限の下限。</summary>
        public int YukoKigenFrom
        {
            get { return m_YukoKigenCondition.From_Int; }
            set { m_YukoKigenCondition.From_Int = value; }
        }
        /// <summary>有効期限の上限。</summary>
        public int YukoKigenTo
        {
            get { return m_YukoKigenCondition.To_Int; }
            set { m_YukoKigenCondition.To_Int = value; }
        }

        /// <summary>使用区分</summary>
        [XmlIgnore()]
        internal PermissionType ShiyoKubunEnum
        {
            // The setter is private, so the enum can change only through the validated ShiyoKubun
            // wrapper.
            get { return m_ShiyoKubun; }
            private set
            {
                m_ShiyoKubun = value;
                // Setting a category switches on an equality filter the first time, mirroring how
                // SyohinMei switches on a forward match.
                if (ShiyoKubunOperator == WhereQueryOperator.None)
                {
                    ShiyoKubunOperator = WhereQueryOperator.Equal;
                }
            }
        }
        public short ShiyoKubun
        {
            get { return (short)ShiyoKubunEnum; }
            set
            {
                // The value is checked against PermissionType before anything is stored. An
                // undefined value throws and leaves both the field and the operator unchanged.
                if (Enum.IsDefined(typeof(PermissionType), (int)value))
                {
                    ShiyoKubunEnum = (PermissionType)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
            }
        }

        /// <summary>商品区分１</summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun1Condition { get { return m_SyohinKubun1Condition; } }
        /// <summary>商品区分１の値、もしくは下限</summary>
        public string SyohinKubun1
        {
            get { return m_SyohinKubun1Condition.Single; }
            set { m_SyohinKubun1Condition.Single = value; }
        }
        /// <summary>商品区分１の下限。</summary>
        public string SyohinKubun1From
        {
            get { return m_SyohinKubun1Condition.From; }
            set { m_SyohinKubun1Condition.From = value; }
        }
        /// <summary>商品区分１の上限。</summary>
        public string SyohinKubun1To
        {
            get { return m_SyohinKubun1Condition.To; }
            set { m_SyohinKubun1Condition.To = value; }
        }
        /// <summary>商品区分２</summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun2Condition { get { return m_SyohinKubun2Condition; } }
        /// <summary>商品区分２の値、もしくは下限</summary>
        public string SyohinKubun2
        {
            get { return m_SyohinKubun2Condition.Single; }
            set { m_SyohinKubun2Condition.Single = value; }
        }
        /// <summary>商品区分２の下限。</summary>
        public string SyohinKubun2From
        {
            get { return m_SyohinKubun2Condition.From; }
            set { m_SyohinKubun2Condition.From = value; }
        }
        /// <summary>商品区分２の上限。</summary>
        public string SyohinKubun2To
        {
            get { return m_SyohinKubun2Condition.To; }
            set { m_SyohinKubun2Condition.To = value; }
        }
        /// <summary>商品区分３</summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun3Condition { get { return m_SyohinKubun3Condition; } }
        /// <summary>商品区分３の値、もしくは下限</summary>
        public string SyohinKubun3
        {
            get { return m_SyohinKubun3Condition.Single; }
            set { m_SyohinKubun3Condition.Single = value; }
        }
        /// <summary>商品区分３の下限。</summary>
        public string SyohinKubun3From
        {
            get { return m_SyohinKubun3Condition.From; }
            set { m_SyohinKubun3Condition.From = value; }
        }
        /// <summary>商品区分３の上限。</summary>
        public string SyohinKubun3To
        {
            get { return m_SyohinKubun3Condition.To; }
            set { m_SyohinKubun3Condition.To = value; }
        }
        /// <summary>商品区分４</summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun4Condition { get { return m_SyohinKubun4Condition; } }
        /// <summary>商品区分４の値、もしくは下限</summary>
        public string SyohinKubun4
        {
            get { return m_SyohinKubun4Condition.Single; }
            set { m_SyohinKubun4Condition.Single = value; }
        }
        /// <summary>商品区分４の下限。</summary>
        public string SyohinKubun4From
        {
            get { return m_SyohinKubun4Condition.From; }
            set { m_SyohinKubun4Condition.From = value; }
        }
        /// <summary>商品区分４の上限。</summary>
        public string SyohinKubun4To
        {
            get { return m_SyohinKubun4Condition.To; }
            set { m_SyohinKubun4Condition.To = value; }
        }
        /// <summary>商品区分５</summary>
        [XmlIgnore()]
        internal StringCondition SyohinKubun5Condition { get { return m_SyohinKubun5Condition; } }
        /// <summary>商品区分５の値、もしくは下限</summary>
        public string SyohinKubun5
        {
            get { return m_SyohinKubun5Condition.Single; }
            set { m_SyohinKubun5Condition.Single = value; }
        }
        /// <summary>商品区分５の下限。</summary>
        public string SyohinKubun5From
        {
            get { return m_SyohinKubun5Condition.From; }
            set { m_SyohinKubun5Condition.From = value; }
        }
        /// <summary>商品区分５の上限。</summary>
        public string SyohinKubun5To
        {
            get { return m_SyohinKubun5Condition.To; }
            set { m_SyohinKubun5Condition.To = value; }
        }
        #endregion ClassBEに対応したプロパティ
        #endregion プロパティ
        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public BEMasterLotCondition()
        {
            // Each condition is built with the numbers and display label shown here. A new
            // condition field needs a line here, a wrapper set and a check in Validate, or its
            // wrappers will dereference null.
            this.m_LotIdCondition = new IntCondition(1, int.MaxValue, "ID");
            this.m_SyohinCodeCondition = new StringCondition(13, "商品コード");
            this.m_LotNoCondition = new StringCondition(20, "ロットNo");
            this.m_YukoKigenCondition = new IntDateCondition("有効期限");
            this.m_SyohinKubun1Condition = new StringCondition(6, "商品区分１");
            this.m_SyohinKubun2Condition = new StringCondition(6, "商品区分２");
            this.m_SyohinKubun3Condition = new StringCondition(6, "商品区分３");
            this.m_SyohinKubun4Condition = new StringCondition(6, "商品区分４");
            this.m_SyohinKubun5Condition = new StringCondition(6, "商品区分５");
        }
        #endregion コンストラクタ
        #region 公開メソッド
        /// <summary>無効メッセージを取得します。</summary>
        public string GetInvalidMessage()
        {
            // Returns the text from the most recent Validate call. It is empty before the first
            // call and after a successful one.
            return m_InvalidMessage;
        }
        /// <summary>入力値の検証を行います。</summary>
        /// <returns>
        /// true：検証結果がＯＫの場合にTrue。
        /// </returns>
        public bool Validate()
        {
            StringBuilder msg = new StringBuilder();
            // The message is cleared first, so a failure from an earlier call never lingers after
            // the input is corrected.
            this.m_InvalidMessage = string.Empty;

            // Every check runs whatever the earlier results were, so a single call reports all
            // failing fields, one line each, in this order.
            if (!this.m_LotIdCondition.Validate())
            {
                msg.AppendLine(this.m_LotIdCondition.GetInvalidMessage());
            }
            if (!this.m_SyohinCodeCondition.Validate())
            {
                msg.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());
            }

            // The product name has no condition object. The length check, with a limit of 16,
            // reports through a TormetoBEException, which is turned into a message line so the
            // later checks still run.
            try
            {
                //  文字数チェック
                StringCondition.ValidateString(this.SyohinMei, true, this.SyohinMei, 16, "商品名");
            }
            catch (TormetoBEException be)
            {
                // The exception text becomes a line like any other failure, which keeps the
                // product name in its place between product code and lot number.
                msg.AppendLine(be.Message);
            }
            if (!this.m_LotNoCondition.Validate())
            {
                msg.AppendLine(this.m_LotNoCondition.GetInvalidMessage());
            }
            // The expiry condition validates its own dates. Nothing here compares it with the
            // other fields.
            if (!this.m_YukoKigenCondition.Validate())
            {
                msg.AppendLine(this.m_YukoKigenCondition.GetInvalidMessage());
            }
            // The five category conditions are checked one after another with the same pattern. If
            // categories 1 and 3 fail, the message holds exactly two lines, category 1 first.
            if (!this.m_SyohinKubun1Condition.Validate())
            {
                msg.AppendLine(this.m_SyohinKubun1Condition.GetInvalidMessage());
            }
            if (!this.m_SyohinKubun2Condition.Validate())
            {
                msg.AppendLine(this.m_SyohinKubun2Condition.GetInvalidMessage());
            }
            if (!this.m_SyohinKubun3Condition.Validate())
            {
                msg.AppendLine(this.m_SyohinKubun3Condition.GetInvalidMessage());
            }
            if (!this.m_SyohinKubun4Condition.Validate())
            {
                msg.AppendLine(this.m_SyohinKubun4Condition.GetInvalidMessage());
            }
            if (!this.m_SyohinKubun5Condition.Validate())
            {
                msg.AppendLine(this.m_SyohinKubun5Condition.GetInvalidMessage());
            }
            // Any appended line makes the buffer non-empty. So, for example, a lot ID failure
            // alone produces a one-line message and a false result.
            if (0 < msg.Length)
            {
                m_InvalidMessage = msg.ToString();
                return false;
            }
            // Reached only when no check appended a line, in which case m_InvalidMessage stays
            // empty from the reset above.
            return true;
        }
        #endregion 公開メソッド
    }
}
