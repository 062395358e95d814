/*
 * Keeps an in-memory list of named records, each holding parallel item and type arrays, behind one
 * shared manager instance. A loader clears the list with clearAllInfo and then fills it row by row
 * through createUserClass. Later code finds a record by name, or finds the position of the record
 * that lists a given item. getInfo, GetJyun and getItemCol all use list positions, so these
 * positions mean something only while records are appended in order.
 */
namespace HSConv
{
    using System.Collections;

    #region BCtoHS用Rec

    /// <summary>
    /// item and type are parallel: index k of each describes the same element, and the constructor
    /// sizes both to length.
    /// </summary>
    public class C_BCtoHS_Rec
    {
        /// <summary>
        /// インスタンス化時に集合を作る
        /// </summary>
        public string name = "";
        public string[] item;
        public string[] type;
        public int length;
        public C_BCtoHS_Rec(string name, int length)
        {
            this.name = name;
            this.length = length;
            this.item = new string[length];
            this.type = new string[length];
        }

    }
    #endregion Rec

    #region BCtoHS用Manager
    public class C_BCtoHS_RecManager
    {

        #region インスタンス化用の記述
        /// <summary>
        /// Created once when the class is first used; every caller of Instance shares this one
        /// list.
        /// </summary>
        private static C_BCtoHS_RecManager cBCR = new C_BCtoHS_RecManager();
        public static C_BCtoHS_RecManager Instance
        {
            get
            {
                return cBCR;
            }

        }
        #endregion

        private ArrayList BCtoHSArrayList = new ArrayList();
        /// <summary>
        /// getCount
        ///	</summary>
        public int getCount()
        {
            return BCtoHSArrayList.Count;
        }

        /// <summary>
        /// createUserClass
        ///	</summary>
        ///	<param name="aa">key配列用番号</param>
        ///	<param name="bb">項目名</param>
        ///	<param name="cc">項昇順番号</param>
        ///	<param name="dd">item(項目名、タイプ、項番号）配列</param>
        ///	<param name="ee">取込タイプ毎名</param>
        ///	<param name="addCount">要素番号</param>
        public bool createUserClass(int aa, string bb, int cc, int[] dd, string[] ee, string[] ff, int addCount)
        {
            // Copies the first cc entries of ee and ff into the record's own fresh arrays, so the
            // caller may reuse or drop its arrays afterwards; ee and ff must hold at least cc
            // entries or the copy throws.
            C_BCtoHS_Rec objMCR = new C_BCtoHS_Rec(bb, cc);

            for (int i = 0; i < cc; i++)
            {
                objMCR.item[i] = ee[i];
                objMCR.type[i] = ff[i];
            }
            // Insert places the record at position aa and shifts later ones, so aa must lie
            // between 0 and the current count; the loader passes the number of records added so
            // far, which makes this an append.
            this.BCtoHSArrayList.Insert(aa, objMCR);
            return true;

        }

        /// <summary>
        /// getInfo
        ///	</summary>
        public C_BCtoHS_Rec getInfo(int idx)
        {
            return (C_BCtoHS_Rec)this.BCtoHSArrayList[idx];
        }

        /// <summary>
        /// GetJyun
        ///	</summary>
        public int GetJyun(string aKey)
        {
            // Returns the first position whose name matches exactly, or -1 when none does.
            for (int i = 0; i < BCtoHSArrayList.Count; i++)
            {
                if (((C_BCtoHS_Rec)BCtoHSArrayList[i]).name == aKey) { return i; }
            }
            return -1;
        }

        /// <summary>
        /// 行値名取得
        ///	</summary>
        public C_BCtoHS_Rec SelectBCtoHS(string aKey)
        {
            C_BCtoHS_Rec rt = null;

            // The loop does not stop on a match, so with duplicate names the last matching record
            // is returned; null when nothing matches.
            for (int i = 0; i < BCtoHSArrayList.Count; i++)
            {
                if (aKey == this.getInfo(i).name)
                {
                    rt = (C_BCtoHS_Rec)BCtoHSArrayList[i];
                }
            }
            return rt;
        }

        /// <summary>
        /// 項目（G_HStoBC の itemname）が割り当てられた行（GM の列）。割当がなければ -1
        ///	</summary>
        public int getItemCol(string item)
        {
            for (int i = 0; i < BCtoHSArrayList.Count; i++)
            {
                C_BCtoHS_Rec rec = this.getInfo(i);
                // Scans only the first length entries of each record; the first record in list
                // order that lists the item wins, and a null entry never matches a non-null item.
                for (int k = 0; k < rec.length; k++)
                {
                    if (rec.item[k] == item) { return i; }
                }
            }
            return -1;
        }
    #endregion
        /// <summary>
        /// クリア処理
        /// </summary>
        public void clearAllInfo()
        {
            if (this.BCtoHSArrayList.Count == 0)
                return;

            this.BCtoHSArrayList.Clear();
        }
    }
}
