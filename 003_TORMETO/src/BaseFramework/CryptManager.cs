namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 設定ファイルの暗号化された値を扱います。
    /// </summary>
    public static class CryptManager
    {
        /// <summary>
        /// Tool.EncodeByTripleDES で暗号化した文字列を復号します。
        /// </summary>
        public static string DecryptTripleDES(string value)
        {
            return Tool.DecodeByTripleDES(value);
        }
    }
}
