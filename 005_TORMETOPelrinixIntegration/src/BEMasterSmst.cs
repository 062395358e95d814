/*
 * Holds one unit row for a product, keyed by the product code and a unit code. The unit code is
 * kept as a PkbnType and exposed as a checked short, the same way BEMasterSms exposes its coded
 * fields.
 */
using System;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using System.Xml.Serialization;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// TORMETO.Pelrinix.BusinessEntity.NmasterBE_商品単位マスタ
    /// </summary>
    [Serializable]
    public class BEMasterSmst : BusinessEntityBase
    {
        /// <summary>
        /// 商品コード
        /// </summary>
        public string SyohinCode { get; set; }

        /// <summary>
        /// 単位区分(int)
        /// </summary>
        [XmlIgnore]
        internal PkbnType TaniKubunEnum { get; set; }

        /// <summary>
        /// 単位区分(short)
        /// </summary>
        public short TaniKubun
        {
            get
            {
                return (short)this.TaniKubunEnum;
            }
            set
            {
                // A number that is not a declared PkbnType member throws, and the previous unit
                // code remains.
                if (Enum.IsDefined(typeof(PkbnType), (int)value))
                {
                    this.TaniKubunEnum = (PkbnType)value;
                    return;
                }
                throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "単位区分"));
            }
        }

        /// <summary>
        /// 単位
        /// </summary>
        public string Tani { get; set; }

        /// <summary>
        /// 入数
        /// </summary>
        public decimal Irisu { get; set; }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public BEMasterSmst()
            : base()
        {
            this.SyohinCode = String.Empty;
            // Starts at Sonomama, the same default BEMasterSms gives its sales and purchase unit
            // codes.
            this.TaniKubunEnum = PkbnType.Sonomama;
            this.Tani = String.Empty;
            this.Irisu = Decimal.Zero;
            this.Comment = String.Empty;
        }
    }
}
