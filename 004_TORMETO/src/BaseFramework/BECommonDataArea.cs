/*
 * Serializable entity describing a data area: its database name, company code and name, calendar
 * mode, status with optional description, data version and used size in bytes. The constructor
 * gives each string property an empty value, sets status to Healthy and size to the -1 marker.
 * UserDataSizeMB derives a megabyte figure from the byte count.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// データ領域の情報を表すビジネスエンティティクラスです。
    /// </summary>
    [Serializable]
    public class BECommonDataArea : BusinessEntityBase
    {
        #region 定数
        /// <summary>1 MB のバイト数</summary>
        private const decimal BytesPerMegaByte = 1024m * 1024m;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public BECommonDataArea()
        {
            // String properties start empty rather than null.
            this.Name = string.Empty;
            this.CompanyCode = string.Empty;
            this.CompanyName = string.Empty;
            this.StatusDescription = string.Empty;
            this.DataVersion = string.Empty;
            // A new instance reports Healthy until a status is assigned.
            this.Status = DataAreaStatus.Healthy;
            // -1 はデータサイズ情報がまだ計算されていないことを表す
            this.UserDataSize = -1;
        }
        #endregion

        #region パブリックプロパティ
        /// <summary>
        /// データ領域名（データベース名）を取得／設定する
        /// </summary>
        [ToStringParameter]
        public string Name { get; set; }

        /// <summary>
        /// 会社コードを取得／設定する
        /// </summary>
        [ToStringParameter]
        public string CompanyCode { get; set; }

        /// <summary>
        /// 会社名を取得／設定する
        /// </summary>
        [ToStringParameter]
        public string CompanyName { get; set; }

        /// <summary>
        /// 会社の暦（西暦／和暦）を取得／設定する。未設定の場合は null
        /// </summary>
        public KoyomiMode? CompanyKoyomi { get; set; }

        /// <summary>
        /// データ領域の状態を取得／設定する
        /// </summary>
        [ToStringParameter]
        public DataAreaStatus Status { get; set; }

        /// <summary>
        /// データ領域の状態の説明を取得／設定する。空でなければ状態の表示に優先して使われる
        /// </summary>
        public string StatusDescription { get; set; }

        /// <summary>
        /// データバージョンを取得／設定する
        /// </summary>
        public string DataVersion { get; set; }

        /// <summary>
        /// データ領域の使用容量（バイト）を取得／設定する。-1 は未計算、-32768 は不明
        /// </summary>
        public long UserDataSize { get; set; }

        /// <summary>
        /// データ領域の使用容量（MB）を取得する
        /// </summary>
        public decimal UserDataSizeMB
        {
            // The -1 and -32768 markers, like any other negative size, report 0 MB. Otherwise
            // bytes are divided by 1,048,576 in decimal, so 1,572,864 bytes gives 1.5.
            get { return this.UserDataSize < 0 ? 0m : this.UserDataSize / BytesPerMegaByte; }
        }
        #endregion
    }
}
