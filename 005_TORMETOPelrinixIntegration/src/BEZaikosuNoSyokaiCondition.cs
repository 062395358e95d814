/*
 * Holds the search condition for the stock-detail query: a selected product classification item,
 * product code, classification code, warehouse code and a per-lot totalling flag. The code setters
 * turn null into an empty string and trim trailing whitespace, so the rest of the class only ever
 * sees non-null strings. Selecting a classification item also defaults its query operator to
 * Equal. Validate checks the length of each code through StringCondition.ValidateString and
 * collects every failure into one message that GetInvalidMessage returns.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///  在庫数の詳細取得用条件BE
    /// </summary>
    [Serializable]
    public class BEZaikosuNoSyokaiCondition 
        : BusinessEntityBase, IBusinessEntityBase
    {

        #region Field
        /// <summary>選択した商品区分項目</summary>
        private KomokuID m_SelectedSyohinKubun = KomokuID.SyoCode;
        /// <summary>商品コード</summary>
        private string m_SyohinCode = string.Empty;
        /// <summary>商品区分</summary>
        private string m_SyohinKubun = string.Empty;
        /// <summary>倉庫コード</summary>
        private string m_SokoCode = string.Empty;
        /// <summary>妥当性エラー時</summary>
        private string m_InvalidMessage = string.Empty;

        #endregion



        #region Constructor


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEZaikosuNoSyokaiCondition()
        {
        }


        #endregion

        #region Property

        #region 集計商品区分

        /// <summary>
        /// 項目：集計商品区分（enum用）
        /// </summary>
        [XmlIgnore]
        internal WhereQueryOperator SelectedSyohinKubunOperator;
        /// <summary>
        /// Kept out of XML, so the selection is serialized only as the short code of
        /// SelectedSyohinKubun.
        /// </summary>
        [XmlIgnore]
        internal KomokuID SelectedSyohinKubunEnum
        {
            get { return this.m_SelectedSyohinKubun; }
            private set
            {
                this.m_SelectedSyohinKubun = value;

                // The operator is filled in only when it is still None, so one set explicitly
                // beforehand is kept. The field initializer above bypasses this setter, so the
                // operator changes only once SelectedSyohinKubun is assigned.
                if (SelectedSyohinKubunOperator == WhereQueryOperator.None)
                {
                    SelectedSyohinKubunOperator = WhereQueryOperator.Equal;   // = ?
                }
            }
        }


        /// <summary>
        /// 項目：集計商品区分
        /// </summary>
        public short SelectedSyohinKubun
        {
            get
            {
                // Maps SyoCode to 0 and SyoKubun1Code to SyoKubun5Code to 1 to 5. Any other enum
                // value throws.
                switch (this.SelectedSyohinKubunEnum)
                {
                    case KomokuID.SyoCode: return 0;
                    case KomokuID.SyoKubun1Code: return 1;
                    case KomokuID.SyoKubun2Code: return 2;
                    case KomokuID.SyoKubun3Code: return 3;
                    case KomokuID.SyoKubun4Code: return 4;
                    case KomokuID.SyoKubun5Code: return 5;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", this.SelectedSyohinKubunEnum, "集計商品区分"));
                }
            }
            set
            {
                // The inverse table. Setting 2, for example, stores SyoKubun2Code and, through the
                // private setter, may set the operator.
                switch (value)
                {
                    case 0: this.SelectedSyohinKubunEnum = KomokuID.SyoCode; break;
                    case 1: this.SelectedSyohinKubunEnum = KomokuID.SyoKubun1Code; break;
                    case 2: this.SelectedSyohinKubunEnum = KomokuID.SyoKubun2Code; break;
                    case 3: this.SelectedSyohinKubunEnum = KomokuID.SyoKubun3Code; break;
                    case 4: this.SelectedSyohinKubunEnum = KomokuID.SyoKubun4Code; break;
                    case 5: this.SelectedSyohinKubunEnum = KomokuID.SyoKubun5Code; break;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "集計商品区分"));
                }
            }
        }
        #endregion

        #region 商品コード
        /// <summary>
        /// 項目：商品コード
        /// </summary>
        public string SyohinCode
        {
            get { return m_SyohinCode; }
            set
            {
                // Null becomes empty, and only trailing whitespace is removed, so "A01  " is
                // stored as "A01" while leading spaces stay.
                m_SyohinCode = ( value ?? string.Empty ).TrimEnd();
            }
        }
        #endregion

        #region 商品区分
        /// <summary>
        /// 項目：商品区分
        /// </summary>
        public string SyohinKubun
        {
            get { return m_SyohinKubun; }
            set
            {
                m_SyohinKubun = ( value ?? string.Empty ).TrimEnd();
            }
        }
        #endregion

        #region 倉庫コード
        /// <summary>
        /// 項目：倉庫コード
        /// </summary>
        public string SokoCode
        {
            get { return m_SokoCode; }
            set
            {
                m_SokoCode = ( value ?? string.Empty ).TrimEnd();
            }
        }
        #endregion

        #region ロット別集計
        /// <summary>
        /// 項目：ロット別集計
        /// </summary>
        public bool IsLotBetsuSyukei { get; set; }
        #endregion
        #endregion

        #region 妥当性チェック関係
        public string GetInvalidMessage()
        {
            return m_InvalidMessage;
        }

        public bool Validate()
        {
            StringBuilder invalidMessage = new StringBuilder();
            // Cleared first so that a passing run reports no stale message.
            m_InvalidMessage = string.Empty;

            try
            {
                // The product code is limited to 13. Only TormetoBEException is caught and
                // collected; any other exception type propagates out of Validate.
                StringCondition.ValidateString(SyohinCode, true, SyohinCode, 13, "商品コード");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            try
            {
                // The classification code is limited to 6, and a failure here does not stop the
                // warehouse check below.
                StringCondition.ValidateString(SyohinKubun, true, SyohinKubun, 6, "商品区分コード");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            try
            {
                StringCondition.ValidateString(SokoCode, true, SokoCode, 6, "倉庫コード");
            }
            catch (TormetoBEException ex)
            {
                invalidMessage.AppendLine(ex.Message);
            }

            // Any collected text marks the condition invalid. The joined lines are stored for
            // GetInvalidMessage and false is returned.
            if (0 < invalidMessage.Length)
            {
                m_InvalidMessage = invalidMessage.ToString();
                return false;
            }

            return true;
        } 
        #endregion

    }
}
