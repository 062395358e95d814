/*
 * Holds the header of a BEInputTEH record: its ID and number, order and due dates, product,
 * quantity digit setting, Seisakusu and SeisakuRuikei, and department, person, project and
 * warehouse fields, plus audit and spare fields. Dates follow the int/IntDate pattern, where an
 * invalid value becomes IntDate.Empty without error. SuryoKeta throws for codes the Digit enum
 * lacks. The constructor sets strings to empty and counts to zero, and stamps both audit dates
 * with the current time.
 */
using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;

using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 手配入力情報ヘッダ部 基幹メッセージ用BE
    /// </summary>
    [System.Serializable]
    public class BEInputTEHH : BusinessEntityBase
    {
        #region プロパティ

        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// 手配No
        /// </summary>
        public int TehaiNo
        {
            get;
            set;
        }

        /// <summary>
        /// 発注日IntDateのEnum
        /// </summary>
        [XmlIgnore]
        internal IntDate HachubiIntDate { get; set; }

        /// <summary>
        /// 発注日
        /// </summary>
        public int Hachubi
        {
            get
            {
                // HachubiIntDate is not set by the constructor, so a new header returns
                // default(IntDate) here until Hachubi is assigned.
                return (int)this.HachubiIntDate;
            }
            set
            {
                // An invalid order date is replaced by IntDate.Empty instead of throwing, so a
                // malformed date in a message silently becomes an empty date.
                if (ValidateTool.ValidateIntDate((IntDate)value))
                {
                    this.HachubiIntDate = (IntDate)value;
                }
                else
                {
                    this.HachubiIntDate = IntDate.Empty;
                }
            }
        }

        /// <summary>
        /// 納期IntDateのEnum
        /// </summary>
        [XmlIgnore]
        internal IntDate NokiIntDate { get; set; }

        /// <summary>
        /// 納期
        /// </summary>
        public int Noki
        {
            get
            {
                return (int)this.NokiIntDate;
            }
            set
            {
                // Same rule as Hachubi: ValidateTool decides, and failure stores IntDate.Empty
                // without an exception.
                if (ValidateTool.ValidateIntDate((IntDate)value))
                {
                    this.NokiIntDate = (IntDate)value;
                }
                else
                {
                    this.NokiIntDate = IntDate.Empty;
                }
            }
        }

        /// <summary>
        /// 製品コード
        /// </summary>
        public string SeihinCode
        {
            // Not set by the constructor, so SeihinCode stays null until assigned, while SeihinMei
            // and SeihinMei2 start empty.
            get;
            set;
        }

        /// <summary>
        /// 製品名
        /// </summary>
        public string SeihinMei
        {
            get;
            set;
        }

        /// <summary>
        /// 製品名２
        /// </summary>
        public string SeihinMei2
        {
            get;
            set;
        }

        /// <summary>
        /// 数量小数桁
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.Tools.Digit SuryoKetaEnum { get; set; }

        /// <summary>
        /// 数量小数桁
        /// </summary>
        /// <exception cref="T:TORMETO.ApplicationIntegration.TormetoIntegratedException">
        /// 	<para>
        /// 文字列がデータ内にない状態が設定されたとき。
        /// </para>
        /// 	</exception>
        public Int16 SuryoKeta
        {
            get
            {
                return (Int16)this.SuryoKetaEnum;
            }
            set
            {
                // Any number Digit does not define throws TormetoIntegratedException, quoting that
                // number, and SuryoKetaEnum keeps its previous value.
                if (Enum.IsDefined(typeof(Digit), (int)value))
                {
                    this.SuryoKetaEnum =  ( Digit )value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", (int)value, "数量小数桁"));
                }
            }
        }

        /// <summary>
        /// 製作数
        /// </summary>
        public decimal Seisakusu
        {
            get;
            set;
        }

        /// <summary>
        /// 単位
        /// </summary>
        public string Tani
        {
            get;
            set;
        }

        /// <summary>
        /// 製作累計
        /// </summary>
        public decimal SeisakuRuikei
        {
            get;
            set;
        }

        /// <summary>
        /// 部門コード
        /// </summary>
        public string BumonCode
        {
            get;
            set;
        }

        /// <summary>
        /// 部門名
        /// </summary>
        public string BumonMei
        {
            get;
            set;
        }

        /// <summary>
        /// 部門倉庫
        /// </summary>
        public string BumonSoko
        {
            get;
            set;
        }

        /// <summary>
        /// 担当者コード
        /// </summary>
        public string TantosyaCode
        {
            get;
            set;
        }

        /// <summary>
        /// 担当者名
        /// </summary>
        public string TantosyaMei
        {
            get;
            set;
        }

        /// <summary>
        /// プロジェクトコード
        /// </summary>
        public string ProCode
        {
            get;
            set;
        }

        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProMei
        {
            get;
            set;
        }

        /// <summary>
        /// 倉庫コード
        /// </summary>
        public string SokoCode
        {
            get;
            set;
        }

        /// <summary>
        /// 登録ユーザ
        /// </summary>
        public int TorokuUser
        {
            get;
            set;
        }

        /// <summary>
        /// 登録プログラム名
        /// </summary>
        public string TorokuProgram
        {
            get;
            set;
        }

        /// <summary>
        /// 登録日
        /// </summary>
        public DateTime Torokubi
        {
            get;
            set;
        }

        /// <summary>
        /// 更新ユーザ
        /// </summary>
        public int KosinUser
        {
            get;
            set;
        }

        /// <summary>
        /// 更新プログラム名
        /// </summary>
        public string KosinProgram
        {
            get;
            set;
        }

        /// <summary>
        /// 更新日
        /// </summary>
        public DateTime Kosinbi
        {
            get;
            set;
        }

        /// <summary>
        /// 整数項目予備１
        /// </summary>
        public Int16 YobiShort1
        {
            get;
            set;
        }

        /// <summary>
        /// 数量項目予備１
        /// </summary>
        public decimal YobiDecimal1
        {
            get;
            set;
        }

        /// <summary>
        /// 文字項目予備１
        /// </summary>
        public string YobiString1
        {
            get;
            set;
        }

        /// <summary>
        /// 文字項目予備２
        /// </summary>
        public string YobiString2
        {
            get;
            set;
        }

        /// <summary>
        /// 文字項目予備３
        /// </summary>
        public string YobiString3
        {
            get;
            set;
        }

        #endregion
        #region 処理プロパティ・メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputTEHH()
            : base()
        {
            this.Id = 0;
            this.TehaiNo = 0;
            // Only the due date is reset to IntDate.Empty; the order date is left at
            // default(IntDate).
            this.NokiIntDate = IntDate.Empty;
            this.SeihinMei = string.Empty;
            this.SeihinMei2 = string.Empty;
            // This goes through the public setter, so the Enum.IsDefined check runs during
            // construction and succeeds only while Digit has a member with value 0.
            this.SuryoKeta = 0;
            this.Tani = string.Empty;
            this.BumonCode = string.Empty;
            this.BumonMei = string.Empty;
            this.BumonSoko = string.Empty;
            this.TantosyaCode = string.Empty;
            this.TantosyaMei = string.Empty;
            this.ProCode = string.Empty;
            this.ProMei = string.Empty;
            this.SokoCode = string.Empty;
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            // The two audit dates are separate DateTime.Now readings of local time, so Torokubi
            // and Kosinbi can differ slightly on a new header.
            this.Torokubi = System.DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = System.DateTime.Now;
            this.YobiShort1 = 0;
            this.YobiDecimal1 = 0;
            this.YobiString1 = string.Empty;
            this.YobiString2 = string.Empty;
            this.YobiString3 = string.Empty;
        }

        #endregion
    }
}
