/*
 * Holds one entry of five strings that links an Hsdiv value to a Bcgenre value and carries tax
 * rate and tax flag text. The constructor fills it and get/set properties expose it.
 * C_ChgGenreManager keeps these objects in a dictionary and parses the tax text only when it needs
 * numbers.
 */
namespace HSConv
{
    /// <summary>
    /// C_ChgGenreクラス
    /// </summary>
    class C_ChgGenre
    {
        /// <summary>
        /// 品送連分類
        /// </summary>
        private string hsdiv;
        /// <summary>
        /// 業務用品目分類
        /// </summary>
        private string bcgenre;
        /// <summary>
        /// 予備
        /// </summary>
        private string reserve;
        /// <summary>
        /// 消費税率
        /// </summary>
        private string taxrate;
        /// <summary>
        /// 内税/外税 
        /// </summary>
        private string taxflag;

        /// <summary>
        /// 品送連分類
        /// </summary>
        public string Hsdiv
        {
            get { return hsdiv; }
            set { hsdiv = value; }
        }
        /// <summary>
        /// 業務用品目分類
        /// </summary>
        public string Bcgenre
        {
            get { return bcgenre; }
            set { bcgenre = value; }
        }
        /// <summary>
        /// 予備
        /// </summary>
        public string Reserve
        {
            get { return reserve; }
            set { reserve = value; }
        }
        /// <summary>
        /// 消費税率
        /// </summary>
        public string TaxRate
        {
            // TaxRate stays text, and the manager parses it with double.TryParse. Text that is not
            // a number is therefore treated as 0 there.
            get { return taxrate; }
            set { taxrate = value; }
        }
        /// <summary>
        /// 内税/外税 
        /// </summary>
        public string TaxFlag
        {
            // TaxFlag stays text, and getTaxidx parses it as an int. A flag of 0, or one that
            // fails to parse, selects the default tax index 1.
            get { return taxflag; }
            set { taxflag = value; }
        }
        #region メンバ変数初期化
        public C_ChgGenre(string pHsdiv, string pBcgenre, string pReserve,string pTaxrate,string pTaxflag)
        {
            hsdiv = pHsdiv;
            bcgenre = pBcgenre;
            reserve = pReserve;
            taxrate = pTaxrate;
            taxflag = pTaxflag;
        }
        #endregion
    }
}
