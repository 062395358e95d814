using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// 提供する 3rd パーティ API データベース アクセス処理メソッドから使用するコマンド インターフェイスです。
    /// </summary>
    [ComVisible(true), Guid("B5D2C313-1C8A-4869-B4F5-BCA73C941941")]
    public interface ICustomCommand : IDisposable
    {
        /// <summary>
        /// 現在アクティブなデータベースに送信するテキスト条件式を取得します。
        /// </summary>
        string SqlTemplate { get; }

        /// <summary>
        /// SQL 文のバインド変数で使用するパラメータ コレクションを取得します。
        /// </summary>
        ICustomParameterCollection Parameters { get; }

        /// <summary>
        /// SQL 文を実行して、影響を受けた行数を返します。
        /// </summary>
        /// <returns>影響を受けた行数。</returns>
        int ExecuteNonQuery();

        /// <summary>
        /// 可変長の配列列取得クエリを行うためのリーダーを返します。
        /// </summary>
        /// <returns>データの参照に利用するリーダー オブジェクト。</returns>
        ICustomDataReader ExecuteReader();

        /// <summary>
        /// オブジェクトによって使用されている全てのリソースを開放します。
        /// </summary>
        void Dispose();
    }
}
