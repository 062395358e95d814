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
        /// <summary>郵便番号 (先頭一致) で検索します。</summary>
        AddressSearchResult SearchByZipCode(string zipCode);

        /// <summary>住所で検索します。</summary>
        AddressSearchResult SearchByAddress(string address);
    }

    /// <summary>銀行辞書</summary>
    public interface IBankDictionary
    {
        /// <summary>銀行コードで銀行を検索します。</summary>
        BankSearchResult SearchBankByCode(string bankCode);

        /// <summary>銀行コードと支店コードで支店を検索します。</summary>
        BankSearchResult SearchBranchByCode(string bankCode, string branchCode);

        /// <summary>銀行名で銀行を検索します。</summary>
        BankSearchResult SearchBankByText(string bankText, BankSearchTextMode textMode);

        /// <summary>支店名で支店を検索します。</summary>
        BankSearchResult SearchBranchByText(string bankCode, string branchText, BankSearchTextMode textMode);
    }

    /// <summary>市区町村辞書</summary>
    public interface ICityDictionary
    {
        /// <summary>都道府県の一覧を返します。</summary>
        PrefSearchResult GetPrefList();

        /// <summary>市区町村名で検索します。</summary>
        CitySearchResult SearchByCityName(int prefId, string cityName);

        /// <summary>市区町村コードで検索します。</summary>
        CitySearchResult SearchByCityCode(string cityCode);
    }
}
