using System;
using System.Runtime.InteropServices;

namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// プロバイダ API から使用できる SQL 文の評価結果を読み取るためのデータ リーダーです。
    /// </summary>
    [ComVisible(true), Guid("75932F13-6DB5-4B7E-A062-F654D1FA3E93")]
    public interface ICustomDataReader : IDisposable
    {
        /// <summary>
        /// 現在の行におけるカラムの総数を取得します。
        /// </summary>
        int ColumnCount { get; }

        /// <summary>
        /// 指定されたカラム インデックスに対応するカラム名を返します。
        /// </summary>
        /// <param name="index">カラム インデックス</param>
        /// <returns>指定されたカラムに対応するカラム名</returns>
        string GetColumnName(int index);

        /// <summary>
        /// SQL 文を評価した結果を参照させます。
        /// </summary>
        /// <returns>
        /// SQL 文を評価した結果、データ参照する行が残っている場合は <c>true</c>、それ以外は <c>false</c>。
        /// </returns>
        bool Read();

        /// <summary>
        /// 現在のレコードの指定されたカラムの値 (データ) を返します。
        /// </summary>
        /// <param name="column">カラム インデックス</param>
        /// <returns>現在のレコードの指定されたカラムの値</returns>
        [DispId(0)]
        object GetValue(object column);

        /// <summary>
        /// データ リーダーを閉じます。
        /// </summary>
        void Close();
    }
}
