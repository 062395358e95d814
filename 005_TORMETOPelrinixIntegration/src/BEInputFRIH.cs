/*
 * Holds the header of an input record: an ID, dates, a slip number, two location codes and names,
 * audit fields, reserve fields and approval data. Dates are held as internal IntDate properties
 * behind public int properties. Their setters replace any date that ValidateTool.ValidateIntDate
 * rejects with IntDate.Empty. SyoninFlag wraps the internal ApprovalType and throws
 * TormetoIntegratedException for undefined values. The constructor leaves FurikaebiIntDate and
 * both location codes unassigned, and sets the other fields to zero, empty, the current time or
 * Approved.
 */
using System;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///　振替情報入力ビューエンティティ(伝票)
    /// </summary>
    [Serializable]
    public class BEInputFRIH : BusinessEntityBase
    {
        #region "プロパティ"

        /// <summary>
        /// 振替伝票IDを取得・設定します。
        /// </summary>
        public int Id
        {
            get;
            set;
        }

        /// <summary>
        /// 振替日をintDateで取得する．
        /// </summary>
        [XmlIgnore]
        internal IntDate FurikaebiIntDate
        {
            // XmlIgnore keeps the IntDate out of serialization, and Furikaebi carries it as an int
            // instead.
            get;
            set;
        }

        /// <summary>
        /// 振替日を取得・設定する．
        /// </summary>
        public int Furikaebi
        {
            // Returns the int form of whatever IntDate is stored. After a rejected set, that is
            // the int form of IntDate.Empty rather than the value given.
            get { return (int)this.FurikaebiIntDate; }
            set 
            {
                // An invalid date does not throw; it is silently replaced by IntDate.Empty, so
                // callers have to compare the value they read back to detect rejection.
                this.FurikaebiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }

        /// <summary>
        /// 振替伝票No.を取得・設定します。
        /// </summary>
        public int DenpyoNo
        {
            // DenpyoNo is a plain int with no check here, and the constructor starts it at 0.
            get;
            set;
        }

        /// <summary>
        /// 出荷倉庫コードを取得・設定します。
        /// </summary>
        public string SyukaSokoCode
        {
            get;
            set;
        }

        /// <summary>
        /// 出荷倉庫名を取得・設定します。
        /// </summary>
        public string SyukaSokoMei
        {
            get;
            set;
        }

        /// <summary>
        /// 入荷倉庫コードを取得・設定します。
        /// </summary>
        public string NyukaSokoCode
        {
            get;
            set;
        }

        /// <summary>
        /// 入荷倉庫名を取得・設定します。
        /// </summary>
        public string NyukaSokoMei
        {
            get;
            set;
        }

        /// <summary>
        /// 登録担当者Idを取得・設定します。
        /// </summary>
        public int TorokuUser
        {
            get;
            set;
        }

        /// <summary>
        /// 登録プログラム名を取得・設定します。
        /// </summary>
        public string TorokuProgram
        {
            get;
            set;
        }

        /// <summary>
        /// 登録日を取得・設定します。
        /// </summary>
        public DateTime Torokubi
        {
            get;
            set;
        }

        /// <summary>
        /// 更新担当者Idを取得・設定します。
        /// </summary>
        public int KosinUser
        {
            get;
            set;
        }

        /// <summary>
        /// 更新プログラム名を取得・設定します。
        /// </summary>
        public string KosinProgram
        {
            get;
            set;
        }

        /// <summary>
        /// 更新日を取得・設定します。
        /// </summary>
        public DateTime Kosinbi
        {
            get;
            set;
        }

        /// <summary>
        /// 予備Shortを取得・設定します。
        /// </summary>
        public short YobiShort1
        {
            get;
            set;
        }

        /// <summary>
        /// 予備Decimalを取得・設定します。
        /// </summary>
        public decimal YobiDecimal1
        {
            get;
            set;
        }

        /// <summary>
        /// 予備String1を取得・設定します。
        /// </summary>
        public string YobiString1
        {
            get;
            set;
        }

        /// <summary>
        /// 予備String2を取得・設定します。
        /// </summary>
        public string YobiString2
        {
            get;
            set;
        }

        /// <summary>
        /// 予備String3を取得・設定します。
        /// </summary>
        public string YobiString3
        {
            get;
            set;
        }

        /// <summary>
        /// 承認フラグ(Enum)を取得・設定します。
        /// </summary>
        [XmlIgnore]
        internal ApprovalType SyoninFlagEnum
        {
            get;
            set;
        }

        /// <summary>
        /// 承認フラグを取得・設定します。
        /// </summary>
        public short SyoninFlag
        {
            get { return (short)this.SyoninFlagEnum; }
            set
            {
                // Widened to int for Enum.IsDefined. An undefined short throws with the label
                // 承認フラグ and leaves SyoninFlagEnum unchanged.
                if (Enum.IsDefined(typeof(ApprovalType), (int)value))
                {
                    this.SyoninFlagEnum = (ApprovalType)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "承認フラグ"));
            }
        }

        /// <summary>
        /// 承認担当者Idを取得・設定します。
        /// </summary>
        public int SyoninUser
        {
            get;
            set;
        }

        /// <summary>
        /// 承認日をintDateで取得する．
        /// </summary>
        [XmlIgnore]
        internal IntDate SyoninbiIntDate
        {
            get;
            set;
        }

        /// <summary>
        /// 承認日を取得・設定する．
        /// </summary>
        public int Syoninbi
        {
            get { return (int)this.SyoninbiIntDate; }
            set
            {
                // Same fallback as Furikaebi: an approval date rejected by ValidateIntDate is
                // stored as IntDate.Empty.
                this.SyoninbiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public BEInputFRIH()
        {
            this.Id = 0;

            this.DenpyoNo = 0;

            this.SyukaSokoMei = string.Empty;

            this.NyukaSokoMei = string.Empty;

            this.TorokuUser = 0;

            this.TorokuProgram = string.Empty;

            // Both the registration and update timestamps take the local time at construction, so
            // callers have to overwrite them to carry stored values.
            this.Torokubi = DateTime.Now;

            this.KosinUser = 0;

            this.KosinProgram = string.Empty;
            
            this.Kosinbi = DateTime.Now;

            this.YobiShort1 = 0;

            this.YobiDecimal1 = decimal.Zero;

            this.YobiString1 = string.Empty;

            this.YobiString2 = string.Empty;

            this.YobiString3 = string.Empty;

            // A new header starts as Approved, while SyoninUser is 0 and Syoninbi is
            // IntDate.Empty.
            this.SyoninFlagEnum = ApprovalType.Approved;

            this.SyoninUser = 0;

            this.SyoninbiIntDate = IntDate.Empty;
        }
    }
}
