// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEAitesakiCondition : BusinessEntityBase
    {
        public int AitesakiId { get; set; }
        public AitesakiType AitesakiType { get; set; }
        /// <summary>
        /// 相手先区分を検証する。throwOnError が false のときは結果を戻り値で返す。
        /// </summary>
        public static bool ValidateAitesakiType(AitesakiType value, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () => { if (!Enum.IsDefined(typeof(AitesakiType), value)) throw new TormetoBEException(string.Format("'{0}'は相手先区分として正しくありません。", value)); });
        }
    }
}
