/*
 * Holds the definition of one item: its number, display name and column name, an update WHERE
 * condition given as an ID and a text, a second condition ID and a spare string. Values are fixed
 * by the constructor, but every property is also settable and nothing is validated.
 */
namespace HSConv
{
	/// <summary>
	/// 項目毎の定義情報格納クラス
	/// </summary>
	class C_GetGmst
	{
		#region フィールド
		private int koumokuNo;
		private string koumokuName;
		private string koumoColName;
		private int condID;
		private string condText;
		private int condID2;
		private string reserve;
		#endregion

		#region プロパティ
		/// <summary>項目No</summary>
		public int Koumokuno { get { return koumokuNo; } set { koumokuNo = value; } }
		/// <summary>項目名</summary>
		public string Koumokuname { get { return koumokuName; } set { koumokuName = value; } }
		/// <summary>項目列名</summary>
		public string KoumoColName { get { return koumoColName; } set { koumoColName = value; } }
        /// <summary>UpdateWhere条件ID</summary>
        public int CondID { get { return condID; } set { condID = value; } }
        /// <summary>UpdateWhere条件文字列</summary>
        public string CondText { get { return condText; } set { condText = value; } }
		/// <summary>予備</summary>
		public string Reserve { get { return reserve; } set { reserve = value; } }
		/// <summary>条件ID2</summary>
		public int CondID2 { get { return condID2; } set { condID2 = value; } }
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="pKoumokuno"></param>
		/// <param name="pKoumokuname"></param>
		/// <param name="pKoumoColName"></param>
		/// <param name="pCondID"></param>
		/// <param name="pCondText"></param>
		/// <param name="pCondID2"></param>
		/// <param name="pReserve"></param>
		public C_GetGmst(
						int pKoumokuno, 
						string pKoumokuname,
						string pKoumoColName, 
						int pCondID, 
						string pCondText,
						int pCondID2, 
						string pReserve
						)
		{
			// Parameters follow a different order from the property list: the second condition ID
			// comes before the spare string, so positional callers must pass it sixth.
			this.koumokuNo = pKoumokuno;
			this.koumokuName = pKoumokuname;
			this.koumoColName = pKoumoColName;
			// The condition values go through their properties, which only store them, so the
			// effect matches a direct field write.
			this.CondID = pCondID;
			this.CondText = pCondText;
			this.CondID2 = pCondID2;
			this.reserve = pReserve;
		}
	}

}
