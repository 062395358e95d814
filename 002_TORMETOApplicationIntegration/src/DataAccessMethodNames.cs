namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// データベース アクセス メソッドの名前について定義します。
    /// </summary>
    public static class DataAccessMethodNames
    {
        /// <summary>
        /// データの新規登録を行います。
        /// </summary>
        public const string Create = "Create";

        /// <summary>
        /// データの変更登録を行います。
        /// </summary>
        public const string Modify = "Modify";

        /// <summary>
        /// データの削除・取消を行います。
        /// </summary>
        public const string Erase = "Erase";

        /// <summary>
        /// データ束の取得を行います。
        /// </summary>
        public const string Find = "Find";

        /// <summary>
        /// 単一データを取得します。
        /// </summary>
        public const string Invoke = "Invoke";

        /// <summary>
        /// 参照画面からの呼び出しを受け取ります。
        /// </summary>
        public const string InvokeVerb = "InvokeVerb";

        /// <summary>
        /// 入力画面から抽出条件が指定されたときに呼ばれます。
        /// </summary>
        public const string FindByCondition = "FindByCondition";

        /// <summary>
        /// 帳票出力の瞬間に計算して値のセットとして返却します。
        /// </summary>
        public const string CalculateOutput = "CalculateOutput";
    }
}
