// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEMasterSyohinKubun : BusinessEntityBase
    {
        public DateTime Kosinbi { get; set; }
        public EmsId KubunId { get; set; }
        public string SyohinKubunCode { get; set; }
        public string SyohinKubunMei { get; set; }
        /// <summary>
        /// 区分IDを検証する。throwOnError が false のときは結果を戻り値で返す。
        /// </summary>
        public static bool ValidateKubunId(EmsId value, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () => { if (!Enum.IsDefined(typeof(EmsId), value)) throw new TormetoBEException(string.Format("'{0}'は区分IDとして正しくありません。", value)); });
        }
    }
}
