using System;
using System.Linq;
using System.Diagnostics.Contracts;

namespace TORMETO.BaseFramework
{
    public class BECommonCustomerAuth :
        BusinessEntityBase
    {
        /// <summary>
        /// An instance of the <see cref="TORMETO.BaseFramework.BECommonCustomerAuth"/> are created from <see cref="TORMETO.BaseFramework.BECommonCustomerContract"/>
        /// </summary>
        /// <param name="beCustomerContract">Customer contract entity.</param>
        /// <returns>An instance of the <see cref="TORMETO.BaseFramework.BECommonCustomerAuth"/> are created from <see cref="TORMETO.BaseFramework.BECommonCustomerContract"/></returns>
        public static BECommonCustomerAuth Create(BECommonCustomerContract beCustomerContract)
        {
            // A null contract is rejected here rather than failing later with a
            // NullReferenceException when its fields are read.
            if (beCustomerContract == null) { throw new ArgumentNullException("beCustomerContract"); }

            // The five values are copied straight across from the contract with no trimming or
            // checking, so empty or null values carry over unchanged.
            return new BECommonCustomerAuth()
            {
                AppId = beCustomerContract.AppId,
                Alias = beCustomerContract.Alias,
                Module = beCustomerContract.Module,
                SerialNo = beCustomerContract.SerialNo,
                Tel = beCustomerContract.Tel
            };
        }

        /// <summary>
        /// App id.
        /// </summary>
        [ToStringParameter]
        public string AppId { get; set; }

        /// <summary>
        /// Customer alias.
        /// </summary>
        [ToStringParameter]
        public string Alias { get; set; }

        /// <summary>
        /// Module name.
        /// </summary>
        [ToStringParameter]
        public string Module { get; set; }

        /// <summary>
        /// Serial no.
        /// </summary>
        [ToStringParameter]
        public string SerialNo { get; set; }

        /// <summary>
        /// Contract telepone no from customer.
        /// </summary>
        [ToStringParameter]
        public string Tel { get; set; }

        /// <summary>
        /// Only SerialNo and Tel are required; AppId, Alias and Module may be null or empty and the
        /// entity still counts as valid.
        /// </summary>
        public bool IsValid()
        {
            // String.IsNullOrEmpty treats both null and an empty string as missing.
            // Whitespace-only values still pass.
            return (!String.IsNullOrEmpty(this.SerialNo) && !String.IsNullOrEmpty(this.Tel));
        }
    }
}
