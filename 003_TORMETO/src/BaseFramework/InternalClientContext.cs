namespace TORMETO.BaseFramework
{
    /// <summary>
    /// サーバ処理への送信内容に追加付与するために、クライアント処理コンテキストクラスツの処
    /// 理とは別に、送信するため用途に応じて、このクラスを追加してください。
    /// </summary>
    internal class InternalClientContext
    {
        /// <summary>
        /// 処理 プログラムID を取得、または設定します。
        /// </summary>
        public string ProgramId { get; set; }
    }
}
