// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
namespace TORMETO.Pelrinix.Aplication
{
    /// <summary>
    /// アプリケーションの項目名リソース
    /// </summary>
    public static class ResString
    {
        public const string RS00055 = "システム区分";
        public const string RS00061 = "掛率計算";
        public const string RS00221 = "使用区分";
        public const string RS00226 = "単価桁数";
        public const string RS00252 = "数量桁数";
        public const string RS00666 = "マスター区分";
        public const string RS00760 = "表示順";
    }
}
