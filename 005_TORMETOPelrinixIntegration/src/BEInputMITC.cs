/*
 * Holds the comment block of an estimate: the owning header's id, a sticky-note string and a free
 * comment tagged with AllowNewLineAttribute.
 */
using TORMETO.BaseFramework;
using System;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 見積入力コメントBusinessEntity
    /// </summary>
    [Serializable]
    public class BEInputMITC : BusinessEntityBase
    {
        /// <summary>
        /// ヘッダID
        /// </summary>
        public Int32 HeaderId { get; set; }

        /// <summary>
        /// フセンコメント
        /// </summary>
        public string FusenString { get; set; }

        /// <summary>
        /// コメント
        /// </summary>
        [AllowNewLineAttribute]
        public string Comment { get; set; }

        /// <summary>
        /// 見積入力コメントBusinessEntityのインスタンスを初期化する
        /// </summary>
        public BEInputMITC()
        {
            // HeaderId starts at 0 and both strings start empty, so a new block serializes empty
            // text rather than null.
            HeaderId = 0;
            FusenString = string.Empty;
            Comment = string.Empty;
        }
    }
}
