namespace HSConv
{
    /// <summary>
    /// C_ChgShiireクラス
    /// </summary>
    class C_ChgShiire
    {
        /// <summary>
        /// 品食連　品食連　仕入れ先コード
        /// </summary>
        private string hsshiire;
        /// <summary>
        /// 品食連　　PCA連　仕入れ先コード
        /// </summary>
        private string bcshiire;
        /// <summary>
        /// 予備
        /// </summary>
        private string reserve;
        /// <summary>
        /// 品食連　品食連　仕入れ先コード
        /// </summary>
        public string Hsshiire
        {
            // Supplier code on the cooperative side; kept as a string so leading zeros are
            // preserved.
            get { return hsshiire; }
            set { hsshiire = value; }
        }
        /// <summary>
        /// 品食連　　PCA連　仕入れ先コード
        /// </summary>
        public string Bcshiire
        {
            // Supplier code used for the accounting package.
            get { return bcshiire; }
            set { bcshiire = value; }
        }
        public string Reserve
        {
            get { return reserve; }
            set { reserve = value; }
        }

        /// <summary>
        /// 設定ファイル読込データ
        /// </summary>
        /// <param name="pHsshiire"></param>
        /// <param name="pBcgenre"></param>
        /// <param name="pReserve"></param>
        public C_ChgShiire(string pHsshiire, string pBcgenre, string pReserve)
        {
            // The second argument is stored as the accounting-side supplier code even though its
            // parameter name refers to genre.
            hsshiire = pHsshiire;
            bcshiire = pBcgenre;
            reserve = pReserve;
        }
    }
}
