using System;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Integration;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    ///     得意先の基本情報マスタのだ。
    /// </summary>
    [Serializable()]
    public class BEMasterCms : BusinessEntityBase
    {
        /// <summary>
        /// Version stamp. The constructor sets it to 1.
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        ///     相手先ＩＤのだ。
        /// </summary>
        public int AitesakiId { get; set; }

        /// <summary>
        ///     得意先フラグのだ。
        /// </summary>
        public int IsTmsflg { get; set; }

        /// <summary>
        ///     仕入先フラグのだ。
        /// </summary>
        public int IsRmsflg { get; set; }

        /// <summary>
        ///     出荷先フラグのだ。
        /// </summary>
        public int IsXmsflg { get; set; }

        /// <summary>
        ///     請求先フラグのだ。
        /// </summary>
        public int IsYmsflg { get; set; }

        /// <summary>
        ///     バイパスフラグのだ。
        /// </summary>
        public int IsZeroflg { get; set; }

        /// <summary>
        ///     相手先名１のだ。
        /// </summary>
        public string AitesakiMei1 { get; set; }

        /// <summary>
        ///     相手先名２のだ。
        /// </summary>
        public string AitesakiMei2 { get; set; }

        /// <summary>
        ///     かな検索のだ。
        /// </summary>
        public string KanaSakuin { get; set; }

        /// <summary>
        ///     敬称のだ。
        /// </summary>
        public string Keisyo { get; set; }

        /// <summary>
        ///     郵便番号のだ。
        /// </summary>
        public string YubinBango { get; set; }

        /// <summary>
        ///     住所１のだ。
        /// </summary>
        public string Jyusyo1 { get; set; }

        /// <summary>
        ///     住所２のだ。
        /// </summary>
        public string Jyusyo2 { get; set; }

        /// <summary>
        ///     電話番号のだ。
        /// </summary>
        public string TelNo { get; set; }

        /// <summary>
        ///     ＦＡＸ番号のだ。
        /// </summary>
        public string FaxNo { get; set; }

        /// <summary>
        ///     メールアドレスのだ。
        /// </summary>
        public string MailAddress { get; set; }

        /// <summary>
        ///     登録者のだ。
        /// </summary>
        public int TorokuUser { get; set; }

        /// <summary>
        ///     登録プログラムのだ。
        /// </summary>
        public string TorokuProgram { get; set; }

        /// <summary>
        ///     登録日のだ。
        /// </summary>
        public DateTime Torokubi { get; set; }

        /// <summary>
        ///     更新者のだ。
        /// </summary>
        public int KosinUser { get; set; }

        /// <summary>
        ///     更新プログラムのだ。
        /// </summary>
        public string KosinProgram { get; set; }

        /// <summary>
        ///     更新日のだ。
        /// </summary>
        public DateTime Kosinbi { get; set; }

        /// <summary>
        ///     予備データ１のだ。
        /// </summary>
        public short YobiShort1 { get; set; }

        /// <summary>
        ///     予備データ２のだ。
        /// </summary>
        public int YobiInt1 { get; set; }

        /// <summary>
        ///     予備データ３のだ。
        /// </summary>
        public decimal YobiDecimal1 { get; set; }

        /// <summary>
        ///     予備データ４のだ。
        /// </summary>
        public string YobiString1 { get; set; }

        /// <summary>
        ///     予備データ５のだ。
        /// </summary>
        public string YobiString2 { get; set; }

        /// <summary>
        ///     予備データ６のだ。
        /// </summary>
        public string YobiString3 { get; set; }

        /// <summary>
        ///     機能拡張企業コード１のだ。
        /// </summary>
        public string KigyoCode1 { get; set; }

        /// <summary>
        ///     機能拡張企業コード２のだ。
        /// </summary>
        public string KigyoCode2 { get; set; }

        /// <summary>
        ///     法人番号のだ。
        /// </summary>
        public string HojinBango { get; set; }

        /// <summary>
        ///     備考のだ。
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Strings start empty and numbers start at 0. The flags default to 0 as well, so a new
        /// record is marked as none of 得意先, 仕入先, 出荷先, 請求先 or バイパス.
        /// </summary>
        public BEMasterCms()
        {
            BEVersion = 1;
            AitesakiId = 0;
            IsTmsflg = 0;
            IsRmsflg = 0;
            IsXmsflg = 0;
            IsYmsflg = 0;
            IsZeroflg = 0;
            AitesakiMei1 = System.String.Empty; 
            AitesakiMei2 = System.String.Empty; 
            KanaSakuin = System.String.Empty; 
            Keisyo = System.String.Empty; 
            YubinBango = System.String.Empty; 
            Jyusyo1 = System.String.Empty; 
            Jyusyo2 = System.String.Empty; 
            TelNo = System.String.Empty; 
            FaxNo = System.String.Empty; 
            MailAddress = System.String.Empty; 
            TorokuUser = 0;
            TorokuProgram = System.String.Empty; 
            // Both Torokubi and Kosinbi read DateTime.Now separately, so they can differ by a few
            // ticks.
            Torokubi = DateTime.Now; 
            KosinUser = 0;
            KosinProgram = System.String.Empty; 
            Kosinbi = DateTime.Now; 
            YobiShort1 = 0;
            YobiInt1 = 0;
            YobiDecimal1 = 0;
            YobiString1 = System.String.Empty; 
            YobiString2 = System.String.Empty; 
            YobiString3 = System.String.Empty; 
            KigyoCode1 = System.String.Empty; 
            KigyoCode2 = System.String.Empty; 
            HojinBango = System.String.Empty; 
            Comment = System.String.Empty; 
        }
    }
}
