/*
 * Lists the entity path names that can appear in a request URI, as string constants whose value is
 * always the constant's name in upper case (KihonJoho is "KIHONJOHO", InputInfoRms is
 * "INPUTINFORMS"). Being const, the values are compiled into every caller within the assembly. The
 * @ verbatim prefix has no effect here because no value contains a backslash or a quote. No two
 * names differ only by case, so no two constants share a value, and each path text maps back to
 * exactly one name.
 */
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>EntityPath定数クラス</summary>
    /// <remarks>API内部用可視性がInternalのためアセンブリに案件依存になるフォーマットが流れないように開示します</remarks>
    internal static class EntityPath
    {
        // Static

        internal const string KihonJoho     = @"KIHONJOHO";
        /// <summary>
        /// The Master entries with short two-letter stems keep the stem unchanged inside the value,
        /// so MasterSms and "MASTERSMS" line up letter for letter like every other entry.
        /// </summary>
        internal const string MasterSms     = @"MASTERSMS";
        internal const string MasterTms     = @"MASTERTMS";
        internal const string MasterYms     = @"MASTERYMS";
        internal const string MasterRms     = @"MASTERRMS";
        internal const string MasterXms     = @"MASTERXMS";
        /// <summary>
        /// BANK is a prefix of BANKBRANCH and BANKACCOUNT, so a comparison by prefix could not tell
        /// these three paths apart; only a whole-string comparison separates them.
        /// </summary>
        internal const string BankAccount = @"BANKACCOUNT";
        internal const string Bank = @"BANK";
        internal const string BankBranch = @"BANKBRANCH";
        internal const string InputMIT      = @"INPUTMIT";
        internal const string InputJUC      = @"INPUTJUC";
        internal const string InputSYK      = @"INPUTSYK";
        internal const string InputNKN      = @"INPUTNKN";
        internal const string InputHAC      = @"INPUTHAC";
        internal const string InputNYK      = @"INPUTNYK";
        internal const string InputSKN      = @"INPUTSKN";
        internal const string InputURI      = @"INPUTURI";
        internal const string InputFRI      = @"INPUTFRI";
        internal const string MasterSoko    = @"MASTERSOKO";
        internal const string MasterBumon   = @"MASTERBUMON";
        internal const string MasterTantosya    = @"MASTERTANTOSYA";
        internal const string MasterShimebi     = @"MASTERSHIMEBI";
        internal const string MasterProject     = @"MASTERPROJECT";
        internal const string MasterTokuisakiKubun  = @"MASTERTOKUISAKIKUBUN";
        internal const string MasterShiresakiKubun  = @"MASTERSHIRESAKIKUBUN";
        internal const string MasterSyohinKubun     = @"MASTERSYOHINKUBUN";
        internal const string MasterSet = @"MASTERSET";
        internal const string MasterTekiyo  = @"MASTERTEKIYO";
        internal const string AreaUser = @"AREAUSER";
        internal const string MasterPart    = @"MASTERPART";
        internal const string MasterTokuisakiTanka  = @"MASTERTOKUISAKITANKA";
        internal const string MasterShiresakiTanka  = @"MASTERSHIRESAKITANKA";
        internal const string MasterKikanTanka      = @"MASTERKIKANTANKA";
        internal const string ZaikosuNoSyokai = @"ZAIKOSUNOSYOKAI";
        internal const string NyukinKeshikomi = @"NYUKINKESHIKOMI";
        internal const string ShiharaiKeshikomi = @"SHIHARAIKESHIKOMI";        
        internal const string SlipApprove       = @"SLIPAPPROVE";        
        internal const string MasterTokuisakiKikanTanka     = @"MASTERTOKUISAKIKIKANTANKA";
        internal const string HolidayCalendar   = @"HOLIDAYCALENDAR";
        internal const string ZaikoNoShimekiri = @"ZAIKONOSHIMEKIRI"; 
        internal const string ZaikoKikanNoSyukei = @"ZAIKOKIKANNOSYUKEI";
        internal const string ZaikoSyukeiHyo = @"ZAIKOSYUKEIHYO";
        internal const string ZaikoIchiranHyo = @"ZAIKOICHIRANHYO";
        internal const string FurikomiIchiranHyo = @"FURIKOMIICHIRANHYO";
        internal const string SeikyuIchiranHyo = @"SEIKYUICHIRANHYO";
        internal const string SeisanIchiranHyo = @"SEISANICHIRANHYO";
        internal const string UrikakeZandakaHyo = @"URIKAKEZANDAKAHYO";
        internal const string KaikakeZandakaHyo = @"KAIKAKEZANDAKAHYO";
        internal const string MasterCms     = @"MASTERCMS";
        internal const string MasterFms     = @"MASTERFMS";
        /// <summary>
        /// These four names combine the same parts, Tokuisaki, Suryo and Kikan, around Tanka, and
        /// the Tani variants near the end extend the same family.
        /// </summary>
        internal const string MasterSuryoTanka  = @"MASTERSURYOTANKA";
        internal const string MasterTokuisakiSuryoTanka     = @"MASTERTOKUISAKISURYOTANKA";
        internal const string MasterSuryoKikanTanka         = @"MASTERSURYOKIKANTANKA";
        internal const string MasterTokuisakiSuryoKikanTanka    = @"MASTERTOKUISAKISURYOKIKANTANKA";

        internal const string InputTEH    = @"INPUTTEH";
        internal const string InputKNS    = @"INPUTKNS";
        internal const string TekiyoRireki = @"TEKIYORIREKI";
        internal const string BikoRireki  = @"BIKORIREKI";
        internal const string TorihikiJisseki = @"TORIHIKIJISSEKI";
        /// <summary>
        /// The InputInfo entries reuse the Tms, Rms, Xms and Sms stems of the Master group but are
        /// separate paths with their own values.
        /// </summary>
        internal const string InputInfoTms = @"INPUTINFOTMS";
        internal const string InputInfoRms = @"INPUTINFORMS";
        internal const string InputInfoXms = @"INPUTINFOXMS";
        internal const string InputInfoSms = @"INPUTINFOSMS";
        /// <summary>
        /// This is a path string in upper case; IntegrateKey.DenpyoNo is the query key "DenpyoNo"
        /// in mixed case, so the two constants cannot stand in for each other.
        /// </summary>
        internal const string DenpyoNo = @"DENPYONO";
        internal const string SeikyuRirekiNoSakujo = @"SEIKYURIREKINOSAKUJO";
        internal const string SeisanRirekiNoSakujo = @"SEISANRIREKINOSAKUJO";

        internal const string ZenkaiTanka = @"ZENKAITANKA";

        internal const string Seikyusyo = @"SEIKYUSYO";
        internal const string ShiharaiMeisaisyo = @"SHIHARAIMEISAISYO";

        /// <summary>
        /// A new entry keeps names and values aligned only if its value is again its name in upper
        /// case.
        /// </summary>
        internal const string InputSettings = @"INPUTSETTINGS";

        //add 2010/07/23 <grp/tc その他（動作確認）の製品検査結果に対応する>
        internal const string MasterTaniTanka = @"MASTERTANITANKA";
        internal const string MasterTaniKikanTanka = @"MASTERTANIKIKANTANKA";
        internal const string MasterTaniSuryoTanka = @"MASTERTANISURYOTANKA";
        internal const string MasterTaniSuryoKikanTanka = @"MASTERTANISURYOKIKANTANKA";
        /// <summary>
        /// The Lot entries follow the same upper-case rule as every entry above them.
        /// </summary>
        internal const string MasterLot = @"MASTERLOT";
        internal const string SakuinLot = @"SAKUINLOT";
        internal const string InputInfoLot = @"INPUTINFOLOT";
    }
}
