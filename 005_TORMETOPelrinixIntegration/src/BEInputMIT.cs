/*
 * Holds one estimate-entry document as a single serializable unit: a header (BEInputMITH), a list
 * of detail rows (BEInputMITD), a footer of totals (BEInputMITT), a comment block (BEInputMITC)
 * and a list of per-tax-rate total snapshots (BEInputMITZ). The constructor creates all five
 * parts, so none of them starts out null. It also sets State to Normal and BEVersion to 1. State
 * is kept in an XmlIgnore'd enum and exposed as a short whose setter throws on undefined codes, so
 * serialized data carries the number while code works with the enum.
 */
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 見積入力BusinessEntity
    /// </summary>
    [Serializable]
    public class BEInputMIT : BusinessEntityBase
    {
        /// <summary>
        /// The detail and tax-snapshot lists are readonly and exposed only through getters. Callers
        /// therefore add, remove or clear rows on these same instances rather than replace them,
        /// and the constructor must create them. XmlSerializer fills get-only collection properties
        /// by adding to the existing list.
        /// </summary>
        private readonly List<BEInputMITD> m_InputMITDList;
        private readonly List<BEInputMITZ> m_InputMITZList;

        /// <summary>
        /// BusinessEntity情報バージョン
        /// </summary>
        public Int32 BEVersion { get; set; }

        /// <summary>
        ///   マスター状態区分の属性を取得、設定します。(Enum用)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEInputMIT.MITState StateEnum { get; set; }

        /// <summary>
        ///     マスター状態区分の属性を取得、設定します。
        /// </summary>
        public short State
        {
            get { return (short)StateEnum; }
            set
            {
                // The short is widened to int and checked against the BusinessEntity namespace's
                // MITState. If the check fails, the exception is thrown before assignment, so the
                // previous state is kept.
                if (EnumTools.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEInputMIT.MITState), (int)value))
                    StateEnum = (TORMETO.Pelrinix.BusinessEntity.BEInputMIT.MITState)value;
                else
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'", value) + "は" + "伝票状態区分" + "として無効です。");
            }
        }

        /// <summary>
        /// 見積入力・ヘッダ情報
        /// </summary>
        public BEInputMITH InputMITH { get; set; }

        /// <summary>
        /// 見積入力・明細情報
        /// </summary>
        public List<BEInputMITD> InputMITDList
        {
            get { return m_InputMITDList; }
        }

        /// <summary>
        /// 見積入力・フッタ情報
        /// </summary>
        public BEInputMITT InputMITT { get; set; }

        /// <summary>
        /// 見積入力・コメント情報
        /// </summary>
        public BEInputMITC InputMITC { get; set; }

        /// <summary>
        /// 見積入力・最終見積番号更新フラグ
        /// </summary>
        public Boolean UpdateLastDenpyoNo { get; set; }


        /// <summary>
        /// 見積入力・消費税スナップショット情報
        /// </summary>
        public List<BEInputMITZ> InputMITZList
        {
            get { return m_InputMITZList; }
        }

        /// <summary>
        /// 見積入力BusinessEntityのインスタンスを初期化する
        /// </summary>
        public BEInputMIT()
        {
            StateEnum = TORMETO.Pelrinix.BusinessEntity.BEInputMIT.MITState.Normal;
            InputMITH = new BEInputMITH();
            m_InputMITDList = new List<BEInputMITD>();
            InputMITT = new BEInputMITT();
            InputMITC = new BEInputMITC();
            UpdateLastDenpyoNo = false;
            m_InputMITZList = new List<BEInputMITZ>();
            BEVersion = 1;
        }
    }
}
