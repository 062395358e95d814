namespace HSConv
{
    /// <summary>
    /// C_ChgMemクラス
    /// </summary>
    class C_ChgMem
    {
        /// <summary>
        /// 品食連　製造店
        /// </summary>
        private string shopcode;
        /// <summary>
        /// 品食連　　製造課
        /// </summary>
        private string membercode;
        /// <summary>
        /// 予備
        /// </summary>
        private string reserve;

        
        /// <summary>
        /// 設定ファイル読込データ
        /// </summary>
        /// <param name="pShopcode"></param>
        /// <param name="pMembercode"></param>
        /// <param name="pReserve"></param>
        public C_ChgMem(string pShopcode, string pMembercode, string pReserve)
        {
            // Values from the settings file are kept as strings without trimming or checks.
            shopcode = pShopcode;
            membercode = pMembercode;        
            reserve = pReserve;
        }
        /// <summary>
        /// 品食連　製造店コード
        /// </summary>
        public string Shopcode
        {
            // Manufacturing shop code; no key or uniqueness is enforced in this class.
            get { return shopcode; }
            set { shopcode = value; }
        }
        /// <summary>
        /// 品食連　　製造課コード
        /// </summary>
        public string Membercode
        {
            // Manufacturing section code paired with the shop code above.
            get { return membercode; }
            set { membercode = value; }
        }
        public string Reserve
        {
            get { return reserve; }
            set { reserve = value; }
        }
    }
}
