/*
 * Names the verbs a request can carry, as string constants whose values equal their names;
 * ExceptionMessage.Verb is the format string that receives a verb text as {0}.
 */
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>API内部用可視性がInternalのためアセンブリに案件依存になるフォーマットが流れないように開示します</summary>
    internal static class Verb
    {
        internal const string Lock = "Lock";
        internal const string Unlock = "Unlock";
        internal const string Reconcile = "Reconcile";
        internal const string Approve = "Approve";
        internal const string Deadline = "Deadline";
        internal const string Cancel = "Cancel";
        internal const string Disapprove = "Disapprove";
        internal const string Calculate = "Calculate";
        internal const string Get = "Get";
        internal const string FusenUpdate = "FusenUpdate"; //add 2010/07/23 <grp/tc その他（動作確認）の製品検査結果に対応する>
    }
}
