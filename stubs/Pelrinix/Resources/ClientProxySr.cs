// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
namespace TORMETO.Pelrinix.Resources
{
    /// <summary>
    /// クライアントプロキシの文字列リソース
    /// </summary>
    public static class ClientProxySr
    {
        /// <summary>{0}: 指定値、{1}: 項目名</summary>
        public const string BadValue = "'{0}'は{1}として正しくありません。";
        public const string BE_STATE_NAME = "伝票状態区分";
        public const string BE_KAISYUSYUBETSU1_NAME = "回収種別1";
        public const string BE_FUSEN_COMMENT_NAME = "付箋コメント";
        public const string BE_SYONINFLAG_NAME = "承認フラグ";
    }
}
