/*
 * Holds and checks the output conditions for a payment statement. The settlement form is stored as
 * an enum behind a short property that accepts only 0 (ShimeBi) and 4 (Shiresaki). The closing
 * day, settlement period and supplier code live in condition objects created by the constructor.
 * Validate always checks the form and the period, then checks the closing day only for ShimeBi and
 * the supplier code only for Shiresaki, and joins the messages for GetInvalidMessage.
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
    /// 支払明細書出力条件情報
    /// </summary>
    /// <remarks>
    /// ビジネスエンティティクラス
    /// </remarks>
    [Serializable]
    public class BEShiharaiMeisaisyoCondition : BusinessEntityBase ,IBusinessEntityBase
    {
        /// <summary>
        /// Starts at the enum's default value. Validate reports the form as missing unless this
        /// equals ShimeBi or Shiresaki.
        /// </summary>
        private TORMETO.Pelrinix.BusinessEntity.SeikyuSeisanKeitaiType m_SeisanKeitai;
		/// <summary>
		/// 支払形態を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:支払形態
		/// 戻り値:支払形態
		/// </value>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.SeikyuSeisanKeitaiType SeisanKeitaiEnum
        {
            get
            {
                return this.m_SeisanKeitai;
            }
            private set
            {
                this.m_SeisanKeitai = value;
            }
        }
        /// <summary>
        /// 支払形態を取得、設定
        /// </summary>
        /// <value>
        /// 入力値:支払形態
        /// 戻り値:支払形態
        /// </value>
        public short SeisanKeitai
        {
            get
            {
                // Only two members have codes: ShimeBi is 0 and Shiresaki is 4. Any other stored
                // member makes the getter throw.
                switch (this.SeisanKeitaiEnum)
                {
                    case TORMETO.Pelrinix.BusinessEntity.SeikyuSeisanKeitaiType.ShimeBi:
                        return 0;
                    case TORMETO.Pelrinix.BusinessEntity.SeikyuSeisanKeitaiType.Shiresaki:
                        return 4;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", this.SeisanKeitaiEnum, "精算形態"));
                }
            }
            set
            {
                // This is the inverse of the getter; for example, 4 stores Shiresaki, while 1, 2
                // or 3 throw and leave the form unchanged.
                switch (value)
                {
                    case 0:
                        this.SeisanKeitaiEnum = TORMETO.Pelrinix.BusinessEntity.SeikyuSeisanKeitaiType.ShimeBi;
                        break;
                    case 4:
                        this.SeisanKeitaiEnum = TORMETO.Pelrinix.BusinessEntity.SeikyuSeisanKeitaiType.Shiresaki;
                        break;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "精算形態"));
                }
            }
        }

        private ShortCondition m_ShiharaiShimebiCondition;
		/// <summary>
		/// 支払締日を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:支払締日
		/// 戻り値:支払締日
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
		/// 支払締日を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:支払締日
		/// 戻り値:支払締日
		/// </value>
        public short ShiharaiShimebi
        {
            get
            {
                return this.m_ShiharaiShimebiCondition.Single;
            }
            set
            {
                this.m_ShiharaiShimebiCondition.Single = value;
            }
        }

        private IntDateCondition m_SeisanKikanCondition;
		/// <summary>
		/// 精算期間を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:精算期間
		/// 戻り値:精算期間
		/// </value>
        [XmlIgnore]
        internal IntDateCondition SeisanKikanCondition
        {
            get
            {
                return this.m_SeisanKikanCondition;
            }
        }
		/// <summary>
		/// 精算期間Fromを取得、設定
		/// </summary>
		/// <value>
		/// 入力値:精算期間Fromの日付(yyyymmdd)
		/// 戻り値:精算期間Fromの日付(yyyymmdd)
		/// </value>
        public int SeisanKikanFrom
        {
            get
            {
                return this.m_SeisanKikanCondition.From_Int;
            }
            set
            {
                this.m_SeisanKikanCondition.From_Int = value;
            }
        }

		/// <summary>
		/// 精算期間Toを取得、設定
		/// </summary>
		/// <value>
		/// 入力値:精算期間Toの日付(yyyymmdd)
		/// 戻り値:精算期間Toの日付(yyyymmdd)
		/// </value>
        public int SeisanKikanTo
        {
            get
            {
                return this.m_SeisanKikanCondition.To_Int;
            }
            set
            {
                this.m_SeisanKikanCondition.To_Int = value;
            }
        }

        private StringCondition m_ShiresakiCodeCondition;
		/// <summary>
		/// 仕入先コードを取得、設定
		/// </summary>
		/// <value>
		/// 入力値:仕入先コード
		/// 戻り値:仕入先コード
		/// </value>
        [XmlIgnore]
        internal StringCondition ShiresakiCodeCondition
        {
            get
            {
                return this.m_ShiresakiCodeCondition;
            }
        }

		/// <summary>
		/// 仕入先コードを取得、設定
		/// </summary>
		/// <value>
		/// 入力値:仕入先コード
		/// 戻り値:仕入先コード
		/// </value>
        public string ShiresakiCode
        {
            get
            {
                return this.m_ShiresakiCodeCondition.Single;
            }
            set
            {
                this.m_ShiresakiCodeCondition.Single = value;
            }
        }

        /// <summary>
        /// 検証エラーメッセージ。
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// 支払明細書出力条件情報クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BEShiharaiMeisaisyoCondition()
		{
			// Creates the three condition objects with their labels; the closing day takes 0 and
			// 99, and the supplier code takes 13.
			this.m_ShiharaiShimebiCondition = new ShortCondition(0, 99, "支払締日");
			this.m_SeisanKikanCondition = new IntDateCondition("精算期間");
			this.m_ShiresakiCodeCondition = new StringCondition(13, "仕入先コード");
        }

        /// <summary>
        /// 検証エラーメッセージを取得します。
        /// </summary>
        /// <returns>検証エラーメッセージ。</returns>
        public string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// ビジネスエンティティクラスのプロパティの値が正当かチェックします。
        /// </summary>
        /// <returns>正当でない場合は、false を返します。</returns>
        public bool Validate()
        {
            StringBuilder newMsg = new StringBuilder();
            this.m_InvalidMessage = string.Empty;

			// Reads the field directly. Since the setter stores only these two members, this check
			// catches a form that was never set while the enum's default matches neither of them.
			if(this.m_SeisanKeitai != TORMETO.Pelrinix.BusinessEntity.SeikyuSeisanKeitaiType.ShimeBi
					&& this.m_SeisanKeitai != TORMETO.Pelrinix.BusinessEntity.SeikyuSeisanKeitaiType.Shiresaki)
			{
				newMsg.AppendLine( string.Format( "'{0}'が指定されていません。" , "精算形態") );
			}

			// The period is checked whatever the form is.
			if(this.m_SeisanKikanCondition.Validate() == false)
			{
				newMsg.AppendLine(m_SeisanKikanCondition.GetInvalidMessage());
			}

			// The form decides which other condition is checked. With form 4, the closing day is
			// not checked even if it holds a bad value, and with form 0 the supplier code is not
			// checked.
			if(this.m_SeisanKeitai == TORMETO.Pelrinix.BusinessEntity.SeikyuSeisanKeitaiType.ShimeBi)
			{
				if(this.m_ShiharaiShimebiCondition.Validate() == false )
				{
					newMsg.AppendLine(m_ShiharaiShimebiCondition.GetInvalidMessage());
				}
			}
			else if(this.m_SeisanKeitai == TORMETO.Pelrinix.BusinessEntity.SeikyuSeisanKeitaiType.Shiresaki)
			{
				if(this.m_ShiresakiCodeCondition.Validate() == false )
				{
					newMsg.AppendLine(m_ShiresakiCodeCondition.GetInvalidMessage());
				}
			}

			// Any appended line makes the length positive, so the result is false and the joined
			// text is kept for GetInvalidMessage.
			if(0 < newMsg.Length)
			{
				this.m_InvalidMessage = newMsg.ToString();
				return false;
			}

            return true;
        }
    }
}
