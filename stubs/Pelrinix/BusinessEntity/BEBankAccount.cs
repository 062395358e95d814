// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEBankAccount : BusinessEntityBase
    {
        /// <summary>
        /// IDを検証する。throwOnError が false のときは結果を戻り値で返す。
        /// </summary>
        public static bool ValidateId(int value, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () => EntityValidator.CheckGreater(value, 0, "ID", tag));
        }
        public int Id { get; set; }
        public int BankId { get; set; }
        public int BankBranchId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public DateTime UpdateTime { get; set; }
    }
}
