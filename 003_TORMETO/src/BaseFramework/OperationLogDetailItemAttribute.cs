namespace TORMETO.BaseFramework
{
    using System;

    /// <summary>
    /// 操作履歴記録の処理中に記録する任意の項目の属性が保持されています。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class OperationLogDetailItemAttribute : Attribute
    {
        /// <summary>
        /// 記録項目の名称を取得、または設定します。
        /// </summary>
        /// <value>The name of the item.</value>
        public string ItemName { get; set; }

        /// <summary>
        /// 値の書式を取得、または設定します。
        /// </summary>
        /// <value>The format.</value>
        public string Format { get; set; }

        /// <summary>
        /// 記録項目の値が暗黙的に文字列にキャストされるか否かを取得、または設定します。
        /// 記録対象の型には、Equals演算子の処理が行われて、記録処理が失敗することがあるので、
        /// Equals演算子を行わずに、変換を行う場合に使用して下さい。
        /// </summary>
        public bool ConversionExplicitly { get; set; }

        /// <summary>
        /// この項目が重要な情報かどうかを示す値を取得、または設定します。
        /// </summary>
        public bool Important { get; set; }

        /// <summary>
        /// <see cref="OperationLogDetailItemAttribute"/>属性クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public OperationLogDetailItemAttribute()
        {
        }

        /// <summary>
        /// 項目名を指定して、<see cref="OperationLogDetailItemAttribute"/>属性クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="itemName">項目名。</param>
        public OperationLogDetailItemAttribute(string itemName)
        {
            // Only the item name is set here. Format stays null, and ConversionExplicitly and
            // Important stay false unless they are given as named arguments on the attribute.
            ItemName = itemName;
        }
    }
}
