/*
 * Maps an old settlement code to a settlement name and a current settlement code, with a spare
 * field; an instance only carries the four strings given to its constructor and exposes them as
 * read/write properties.
 */
namespace HSConv
{
    /// <summary>
    /// 旧決済コード変換クラス
    /// </summary>
    class C_ChgKessai
    {
        /// <summary>
        /// None of the four fields is validated, so a null or empty code passed in is stored and
        /// returned unchanged.
        /// </summary>
        private string bckessai;
        private string kessainame;
        private string kessaicode;
        private string reserve;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pBckessai"></param>
        /// <param name="pKessainame"></param>
        /// <param name="pKessaicode"></param>
        /// <param name="pReserve"></param>
        public C_ChgKessai(
                           string pBckessai,
                           string pKessainame,
                           string pKessaicode,
                           string pReserve
                          )
        {
            // Arguments are stored in the order they are passed, so callers must give the old code
            // first and the new code third.
            this.bckessai = pBckessai;
            this.kessainame = pKessainame;
            this.kessaicode = pKessaicode;
            this.reserve = pReserve;
        }

		/// <summary>旧決済コード</summary>
		public string Bckessai { get { return bckessai; } set { bckessai = value; } }
        /// <summary>決済名称</summary>
        public string Kessainame { get { return kessainame; } set { kessainame = value; } }
        /// <summary>決済コード</summary>
        public string Kessaicode { get { return kessaicode; } set { kessaicode = value; } }
        /// <summary>予備</summary>
        public string Reserve { get { return reserve; } set { reserve = value; } }

    }
}
