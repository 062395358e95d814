/*
 * Return container for lock and unlock calls that carries BEInputTEH records beside the base
 * class's BELock list. It serializes under the XML type name BILockResult, which
 * BILockInputKNSResult also uses.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 手配入力情報ロック・ロック解除 基幹メッセージ BI用戻り値格納クラス
    /// </summary>
    [XmlType("BILockResult")]
    [Serializable]
    public class BILockInputTEHResult : BILockResultBase
    {

        /// <summary>
        /// 手配入力情報リスト
        /// </summary>
        public List<BEInputTEH> ArrayOfBEInputTEH
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BILockInputTEHResult()
            : base()
        {
            // リストのインスタンス生成
            this.ArrayOfBELock = new List<global::TORMETO.Pelrinix.BusinessEntity.BELock>();
            // Creating both lists in the constructor lets callers append results at once. The
            // ArrayOfBELock inherited from the base class is assigned a new list here.
            this.ArrayOfBEInputTEH = new List<BEInputTEH>();
        }
    }
}
