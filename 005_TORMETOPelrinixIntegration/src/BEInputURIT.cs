using System;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System.Xml.Serialization;
 
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 受注伝票トレイラのクラスです。XmlSerializeされます。
    /// This is the class of order form trailer. The class is XmlSerialized.
    /// </summary>
    [Serializable]
    public class BEInputURIT : BusinessEntityBase
    {
 
        /// <summary>
        /// ８９．ヘッダＩＤを取得・設定します。
        /// This acquires and sets 89.header Id.
        /// </summary>
        public int HeaderId { get; set; }
        /// <summary>
        /// ９０．金額合計を取得・設定します。
        /// 90.total amount. This acquires and sets the value.
        /// </summary>
        public decimal KingakuGokei { get; set; }
        /// <summary>
        /// ９１．外税額合計を取得・設定します。
        /// This acquires and sets 91.total outside tax.
        /// </summary>
        public decimal SotoZeiGokei { get; set; }
 
        /// <summary>
        /// BEInputURITクラスの新しいインスタンスを初期化します。
        /// This initializes a new instance of the BEInputURIT class.
        /// </summary>
        public BEInputURIT()
            : base()
        {
            // The trailer starts with no header link and with zero totals, and this constructor
            // does not compute the totals from the detail lines.
            this.HeaderId = (int)0;
            this.KingakuGokei = 0;
            this.SotoZeiGokei = 0;
        }
    }
}
