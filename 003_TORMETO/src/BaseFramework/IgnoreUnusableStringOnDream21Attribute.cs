using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ドリーム21の固定使用機種依存文字が変換不可能文字列に展開される仕組みの問題を
    /// ホワイトリスト方式で回避した場合に、特に無視してほしいフィールド名を持つクラスである事を示す。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class IgnoreUnusableStringOnDream21Attribute : Attribute
    {
        /// <summary>
        /// 無引数のコンストラクタ
        /// ホワイトリスト方式で回避した場合に、無視してほしいフィールドが単一の場合に使う。
        /// </summary>
        public IgnoreUnusableStringOnDream21Attribute()
            : base()
        {
        }
    }
}
