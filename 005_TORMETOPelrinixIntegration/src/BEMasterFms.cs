/*
 * Serializable data holder for one record carrying the integer IDs SenpoTantosyaId and AitesakiId.
 * It also holds text fields for a name, department, title, honorific, phone, fax, mobile and mail
 * address, audit fields for the registering and updating user, program and time, and spare Yobi
 * slots of several types. It has no behaviour beyond its constructor, which sets every string to
 * empty and every number to zero, so a freshly built instance never holds a null string.
 * BILockMasterFmsResult carries lists of these entities next to lock records.
 */
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    #region メインエンティティ

    /// <summary>
    /// 先方担当者マスターを表すビジネスエンティティです。
    /// </summary>
    [Serializable]
    public class BEMasterFms : BusinessEntityBase
    {
        #region　Property

        #region BEバージョン
        /// <summary>
        /// BEバージョンを取得設定します
        /// </summary>
        public int BEVersion { get; set; }
        #endregion

        #region 先方担当者ＩＤ
        /// <summary>
        /// 先方担当者ＩＤを取得設定します
        /// </summary>
        public int SenpoTantosyaId { get; set; }
        #endregion

        #region 相手先ＩＤ
        /// <summary>
        /// 相手先ＩＤを取得設定します
        /// </summary>
        public int AitesakiId { get; set; }
        #endregion

        #region 先方担当者名
        /// <summary>
        /// 先方担当者名を取得設定します
        /// </summary>
        public string SenpoTantosyaMei { get; set; }
        #endregion

        #region 担当部署
        /// <summary>
        /// 担当部署を取得設定します
        /// </summary>
        public string TantoBusyo { get; set; }
        #endregion

        #region 役職
        /// <summary>
        /// 役職を取得設定します
        /// </summary>
        public string Yakusyoku { get; set; }
        #endregion

        #region 敬称
        /// <summary>
        /// 敬称を取得設定します
        /// </summary>
        public string Keisyo { get; set; }
        #endregion

        #region 電話番号
        /// <summary>
        /// 電話番号を取得設定します
        /// </summary>
        public string TelNo { get; set; }
        #endregion

        #region FAX番号
        /// <summary>
        /// FAX番号を取得設定します
        /// </summary>
        public string FaxNo { get; set; }
        #endregion

        #region 携帯電話番号
        /// <summary>
        /// 携帯電話番号を取得設定します
        /// </summary>
        public string KeitaiTelNo { get; set; }
        #endregion

        #region E-MAIL
        /// <summary>
        /// E-MAILを取得設定します
        /// </summary>
        public string MailAddress { get; set; }
        #endregion

        #region 登録ユーザー
        /// <summary>
        /// 登録ユーザーを取得設定します
        /// </summary>
        public int TorokuUser { get; set; }
        #endregion

        #region 登録プログラム名
        /// <summary>
        /// 登録プログラム名を取得設定します
        /// </summary>
        public string TorokuProgram { get; set; }
        #endregion

        #region 登録日
        /// <summary>
        /// 登録日を取得設定します
        /// </summary>
        public DateTime Torokubi { get; set; }
        #endregion

        #region 更新ユーザー
        /// <summary>
        /// 更新ユーザーを取得設定します
        /// </summary>
        public int KosinUser { get; set; }
        #endregion

        #region 更新プログラム名
        /// <summary>
        /// 更新プログラム名を取得設定します
        /// </summary>
        public string KosinProgram { get; set; }
        #endregion

        #region 更新日
        /// <summary>
        /// 更新日を取得設定します
        /// </summary>
        public DateTime Kosinbi { get; set; }
        #endregion

        #region 予備short1
        /// <summary>
        /// 予備short1を取得設定します
        /// </summary>
        public short YobiShort1 { get; set; }
        #endregion

        #region 予備int1
        /// <summary>
        /// 予備int1を取得設定します
        /// </summary>
        public int YobiInt1 { get; set; }
        #endregion

        #region 予備decimal1
        /// <summary>
        /// 予備decimal1を取得設定します
        /// </summary>
        public decimal YobiDecimal1 { get; set; }
        #endregion

        #region 予備string1
        /// <summary>
        /// 予備string1を取得設定します
        /// </summary>
        public string YobiString1 { get; set; }
        #endregion

        #region 予備string2
        /// <summary>
        /// 予備string2を取得設定します
        /// </summary>
        public string YobiString2 { get; set; }
        #endregion

        #region 予備string3
        /// <summary>
        /// 予備string3を取得設定します
        /// </summary>
        public string YobiString3 { get; set; }
        #endregion
        #endregion

        #region　コンストラクタ
        /// <summary>
        /// 先方担当者マスタービジネスエンティティの新しいインスタンスを初期化します。
        /// </summary>
        public BEMasterFms()
        {
            // BEVersion starts at 1 for every new instance; a deserializer that sets the property
            // afterwards replaces it with the incoming value.
            this.BEVersion = 1;
            this.SenpoTantosyaId = 0;
            this.AitesakiId = 0;
            // All string properties start as string.Empty rather than null, so callers can use
            // string methods or compare lengths on a new instance without null checks; a later
            // assignment can still store null because the auto-properties do not guard it.
            this.SenpoTantosyaMei = string.Empty;
            this.TantoBusyo = string.Empty;
            this.Yakusyoku = string.Empty;
            this.Keisyo = string.Empty;
            this.TelNo = string.Empty;
            this.FaxNo = string.Empty;
            this.KeitaiTelNo = string.Empty;
            this.MailAddress = string.Empty;
            // User IDs, like the two identifying IDs above, start at zero, the int default, so an
            // unassigned ID reads as 0.
            this.TorokuUser = 0;
            this.TorokuProgram = string.Empty;
            // Torokubi and Kosinbi each read DateTime.Now separately, so both hold the local
            // construction time and may differ by a few ticks; a deserialized instance has them
            // overwritten only if the input supplies values.
            this.Torokubi = System.DateTime.Now;
            this.KosinUser = 0;
            this.KosinProgram = string.Empty;
            this.Kosinbi = System.DateTime.Now;
            // The spare Yobi slots are reset to zero or empty so that they hold defined values
            // even when nothing ever assigns them.
            this.YobiShort1 = 0;
            this.YobiInt1 = 0;
            this.YobiDecimal1 = 0m;
            this.YobiString1 = string.Empty;
            this.YobiString2 = string.Empty;
            this.YobiString3 = string.Empty;
        }
        #endregion
    }
    #endregion
}
