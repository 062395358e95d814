using System;
using System.Runtime.InteropServices;

namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// 提供する 3rd パーティ API データベース アクセス処理メソッドが使用する SQL 文で使用可能なバインド変数を表すインターフェイスです。
    /// </summary>
    [ComVisible(true), Guid("53946770-1D23-46CD-B352-6964258DA979")]
    public interface ICustomParameter
    {
        /// <summary>
        /// <see cref="ICustomCommand.SqlTemplate"/> で定義するバインド変数で使用する一意の名前を取得します。
        /// </summary>
        string Name { get; }

        /// <summary>
        /// バインド変数のデータベース フィールド型を取得します。
        /// </summary>
        CustomDbType DbType { get; }

        /// <summary>
        /// バインド変数で指定した値の最大容量を取得します。
        /// </summary>
        int Size { get; }

        /// <summary>
        /// 現在のパラメータの値 (データ) を取得または設定します。
        /// </summary>
        [DispId(0)]
        object Value { get; set; }

        /// <summary>
        /// 現在のパラメータの値 (データ) を設定します。
        /// </summary>
        void SetValue(object value);
    }
}
