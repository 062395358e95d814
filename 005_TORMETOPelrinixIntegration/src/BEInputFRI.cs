/*
 * Bundles one input record: a header object, a list of detail rows, a state, a version number and
 * a flag. The public short State is the serializable form of the internal StateEnum. Its setter
 * accepts only values defined in the FRIState enum and throws TormetoIntegratedException for any
 * other value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 振替情報入力ビューエンティティです
    /// </summary>
    [Serializable]
    public class BEInputFRI : BusinessEntityBase
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public BEInputFRI()
        {
            // A new record starts in the New state, with an empty header, no detail rows, the flag
            // off and version 1.
            this.StateEnum = TORMETO.Pelrinix.BusinessEntity.BEInputFRI.FRIState.New;
            this.InputFRIH = new BEInputFRIH();
            // The list is readonly and exposed without a setter, so callers add rows to this one
            // instance rather than replace it.
            this.m_InputFRIDList = new List<BEInputFRID>();
            this.UpdateLastDenpyoNo = false;
            this.BEVersion = 1;
        }
        #region "プロパティ"

        /// <summary>
        /// バージョン番号を取得または設定します。
        /// </summary>
        public int BEVersion
        {
            get;
            set;
        }

        /// <summary>
        /// 振替情報の状態を取得する．
        /// </summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEInputFRI.FRIState StateEnum
        {
            get;
            set;
        }

        /// <summary>
        /// 振替情報の状態を取得・設定する．
        /// </summary>
        public short State
        {
            get { return (short)this.StateEnum; }
            set
            {
                // The short is widened to int for Enum.IsDefined. An undefined value throws before
                // any assignment, so StateEnum keeps its previous state.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEInputFRI.FRIState), (int)value))
                {
                    this.StateEnum = (TORMETO.Pelrinix.BusinessEntity.BEInputFRI.FRIState)value;
                    return;
                }
                throw new TormetoIntegratedException(string.Format(
                    "'{0}'は{1}として無効です。", value, "伝票状態区分"));
            }
        }

        /// <summary>
        ///　入力ビューエンティティ(伝票)
        /// </summary>
        public BEInputFRIH InputFRIH
        {
            get;
            set;
        }

        /// <summary>
        ///　入力ビューエンティティ(明細)
        /// </summary>
        public List<BEInputFRID> InputFRIDList
        {
            get { return this.m_InputFRIDList; }
        }
        private readonly List<BEInputFRID> m_InputFRIDList;

        /// <summary>
        /// 伝票番号を更新するかどうか
        /// </summary>
        public bool UpdateLastDenpyoNo
        {
            get;
            set;
        }
        #endregion
    }
}
