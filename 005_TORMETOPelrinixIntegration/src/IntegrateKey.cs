/*
 * Holds the query-string keys that accessors look up in a NameValueCollection, as IntegrateFri's
 * CreateCondition does with query[key] for Id, Furikaebi and DenpyoNo. Each value is spelled
 * exactly like the constant's name, in mixed case, so these keys differ in case from the
 * upper-case EntityPath values.
 */
using TORMETO.Pelrinix.BusinessEntity;
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>照会条件等のキー定数の定義クラス</summary>
    /// <remarks>API内部用可視性がInternalのためアセンブリに案件依存になるフォーマットが流れないように開示します</remarks>
    internal static class IntegrateKey
    {
        internal const string CalcTotal = "CalcTotal";
        internal const string CalcTax = "CalcTax";

        //--- DATA

        internal const string Id = "Id";
        /// <summary>
        /// IntegrateFri reads Id through GetInt and applies it only when the value is above zero.
        /// </summary>
        internal const string Code = "Code";

        //--- YMD

        internal const string Mitsumoribi = "Mitsumoribi";
        internal const string Juchubi = "Juchubi";
        internal const string Uriagebi = "Uriagebi";
        internal const string Nyukinbi = "Nyukinbi";
        internal const string Syukabi = "Syukabi";
        internal const string Hachubi = "Hachubi";
        internal const string Shirebi = "Shirebi";
        internal const string Shiharaibi = "Shiharaibi";
        /// <summary>
        /// Among the date keys, IntegrateFri reads Furikaebi and stores its value into the
        /// condition's DenpyoHizuke rather than into a field of the same name.
        /// </summary>
        internal const string Furikaebi = "Furikaebi";

        //--- NO

        internal const string MitsumoriNo = "MitsumoriNo";
        internal const string JuchuNo = "JuchuNo";
        internal const string ChumonNo = "ChumonNo";
        /// <summary>
        /// IntegrateFri reads this key with the same positive-only rule as Id; its text differs
        /// from EntityPath.DenpyoNo only by case.
        /// </summary>
        internal const string DenpyoNo = "DenpyoNo";

        //--- CODE

        internal const string Denku = "Denku";
        internal const string ShireKamoku = "ShireKamoku";
        internal const string SyohinCode = "SyohinCode";
        internal const string TokuisakiCode = "TokuisakiCode";
        internal const string ChokusosakiCode = "ChokusosakiCode";
        internal const string HachusakiCode = "HachusakiCode";
        internal const string ShiresakiCode = "ShiresakiCode";
        internal const string SyukasakiCode = "SyukasakiCode";
        internal const string ShiharaisakiCode = "ShiharaisakiCode";
        internal const string KinyuKikanCode = "KinyuKikanCode";
        internal const string KozaCode = "KozaCode";
        
        internal const string MiseBango = "MiseBango";
        internal const string SystemKubun = "SystemKubun";
        internal const string KubunId = "KubunId";
        
        /// <summary>
        /// Calculate has the same text as Verb.Calculate, so one string can name either a key or a
        /// verb depending on where it is read.
        /// </summary>
        internal const string Calculate = "Calculate";
        /// <summary>
        /// Inside IntegrateKey the simple name BaseTotalEntity means this string constant, which
        /// hides the enum of the same name in the namespace; code in this class has to use the
        /// qualified enum name to reach the enum.
        /// </summary>
        internal const string BaseTotalEntity = "BaseTotalEntity";
        internal const string SeihinCode = "SeihinCode";    // 商品コードではない。
        internal const string TehaiNo = "TehaiNo";
        internal const string InquiryDenpyo = "InquiryDenpyo";
        internal const string DenpyoHizuke = "DenpyoHizuke";
        internal const string DenpyoHizukeFrom = "DenpyoHizukeFrom";
        internal const string CalcDetailTax = "CalcDetailTax";
        internal const string IsSyutantosya = "IsSyutantosya";
        internal const string IsSyuBumon = "IsSyuBumon";
        internal const string TorihikisakiCode = "TorihikisakiCode";

        //---add 2013/09/12 for 2014/04 増税 start
        //相手先ID
        internal const string AitesakiId = "AitesakiId";
        //相手先区分
        internal const string AitesakiFlg = "AitesakiFlg";
        //add 2010/07/23 <grp/tc その他（動作確認）の製品検査結果に対応する>
        internal const string KikanTankaCode = "KikanTankaCode";
        internal const string TaniKubun = "TaniKubun";
        internal const string TaniKubunFlag = "TaniKubunFlag";
        //add end
        //---add 2013/09/12 for 2014/04 増税 end

        internal const string SokoCode = "SokoCode";        
    }
}
