/*
 * Models a product-structure record as a header plus a list of detail rows: BEMasterPart owns one
 * BEMasterParh and a get-only list of BEMasterPard. The header holds SeihinCode, SeihinMei, a
 * usage code and audit fields. The usage code is kept internally as BusinessEntity.PermissionType
 * and exposed as a short that throws on undefined values. The constructors fill every field, so a
 * new aggregate has a header, an empty list and no null strings.
 */
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    #region メインエンティティ

    /// <summary>
    /// 部品構成情報を表すビジネスエンティティです。
    /// </summary>
    [Serializable]
    public class BEMasterPart : BusinessEntityBase
    {
        #region field

        /// <summary>
        /// Created with the object and never replaced, so MasterPardList is never null and rows are
        /// added to this one list.
        /// </summary>
        private readonly List<BEMasterPard> m_MasterPardList = new List<BEMasterPard>();

        #endregion

        #region property

        /// <summary>
        /// BEバージョンを取得設定します
        /// </summary>
        public int BEVersion { get; set; }
        /// <summary>
        /// 部品構成情報ヘッダを取得設定します
        /// </summary>
        public BEMasterParh MasterParh { get; set; }

        /// <summary>
        /// 部品構成情報明細を取得設定します
        /// </summary>
        public List<BEMasterPard> MasterPardList
        {
            // Returns the live list rather than a copy, so edits made through it change this
            // entity.
            get { return this.m_MasterPardList; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 部品構成情報ビジネスエンティティの新しいインスタンスを初期化します。
        /// </summary>
        public BEMasterPart()
        {
            // The header is created up front, so MasterParh is non-null until a caller assigns
            // otherwise through its public setter; BEVersion then starts at 1.
            this.MasterParh = new BEMasterParh();

            this.BEVersion = 1;
        }
        #endregion
    }
    #endregion

    #region サブエンティティ
    /// <summary>
    /// 部品構成情報ヘッダ部を表すビジネスエンティティです。
    /// </summary>
    [Serializable]
    public class BEMasterParh : BusinessEntityBase
    {
        #region Property

        /// <summary>
        /// 製品コードを取得設定します。
        /// <para>主キー</para>
        /// </summary>
        public string SeihinCode { get; set; }

        /// <summary>
        /// 製品名を取得設定します。
        /// </summary>
        public string SeihinMei { get; set; }

        /// <summary>
        /// 使用区分を取得設定します
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        internal BusinessEntity.PermissionType ShiyoKubunEnum { get; set; }
        /// <summary>
        /// 使用区分を取得設定します
        /// </summary>
        public short ShiyoKubun
        {
            // Returns the PermissionType's numeric value as a short; this wrapper, not
            // ShiyoKubunEnum, is what XML carries.
            get { return (short)this.ShiyoKubunEnum; }
            set
            {
                // Undefined usage codes throw a TormetoIntegratedException, and the previous
                // value is kept.
                if (Enum.IsDefined(typeof(BusinessEntity.PermissionType), (int)value))
                {
                    this.ShiyoKubunEnum = (BusinessEntity.PermissionType)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
                }
            }
        }

        /// <summary>
        /// 登録ユーザーを取得設定します
        /// </summary>
        public int TorokuUser { get; set; }

        /// <summary>
        /// 登録プログラム名を取得設定します
        /// </summary>
        public string TorokuProgram { get; set; }

        /// <summary>
        /// 登録日を取得設定します
        /// </summary>
        public DateTime Torokubi { get; set; }

        /// <summary>
        /// 更新ユーザーを取得設定します
        /// </summary>
        public int KosinUser { get; set; }

        /// <summary>
        /// 更新プログラム名を取得設定します
        /// </summary>
        public string KosinProgram { get; set; }

        /// <summary>
        /// 更新日を取得設定します
        /// </summary>
        public DateTime Kosinbi { get; set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 部品構成情報ヘッダー部ビジネスエンティティの新しいインスタンスを初期化します。
        /// </summary>
        public BEMasterParh()
        {
            this.SeihinCode = string.Empty;
            this.SeihinMei = string.Empty;
            // The enum default goes straight to the internal property, skipping the checking
            // setter; Torokubi and Kosinbi then take separate DateTime.Now readings.
            this.ShiyoKubunEnum = BusinessEntity.PermissionType.Permission;
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            this.Torokubi = System.DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = System.DateTime.Now;
        }
        #endregion
    }
    #endregion
}
