/*
 * Carries one fusen record (id, on/off comment flag, text, comment and update timestamp) with a
 * version field set to 1 on creation.
 */
using System;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// フセンクラス
    /// </summary>
    [Serializable()]
    public class BEInputFusen : BusinessEntityBase
    {
        #region プロパティ
        /// <summary>
        /// BEバージョン
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        /// フセンID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// フセンComment列挙プロパティ（非公開）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal OnOffType FusenCommentEnum { get; set; }

        /// <summary>
        /// フセンComment：0-OFF／1-ON
        /// </summary>
        public short FusenComment
        {
            get
            {
                // Returns the stored enum as its numeric code.
                return (short)this.FusenCommentEnum;
            }
            set
            {
                // The short is checked against OnOffType before it is stored; an undefined value
                // throws TormetoIntegratedException and leaves the previous flag unchanged.
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                {
                    this.FusenCommentEnum = (OnOffType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "フセンコメント"));
                }
            }
        }

        /// <summary>
        /// フセン文字列
        /// </summary>
        public string FusenString { get; set; }

        /// <summary>
        /// 更新日
        /// </summary>
        /// <remarks>
        /// BEの生成日付は登録時に変更されてしまうので、
        /// 他と同様にIDと更新日をセットで強制ロックで判断する
        /// </remarks>
        public DateTime Kosinbi { get; set; }

        /// <summary>
        /// 電子フセンのコメント：帳票との連携用なので中間に含める
        /// </summary>
        public string Comment { get; set; }
        #endregion

        #region コンストラクタ
        public BEInputFusen() : base()
        {
            // Only BEVersion is set here. Kosinbi starts at DateTime.MinValue and Id at 0 until
            // the caller fills them in, which matters because that pair drives the lock check.
            BEVersion = 1;
        }
        #endregion

    }
}
