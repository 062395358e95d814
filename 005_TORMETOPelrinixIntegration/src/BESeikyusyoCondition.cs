/*
 * Holds the conditions for printing invoices and checks that they fit the chosen billing form. The
 * form is exposed as an Int16 code, and the remaining public properties write into three condition
 * objects created by the constructor. Validate always checks the billing period. It checks the
 * closing day only for the Tokuisaki form and the customer code only for the SeikyusakiTokuisaki
 * form. It collects the failures into the message that GetInvalidMessage returns.
 */
using System;
using System.Xml.Serialization;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using System.Text;

namespace TORMETO.Pelrinix.Integration
{
    [System.SerializableAttribute()]
    public class BESeikyusyoCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region フィールド

        /// <summary>
        /// The field starts at the enum's default value. Only the SeikyuKeitai setter limits it to
        /// the two supported forms.
        /// </summary>
        private SeikyuSeisanKeitaiType m_SeikyuKeitai;

        private ShortCondition m_SeikyuShimebiCondition;

        private IntDateCondition m_SeikyuKikanCondition;

        private StringCondition m_TokuisakiCodeCondition;

        /// <summary>
        /// メッセージ保持用変数
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion


        #region コンストラクタ

        public BESeikyusyoCondition()
        {
            // The conditions are created up front because the public properties write straight
            // into them, including during XML deserialization.
            this.m_SeikyuShimebiCondition = new ShortCondition(0, 99, "請求締日");
            this.m_SeikyuKikanCondition = new IntDateCondition("請求期間");
            this.m_TokuisakiCodeCondition = new StringCondition(13, "得意先コード");
        }
        #endregion


        #region プロパティ

        [XmlIgnore]
        internal SeikyuSeisanKeitaiType SeikyuKeitaiEnum
        {
            get { return this.m_SeikyuKeitai; }
            private set { this.m_SeikyuKeitai = value; }
        }
        public Int16 SeikyuKeitai
        {
            get
            {
                // Only two forms are exposed, as codes 0 and 4. Any other code throws on set, and
                // any other stored enum value throws on read.
                switch (this.SeikyuKeitaiEnum)
                {
                    case SeikyuSeisanKeitaiType.Tokuisaki: return 0;
                    case SeikyuSeisanKeitaiType.SeikyusakiTokuisaki: return 4;
                    default: throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", this.SeikyuKeitaiEnum, "請求形態"));
                }
            }
            set
            {
                switch (value)
                {
                    case 0: this.SeikyuKeitaiEnum = SeikyuSeisanKeitaiType.Tokuisaki; break;
                    case 4: this.SeikyuKeitaiEnum = SeikyuSeisanKeitaiType.SeikyusakiTokuisaki; break;
                    default: throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "請求形態"));
                }
            }
        }

        [XmlIgnore]
        internal ShortCondition SeikyuShimebiCondition { get { return this.m_SeikyuShimebiCondition; } }
        public Int16 SeikyuShimebi
        {
            get { return this.m_SeikyuShimebiCondition.Single; }
            set { this.m_SeikyuShimebiCondition.Single = value; }
        }
        [XmlIgnore]
        internal IntDateCondition SeikyuKikanCondition { get { return this.m_SeikyuKikanCondition; } }
        public Int32 SeikyuKikanFrom
        {
            get { return this.m_SeikyuKikanCondition.From_Int; }
            set { this.m_SeikyuKikanCondition.From_Int = value; }
        }
        public Int32 SeikyuKikanTo
        {
            get { return this.m_SeikyuKikanCondition.To_Int; }
            set { this.m_SeikyuKikanCondition.To_Int = value; }
        }
        [XmlIgnore]
        internal StringCondition TokuisakiCodeCondition { get { return this.m_TokuisakiCodeCondition; } }
        public string TokuisakiCode
        {
            // TokuisakiCode is stored as the Single value of the customer-code condition, which
            // Validate checks only for the SeikyusakiTokuisaki form.
            get { return this.m_TokuisakiCodeCondition.Single; }
            set { this.m_TokuisakiCodeCondition.Single = value; }
        }
        #endregion



        #region パプリックメソッド

        /// <summary>
        /// 無効メッセージの取得
        /// </summary>
        public string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        public bool Validate()
        {
            var sb = new StringBuilder();
            this.m_InvalidMessage = string.Empty;

            // The setter already rejects other codes, so this catches only a field still holding
            // its initial value when that value is neither supported form.
            if (this.m_SeikyuKeitai != SeikyuSeisanKeitaiType.Tokuisaki &&
                this.m_SeikyuKeitai != SeikyuSeisanKeitaiType.SeikyusakiTokuisaki)
            {
                sb.AppendLine(string.Format("'{0}'が指定されていません。", "請求形態"));
            }

            if (!this.m_SeikyuKikanCondition.Validate())
            {
                sb.AppendLine(this.m_SeikyuKikanCondition.GetInvalidMessage());
            }

            // Only the condition that belongs to the chosen form is checked. For example, with
            // form 4 an invalid closing day still passes, because only the customer code is
            // validated.
            if (this.m_SeikyuKeitai == SeikyuSeisanKeitaiType.Tokuisaki)
            {
                if (!this.m_SeikyuShimebiCondition.Validate())
                {
                    sb.AppendLine(this.m_SeikyuShimebiCondition.GetInvalidMessage());
                }
            }
            else if (this.m_SeikyuKeitai == SeikyuSeisanKeitaiType.SeikyusakiTokuisaki)
            {
                if (!this.m_TokuisakiCodeCondition.Validate())
                {
                    sb.AppendLine(this.m_TokuisakiCodeCondition.GetInvalidMessage());
                }

            }

            // Any appended line makes the call fail, and the collected text becomes the message
            // returned by GetInvalidMessage.
            if (0 < sb.Length)
            {
                this.m_InvalidMessage = sb.ToString();
                return false;
            }
            return true;
        }
        #endregion
    }
}
