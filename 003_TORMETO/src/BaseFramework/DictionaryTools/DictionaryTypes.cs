namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>銀行辞書の項目の種類</summary>
    public enum BankItemType
    {
        /// <summary>銀行</summary>
        Bank = 0,
        /// <summary>支店</summary>
        Branch,
    }

    /// <summary>銀行辞書の文字検索の種類</summary>
    public enum BankSearchTextMode
    {
        /// <summary>カナで検索</summary>
        Kana = 0,
        /// <summary>漢字で検索</summary>
        Kanji,
    }

    /// <summary>
    /// 法人番号 Web-API の名称検索の検索方式 (EnumFieldText は API の mode パラメータの値)
    /// </summary>
    public enum SearchMode
    {
        /// <summary>前方一致検索</summary>
        [EnumFieldText("1")]
        ForwardMatch = 0,
        /// <summary>部分一致検索</summary>
        [EnumFieldText("2")]
        PartialMatch,
    }

    /// <summary>住所辞書</summary>
    public interface IAddressDictionary
    {
    }

    /// <summary>銀行辞書</summary>
    public interface IBankDictionary
    {
    }

    /// <summary>市区町村辞書</summary>
    public interface ICityDictionary
    {
    }
}
