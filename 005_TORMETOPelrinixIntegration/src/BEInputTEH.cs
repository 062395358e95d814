/*
 * Holds one record for integration messages: a BEInputTEHH header, a list of BEInputTEHD detail
 * rows, a state code, a flag for updating the last slip number and a version number. The state is
 * kept internally as an enum and exposed as an Int16 whose setter rejects codes the enum lacks, so
 * serialized data can only carry states TEHState defines. The constructor always gives a new
 * instance a header, an empty detail list, state Disconnect, the flag false and version 1.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 手配入力情報 基幹メッセージ用BE
    /// </summary>
    [System.Serializable]
    public class BEInputTEH : BusinessEntityBase
    {

        #region メンバ変数

        /// <summary>
        /// 明細Ｌｉｓｔ
        /// </summary>
        private readonly List<BEInputTEHD> m_InputTEHDList;

        public int BEVersion { get; set; }

        /// <summary>
        /// 状態Enum
        /// </summary>
        [XmlIgnore]
        internal global::TORMETO.Pelrinix.BusinessEntity.BEInputTEH.TEHState StateEnum { get; set; }

        /// <summary>
        /// 伝票状態区分の取得・設定を行います。
        /// </summary>
        /// <exception cref="TormetoIntegratedException">
        /// ・文字列がデータ内にない状態が設定されたとき。<br />
        /// </exception>
        public Int16 State
        {
            get
            {
                return (short)this.StateEnum;
            }
            set
            {
                // Example: a number with no TEHState member fails Enum.IsDefined and throws with
                // that number in the message, and StateEnum keeps its previous value.
                if (Enum.IsDefined(typeof(global::TORMETO.Pelrinix.BusinessEntity.BEInputTEH.TEHState), (int)value))
                {
                    this.StateEnum = (global::TORMETO.Pelrinix.BusinessEntity.BEInputTEH.TEHState)value;
                }
                else
                {
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", (int)value, "伝票状態区分"));
                }


            }
        }

        /// <summary>
        /// 手配入力情報ヘッダ部
        /// </summary>
        public BEInputTEHH InputTEHH
        {
            get;
            set;
        }

        /// <summary>
        /// 手配入力情報明細部
        /// </summary>
        public List<BEInputTEHD> InputTEHDList
        {
            get
            {
                // The list is created once in the constructor and has no setter, so callers add or
                // remove rows on this same instance instead of replacing it.
                return m_InputTEHDList;
            }
        }

        /// <summary>
        /// 最終伝票Noを更新するか
        /// </summary>
        public bool UpdateLastDenpyoNo
        {
            get;
            set;
        }
        

        #endregion
        #region 処理プロパティ・メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputTEH()
            : base()
        {
            this.StateEnum = global::TORMETO.Pelrinix.BusinessEntity.BEInputTEH.TEHState.Disconnect;
            this.InputTEHH = new BEInputTEHH();
            this.m_InputTEHDList = new List<BEInputTEHD>();
            this.UpdateLastDenpyoNo = false;
            this.BEVersion = 1;
        }

        #endregion
    }
}
