/*
 * Carries the search criteria for part master lookups and checks them before use. Each code-like
 * field is held in a StringCondition that accepts a single value or a From/To range. It is reached
 * through three public string wrappers and one internal property that exposes the whole object.
 * Name-like fields are plain trimmed strings, each paired with an internal WhereQueryOperator that
 * defaults to forward match on assignment. Validate runs every check in a fixed order and gathers
 * all failures into one message rather than stopping at the first; GetInvalidMessage returns what
 * the most recent Validate stored.
 */
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using System;
using System.Text;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    [Serializable]

    public class BEMasterPartCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region Class

        /// <summary>
        /// Created only in the constructor and never reassigned; every SeihinCode wrapper
        /// dereferences it, as do the wrappers of the other StringCondition fields below.
        /// </summary>
        private StringCondition m_SeihinCodeCondition;

        private string m_SeihinMei = string.Empty;

        /// <summary>
        /// Not serialized, so after XML deserialization its value comes only from the SeihinMei
        /// setter; code in this assembly can set it before assigning the name to keep a different
        /// operator.
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SeihinMeiOperator;

        private StringCondition m_SyohinCode2Condition;

        private StringCondition m_SyohinCode3Condition;

        private string m_KikakuKataban = string.Empty;

        [XmlIgnore]
        internal WhereQueryOperator KikakuKatabanOperator;

        private string m_Color = string.Empty;

        [XmlIgnore]
        internal WhereQueryOperator ColorOperator;

        private string m_Size = string.Empty;

        [XmlIgnore]
        internal WhereQueryOperator SizeOperator;

        private StringCondition m_SyohinKubun1Condition;

        private StringCondition m_SyohinKubun2Condition;

        private StringCondition m_SyohinKubun3Condition;

        private StringCondition m_SyohinKubun4Condition;

        private StringCondition m_SyohinKubun5Condition;

        private StringCondition m_SyuShiresakiCondition;

        #endregion

        #region Property

        /// <summary>
        /// Gives code in this assembly the whole condition, including its Validate and
        /// GetInvalidMessage, while callers outside see only the Single, From and To strings.
        /// </summary>
        [XmlIgnore]
        internal StringCondition SeihinCodeCondition
        {
            get { return m_SeihinCodeCondition; }

        }

        /// <summary>
        /// Reads and writes the Single part of the shared condition; SeihinCodeFrom and
        /// SeihinCodeTo write into the same object, so all three are checked together by its
        /// Validate.
        /// </summary>
        public string SeihinCode
        {
            get { return m_SeihinCodeCondition.Single; }
            set { m_SeihinCodeCondition.Single = value; }
        }

        /// <summary>
        /// Sets the lower bound in the same condition as SeihinCode; how a Single value and a
        /// From/To range combine is decided inside StringCondition.Validate.
        /// </summary>
        public string SeihinCodeFrom
        {
            get { return m_SeihinCodeCondition.From; }
            set { m_SeihinCodeCondition.From = value; }
        }

        public string SeihinCodeTo
        {
            get { return m_SeihinCodeCondition.To; }
            set { m_SeihinCodeCondition.To = value; }
        }

        public string SeihinMei
        {
            get
            {
                // The setter never stores null, so this guard only matters if the field was filled
                // without going through the setter.
                return m_SeihinMei ?? string.Empty;
            }
            // Trailing spaces are dropped, so "AB  " and "AB" store the same value, while leading
            // spaces are kept.
            set
            {
                // Null 置き換え + 右トリム
                m_SeihinMei = (value ?? string.Empty).TrimEnd();
                // 演算子の指定が無い場合は「前方一致」
                if (this.SeihinMeiOperator == WhereQueryOperator.None)
                {
                    // Runs on every assignment, even of an empty string, so assigning blank still
                    // switches the operator from None to LikeMatchForward; an operator already
                    // set, for example one chosen before the value, is left as is.
                    this.SeihinMeiOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }

        [XmlIgnore]
        internal StringCondition SyohinCode2Condition
        {
            get { return m_SyohinCode2Condition; }

        }

        public string SyohinCode2
        {
            get { return m_SyohinCode2Condition.Single; }
            set { m_SyohinCode2Condition.Single = value; }
        }

        public string SyohinCode2From
        {
            get { return m_SyohinCode2Condition.From; }
            set { m_SyohinCode2Condition.From = value; }
        }

        public string SyohinCode2To
        {
            get { return m_SyohinCode2Condition.To; }
            set { m_SyohinCode2Condition.To = value; }
        }

        [XmlIgnore]
        internal StringCondition SyohinCode3Condition
        {
            get { return m_SyohinCode3Condition; }

        }

        public string SyohinCode3
        {
            get { return m_SyohinCode3Condition.Single; }
            set { m_SyohinCode3Condition.Single = value; }
        }

        public string SyohinCode3From
        {
            get { return m_SyohinCode3Condition.From; }
            set { m_SyohinCode3Condition.From = value; }
        }

        public string SyohinCode3To
        {
            get { return m_SyohinCode3Condition.To; }
            set { m_SyohinCode3Condition.To = value; }
        }

        /// <summary>
        /// Follows the same null-to-empty, right-trim and default-operator rules as SeihinMei,
        /// using its own KikakuKatabanOperator; Color and Size below repeat the pattern with their
        /// own operators.
        /// </summary>
        public string KikakuKataban
        {
            get
            {
                return m_KikakuKataban ?? string.Empty;
            }
            set
            {
                // Null 置き換え + 右トリム
                m_KikakuKataban = (value ?? string.Empty).TrimEnd();
                // 演算子の指定が無い場合は「前方一致」
                if (this.KikakuKatabanOperator == WhereQueryOperator.None)
                {
                    this.KikakuKatabanOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }

        public string Color
        {
            get
            {
                return m_Color ?? string.Empty;
            }
            set
            {
                // Null 置き換え + 右トリム
                m_Color = (value ?? string.Empty).TrimEnd();
                // 演算子の指定が無い場合は「前方一致」
                if (this.ColorOperator == WhereQueryOperator.None)
                {
                    this.ColorOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }

        public string Size
        {
            get
            {
                return m_Size ?? string.Empty;
            }
            set
            {
                // Null 置き換え + 右トリム
                m_Size = (value ?? string.Empty).TrimEnd();
                // 演算子の指定が無い場合は「前方一致」
                if (this.SizeOperator == WhereQueryOperator.None)
                {
                    this.SizeOperator = WhereQueryOperator.LikeMatchForward;
                }
            }
        }

        /// <summary>
        /// The five SyohinKubun conditions and SyuShiresaki follow the SeihinCode pattern, each
        /// with its own StringCondition and label.
        /// </summary>
        [XmlIgnore]
        internal StringCondition SyohinKubun1Condition
        {
            get { return m_SyohinKubun1Condition; }

        }

        public string SyohinKubun1
        {
            get { return m_SyohinKubun1Condition.Single; }
            set { m_SyohinKubun1Condition.Single = value; }
        }

        public string SyohinKubun1From
        {
            get { return m_SyohinKubun1Condition.From; }
            set { m_SyohinKubun1Condition.From = value; }
        }

        public string SyohinKubun1To
        {
            get { return m_SyohinKubun1Condition.To; }
            set { m_SyohinKubun1Condition.To = value; }
        }

        [XmlIgnore]
        internal StringCondition SyohinKubun2Condition
        {
            get { return m_SyohinKubun2Condition; }

        }

        public string SyohinKubun2
        {
            get { return m_SyohinKubun2Condition.Single; }
            set { m_SyohinKubun2Condition.Single = value; }
        }

        public string SyohinKubun2From
        {
            get { return m_SyohinKubun2Condition.From; }
            set { m_SyohinKubun2Condition.From = value; }
        }

        public string SyohinKubun2To
        {
            get { return m_SyohinKubun2Condition.To; }
            set { m_SyohinKubun2Condition.To = value; }
        }

        [XmlIgnore]
        internal StringCondition SyohinKubun3Condition
        {
            get { return m_SyohinKubun3Condition; }

        }

        public string SyohinKubun3
        {
            get { return m_SyohinKubun3Condition.Single; }
            set { m_SyohinKubun3Condition.Single = value; }
        }

        public string SyohinKubun3From
        {
            get { return m_SyohinKubun3Condition.From; }
            set { m_SyohinKubun3Condition.From = value; }
        }

        public string SyohinKubun3To
        {
            get { return m_SyohinKubun3Condition.To; }
            set { m_SyohinKubun3Condition.To = value; }
        }

        [XmlIgnore]
        internal StringCondition SyohinKubun4Condition
        {
            get { return m_SyohinKubun4Condition; }

        }

        public string SyohinKubun4
        {
            get { return m_SyohinKubun4Condition.Single; }
            set { m_SyohinKubun4Condition.Single = value; }
        }

        public string SyohinKubun4From
        {
            get { return m_SyohinKubun4Condition.From; }
            set { m_SyohinKubun4Condition.From = value; }
        }

        public string SyohinKubun4To
        {
            get { return m_SyohinKubun4Condition.To; }
            set { m_SyohinKubun4Condition.To = value; }
        }

        [XmlIgnore]
        internal StringCondition SyohinKubun5Condition
        {
            get { return m_SyohinKubun5Condition; }

        }

        public string SyohinKubun5
        {
            get { return m_SyohinKubun5Condition.Single; }
            set { m_SyohinKubun5Condition.Single = value; }
        }

        public string SyohinKubun5From
        {
            get { return m_SyohinKubun5Condition.From; }
            set { m_SyohinKubun5Condition.From = value; }
        }

        public string SyohinKubun5To
        {
            get { return m_SyohinKubun5Condition.To; }
            set { m_SyohinKubun5Condition.To = value; }
        }

        [XmlIgnore]
        internal StringCondition SyuShiresakiCondition
        {
            get { return m_SyuShiresakiCondition; }

        }

        public string SyuShiresaki
        {
            get { return m_SyuShiresakiCondition.Single; }
            set { m_SyuShiresakiCondition.Single = value; }
        }

        public string SyuShiresakiFrom
        {
            get { return m_SyuShiresakiCondition.From; }
            set { m_SyuShiresakiCondition.From = value; }
        }

        public string SyuShiresakiTo
        {
            get { return m_SyuShiresakiCondition.To; }
            set { m_SyuShiresakiCondition.To = value; }
        }

        #endregion

        #region Field

        /// <summary>
        /// 入力された抽出条件が不正だった時のメッセージを保持するフィールド
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion

        #region Constructor
        /// <summary>
        /// Creates every StringCondition up front so the public wrappers always have an object to
        /// delegate to, whichever of them a caller or serializer touches first.
        /// </summary>
        public BEMasterPartCondition()
        {
            m_SeihinCodeCondition = new StringCondition(13, "製品（商品）コード");

            m_SyohinCode2Condition = new StringCondition(20, "商品コード２");

            m_SyohinCode3Condition = new StringCondition(20, "商品コード３");

            m_SyohinKubun1Condition = new StringCondition(6, "商品区分１");

            m_SyohinKubun2Condition = new StringCondition(6, "商品区分２");

            m_SyohinKubun3Condition = new StringCondition(6, "商品区分３");

            m_SyohinKubun4Condition = new StringCondition(6, "商品区分４");

            m_SyohinKubun5Condition = new StringCondition(6, "商品区分５");

            m_SyuShiresakiCondition = new StringCondition(13, "主仕入先");
        }
            #endregion

        #region Method

        /// <summary>
        /// 妥当性検証メッセージを取得
        /// </summary>
        /// <returns>TORMETO10番台メソッドに指定する事を前提に作ったエラーメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns only what the last Validate stored: empty before any call and after a
            // passing call, and the joined failure lines after a failing one.
            return m_InvalidMessage;
        }

        /// <summary>
        /// ビジネスエンティティの内容の妥当性の検証
        /// </summary>
        /// <returns>妥当性が確認された場合は <c>True</c>、それ以外の場合は <c>False</c></returns>
        public bool Validate()
        {
            // Collects one line per failed field; the builder is local, so each call starts fresh
            // instead of adding to an earlier result.
            StringBuilder invalidMsgcolor = new StringBuilder();

            // まずはメッセージを初期化
            this.m_InvalidMessage = string.Empty;

            // 製品（商品）コードのチェック(Nulll許可)
            if (!m_SeihinCodeCondition.Validate())
            {
                // A failed condition's message is appended even if it is empty, because AppendLine
                // still adds a line break, and that alone makes the later length check fail.
                invalidMsgcolor.AppendLine(m_SeihinCodeCondition.GetInvalidMessage());
            }

            // 製品名（品名）の存在チェック
            try
            {
                // ValidateString reports a problem by throwing TormetoBEException; it is caught
                // so the remaining fields are still checked. The length limit here is 16.
                StringCondition.ValidateString(SeihinMei, true, SeihinMei, 16, "製品名（品名）");
            }
            catch (TormetoBEException pbe)
            {
                // Only TormetoBEException is caught; any other exception from ValidateString
                // leaves Validate early, with m_InvalidMessage already cleared by the reset above.
                invalidMsgcolor.AppendLine(pbe.Message);
            }

            // 商品コード２のチェック(Nulll許可)
            if (!m_SyohinCode2Condition.Validate())
            {
                invalidMsgcolor.AppendLine(m_SyohinCode2Condition.GetInvalidMessage());
            }

            // 商品コード３のチェック(Nulll許可)
            if (!m_SyohinCode3Condition.Validate())
            {
                invalidMsgcolor.AppendLine(m_SyohinCode3Condition.GetInvalidMessage());
            }

            // 規格・型番の存在チェック
            try
            {
                StringCondition.ValidateString(KikakuKataban, true, KikakuKataban, 16,  "規格・型番");
            }
            catch (TormetoBEException pbe)
            {
                invalidMsgcolor.AppendLine(pbe.Message);
            }

            // 色の妥当性チェック
            try
            {
                // Color and Size use smaller numeric arguments, 7 and 5, than the 16 given to the
                // name and model-number checks.
                StringCondition.ValidateString(Color, true, Color, 7, "色");
            }
            catch (TormetoBEException pbe)
            {
                invalidMsgcolor.AppendLine(pbe.Message);
            }

            // ｻｲｽﾞの妥当性チェック
            try
            {
                StringCondition.ValidateString(Size, true, Size,  5, "ｻｲｽﾞ");
            }
            catch (TormetoBEException pbe)
            {
                invalidMsgcolor.AppendLine(pbe.Message);
            }

            // 商品区分１のチェック(Nulll許可)
            if (!m_SyohinKubun1Condition.Validate())
            {
                // Messages appear in the fixed check order, so a bad SyohinKubun2 and a bad
                // SyuShiresaki give two lines with the SyohinKubun2 line first.
                invalidMsgcolor.AppendLine(m_SyohinKubun1Condition.GetInvalidMessage());
            }

            // 商品区分２のチェック(Nulll許可)
            if (!m_SyohinKubun2Condition.Validate())
            {
                invalidMsgcolor.AppendLine(m_SyohinKubun2Condition.GetInvalidMessage());
            }

            // 商品区分３のチェック(Nulll許可)
            if (!m_SyohinKubun3Condition.Validate())
            {
                invalidMsgcolor.AppendLine(m_SyohinKubun3Condition.GetInvalidMessage());
            }

            // 商品区分４のチェック(Nulll許可)
            if (!m_SyohinKubun4Condition.Validate())
            {
                invalidMsgcolor.AppendLine(m_SyohinKubun4Condition.GetInvalidMessage());
            }

            // 商品区分５のチェック(Nulll許可)
            if (!m_SyohinKubun5Condition.Validate())
            {
                invalidMsgcolor.AppendLine(m_SyohinKubun5Condition.GetInvalidMessage());
            }

            // 主仕入先のチェック(Nulll許可)
            if (!m_SyuShiresakiCondition.Validate())
            {
                invalidMsgcolor.AppendLine(m_SyuShiresakiCondition.GetInvalidMessage());
            }

            // Any appended text, even a lone line break, counts as a failure; two failing fields,
            // for example, give a two-line message and a false result.
            if (0 < invalidMsgcolor.Length)
            {
                // The stored message keeps the trailing line break added by the last AppendLine.
                this.m_InvalidMessage = invalidMsgcolor.ToString();
                return false;
            }

            // Reached only when no check appended anything; m_InvalidMessage then stays empty from
            // the reset at the start.
            return true;
        }

        #endregion

    }
}
