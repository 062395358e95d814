/*
 * Pairs a sales-management customer code with an accounting customer code plus a spare field, so
 * one customer code can be translated to the other; the values are plain strings with no checks.
 */
namespace HSConv
{
    /// <summary>
    /// 旧得意先コード変換クラス
    /// </summary>
    class C_ChgTokui
    {
        private string hstokui;
        private string bctokui;
        private string reserve;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pHstokui"></param>
        /// <param name="pBctokui"></param>
        /// <param name="pReserve"></param>
        public C_ChgTokui(
                           string pHstokui,
                           string pBctokui,
                           string pReserve
                          )
        {
            // Assigns through the properties, which only store the value, so this is the same as
            // writing the fields directly.
            this.Hstokui = pHstokui;
            this.Bctokui = pBctokui;
            this.Reserve = pReserve;
        }

		/// <summary>販管得意先マスタコード</summary>
		public string Hstokui { get { return hstokui; } set { hstokui = value; } }
        /// <summary>会計得意先マスタコード</summary>
        public string Bctokui { get { return bctokui; } set { bctokui = value; } }
        /// <summary>予備</summary>
        public string Reserve { get { return reserve; } set { reserve = value; } }
    }
}
