/*
 * Return container for lock and unlock calls that carries BEInputKNS records beside the base
 * class's BELock list. It uses the XML type name BILockResult, the same name BILockInputTEHResult
 * uses.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 販売入力情報ロック・ロック解除 基幹メッセージ BI用戻り値格納クラス
    /// </summary>
    [XmlType("BILockResult")]
    [Serializable]
    public class BILockInputKNSResult : BILockResultBase
    {
        /// <summary>
        /// 販売入力情報リスト
        /// </summary>
        public List<BEInputKNS> ArrayOfBEInputKNS
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BILockInputKNSResult()
            : base()
        {
            // リストのインスタンス生成
            this.ArrayOfBELock = new List<global::TORMETO.Pelrinix.BusinessEntity.BELock>();
            // Both lists are created here, so callers can add items without null checks; the base
            // class's ArrayOfBELock is replaced with a new list.
            this.ArrayOfBEInputKNS = new List<BEInputKNS>();
        }
    }
}
