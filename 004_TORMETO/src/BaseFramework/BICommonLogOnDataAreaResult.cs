/*
 * Carries the outcome of a system user's logon to a data area: the area user, program permissions,
 * add-ins and the supported data version range. IsConversionRequired reads the inherited Status
 * and ErrorCode to recognize a data version mismatch.
 */
using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// システムユーザーがデータ領域にログオンした結果を表すビジネスインジケータクラス
    /// </summary>
    [System.SerializableAttribute()]
    public class BICommonLogOnDataAreaResult : BusinessResult
    {
        public BICommonLogOnDataAreaResult()
        {
            // Addins starts as an empty list, so callers can add to it or enumerate it before
            // anything assigns it.
            Addins = new List<BECommonDataAreaAddin>();
        }

        #region 定数
        /// <summary>
        /// ビジネスコンポーネントコード
        /// </summary>
        public const string BusinessComponentCode = "BCSES";

        /// <summary>
        /// データ領域のスキーマが期待されるバージョンとは異なっている
        /// </summary>
        public const string AreaDataVesionsConstraintCode = "404";
        #endregion

        #region プロパティ
        /// <summary>
        /// データ領域ユーザー情報
        /// </summary>
        public BECommonAreaUser AreaUser { get; set; }

        /// <summary>
        /// データ領域ユーザーログオンプログラム権限情報
        /// </summary>
        public BECommonProgramLevel AreaUserLaunchPerms { get; set; }

        /// <summary>
        /// データ領域が保持しているアドインユーザー権限
        /// </summary>
        public List<BECommonDataAreaAddin> Addins { get; set; }

        /// <summary>
        /// データ領域でサポートされている業務データの最低バージョン
        /// </summary>
        public String MinDataVersion { get; set; }

        /// <summary>
        /// データ領域でサポートされている業務データの最高バージョン
        /// </summary>
        public String MaxDataVersion { get; set; }
        #endregion

        #region 拡張プロパティ
        /// <summary>
        /// 変換処理が必要かどうか
        /// </summary>
        public bool IsConversionRequired
        {
            get
            {
                if (Status == BusinessStatus.Success)
                {
                    return false;
                }

                // Outside Success, a code such as 'BCSES404' is read as a schema version mismatch
                // that calls for conversion; a Success result gives false before ErrorCode is
                // read.
                return ErrorCode.StartsWith(BusinessComponentCode) && ErrorCode.EndsWith(AreaDataVesionsConstraintCode);
            }
        }
        #endregion
    }
}
