using System;
using System.Collections.Generic;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;
using System.Xml.Serialization;
using URIState = TORMETO.Pelrinix.BusinessEntity.BEInputURI.URIState;
 
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 処理に引き渡す受注伝票のクラスです。XmlSerializeされます。
    /// This is the class of order form which will be handed over to the process. The class is XmlSerialized.
    /// </summary>
    [Serializable]
    public class BEInputURI : BusinessEntityBase
    {
        /// <summary>
        /// This is readonly and has no setter, so callers and the XML serializer can only fill the
        /// detail lines through this one list instance and never replace it.
        /// </summary>
        private readonly List<BEInputURID> m_InputURIDList;
        /// <summary>
        /// BusinessEntitiesのバージョンを取得・設定します。
        /// This acquires and sets version of BusinessEntities.
        /// </summary>
        public int BEVersion { get; set; }
 
        /// <summary>
        /// 伝票状態区分 Enum型です。
        /// This is the Enum type of slip stat classification.
        /// </summary>
        [XmlIgnore()]
        internal URIState StateEnum { get; set; }
        /// <summary>
        /// 伝票状態区分を取得・設定します。
        /// This acquires and sets the slip stat classification.
        /// </summary>
        public short State
        {
            get
            {
                // The enum value is cast back to short so that the XML carries the raw code, while
                // StateEnum stays out of the XML through XmlIgnore.
                return (short)this.StateEnum;
            }
            set
            {
                // Enum.IsDefined requires the boxed value to match the enum's underlying type, and
                // int is used here because the short must be widened before the check.
                if (Enum.IsDefined(typeof(URIState), (int)value))
                {
                    this.StateEnum = (URIState)value;
                }
                else
                {
                    // An undefined code is rejected with an exception rather than stored, so
                    // StateEnum only ever holds a defined URIState member.
                    throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "伝票状態区分"));
                }
            }
        }
 
        /// <summary>
        /// 受注伝票ヘッダを表す受注伝票ヘッダクラスを取得・設定します。
        /// This acquires and sets the order form header class which expresses order form header.
        /// </summary>
        public BEInputURIH InputURIH { get; set; }
        /// <summary>
        /// 受注伝票明細を表す受注伝票明細クラスのリストを取得・設定します。
        /// This acquires and sets the order form detail class list which expresses order form details.
        /// </summary>
        public List<BEInputURID> InputURIDList
        {
            get
            {
                return m_InputURIDList;
            }
        }
        /// <summary>
        /// 受注伝票トレイラを表す受注伝票トレイラクラスを取得・設定します。
        /// This acquires and sets the order form trailer class which expresses order form trailer.
        /// </summary>
        public BEInputURIT InputURIT { get; set; }
        /// <summary>
        /// 最終伝票番号を更新する場合はtrueを取得・設定します。
        /// This acquires and sets true when you update the last slip number or forwarding slip number.
        /// </summary>
        public bool UpdateLastDenpyoNo { get; set; }
 
        /// <summary>
        /// BEInputURIクラスの新しいインスタンスを初期化します。
        /// This initializes a new instance of the class.
        /// </summary>
        public BEInputURI()
            : base()
        {
            // A new slip starts in the Temporary state until a caller sets State to something
            // else.
            this.StateEnum = URIState.Temporary;//仮伝
            this.InputURIH = new BEInputURIH();
            this.m_InputURIDList = new List<BEInputURID>();
            // The header and the trailer are created up front, so a freshly built slip never has a
            // null section.
            this.InputURIT = new BEInputURIT();
            this.UpdateLastDenpyoNo = false;
            // A change to this version number has to come with matching version-check handling
            // wherever BEVersion is read.
            this.BEVersion = 1;//!>この値を変更した場合はBEVersionチェック処理を実装してください。
        }
    }
}
