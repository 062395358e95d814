/*
 * Holds the error message texts; most are composite format strings whose numbered placeholders the
 * caller fills in.
 */
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>API内部用可視性がInternalのためアセンブリに案件依存になるフォーマットが流れないように開示します</summary>
    internal static class ExceptionMessage
    {
        internal const string ExclusiveProcess = "同時に実行できない処理が起動しているため実行できません。";

        internal const string InvalidEntityPathFormat = "URIに含まれるエンティティパス '{0}' が正しくありません。";    
        
        internal const string InvalidEntity = "エンティティの指定が不正です。";    
        
        internal const string QueryKeysDuplicated = "同一種類のパラメータが複数回指定されています。";

        /// <summary>
        /// The Int32 and Int16 texts take the parameter name as {0} and state that the value must
        /// be 1 or more.
        /// </summary>
        internal const string InvalidInt32 = "uriパラメータとして指定された{0}が32ビット符号付き整数に変換可能な1以上の数値でありません。";
        internal const string InvalidInt16 = "uriパラメータとして指定された{0}が16ビット符号付き整数に変換可能な1以上の数値でありません。";
        /// <summary>
        /// This literal is not verbatim, so \r\n is a real line break and the message shows on two
        /// lines.
        /// </summary>
        internal const string InvalidIntDate = "uriパラメータとして指定された{0}の値が日付として無効です。\r\nYYYYMMDD形式で指定してください。";
        /// <summary>
        /// InvalidEnum and UriParameter each need two format arguments; every other text takes one
        /// or none.
        /// </summary>
        internal const string InvalidEnum = "'{0}'は{1}として無効です。";

        internal const string NotSetRequiedValue = "'{0}'が指定されていません。";
        internal const string InvalidConditionDuplicated = "{0}の検索方法が複数指定されています。どれか一つを指定してください。";
        internal const string InvalidCondition = "検索条件の指定が不正です。";
        internal const string InvalidBehavior = "BEHAVIOR '{0}' が正しくありません。";
        internal const string Verb = "VERB '{0}' が正しくありません。";

        internal const string ConstraintUnspecifiedId = "ロックIDを指定していないロック情報が含まれているためロックを解除できません。";

        internal const string UriParameter = "uri の {0} パラメータに指定された値 '{1}' が正しくありません。";
    }
}
