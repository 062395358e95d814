/*
 * Splits each sales slip's subtotal discount across tax groups. It works on CSV records held as
 * strings and on a SQLite work table, sdtable, whose 80 columns follow the CSV field order.
 * TaxFreeSlipSplit regroups each slip's records by the kind code in field 76. CreateMenzeiWkTable
 * and EditMenzeiRecord create and load sdtable, and EditMenzeiRecord also rewrites the amount and
 * kind in the array. tormetoDiscount walks the slips, gets each slip's taxable, consumable and
 * general goods shares from tormetoHosei and taxGroup, and inserts them as discount rows;
 * UriCSVUpdate then rebuilds the array from sdtable. Slip date, slip number and shares pass
 * between methods through instance fields.
 */
using System;
using System.Collections;
using System.Data.SQLite;
using System.Windows.Forms;

namespace HSConv
{
    /// <summary>
    /// Keeps per-slip state between calls: tormetoHosei sets SDate and DenNo, taxGroup fills the
    /// header values, bucket totals and shares, and disAdjust then changes the shares. One instance
    /// should therefore handle one slip at a time, and the shares must be read before the next
    /// slip's tormetoHosei call overwrites them.
    /// </summary>
    internal class C_MenzeiDiscount
    {
        /// <summary>
        /// Result of tormetoHosei for one slip. recCnt is the slip's row count in sdtable. Jogai,
        /// Syomo and Ippan are the taxable, consumable and general goods discount shares.
        /// subTaxKind copies NTaxKind as taxGroup last left it (0, 1 or 2).
        /// </summary>
        public struct tormetoDisReturn
        {
            public int recCnt;
            public long Jogai;
            public long Syomo;
            public long Ippan;
            public int subTaxKind;
            public long[] tiJogai;
            public long[] tiSyomo;
            public long[] tiIppan;
        };
       
       
        /// <summary>
        /// Six flags, one per taxable bucket of taxGroup's discount walk, in the order outSoto,
        /// outUti, soSoto, soUti, ippanSoto, ippanUti. taxGroup sets all six to 1 for each slip
        /// without ticket lines and sets a flag to 0 when the walk uses up that bucket.
        /// </summary>
        private int[] mode = new int[6];
        /// <summary>
        /// 201-entry arrays exposed through Tax and UchiTax; taxGroup zeroes them at the start of
        /// each slip that has no ticket lines.
        /// </summary>
        private long[] tax = new long[201];
        private long[] uchiTax = new long[201];
        
        /// <summary>
        /// Zeroed with Tax and UchiTax in taxGroup's reset loop, which runs r from 0 to 200. Any
        /// array put in through a setter therefore needs at least 201 entries, or that loop throws
        /// IndexOutOfRangeException.
        /// </summary>
        private long[] tormetoTijogai = new long[201];
        private long[] tormetoTisyomo = new long[201];
        private long[] tormetoTiippan = new long[201];

        /// <summary>
        /// Shared settings object. CDir plus C_Const.SQLiteDBName[IniUsOP] gives the SQLite file
        /// that every method here opens, and IniRegisterCode picks which field receives the
        /// discount code in tormetoDiscount.
        /// </summary>
        private C_DataManager objDM = C_DataManager.Instance;

        /// <summary>
        /// Shared log writer. EditMenzeiRecord logs its start and end, and taxGroup logs each
        /// non-zero share with the slip date and number.
        /// </summary>
        private C_LogOutPut objLog = C_LogOutPut.Instance;

        /// <summary>
        /// Splits a CSV line into fields (CsvToStrings) and joins an ArrayList back into a line
        /// (StringsToCsv). Every record edit in this class goes through this pair and addresses
        /// fields by position, 0 to 79, in sdtable column order.
        /// </summary>
        private C_CsvUtil objCSV = new C_CsvUtil();

        /// <summary>
        /// Tax helper that is used call-then-read: GetZeikomi or GetUchizei is called, and
        /// SotoZeiKingaku, UchiZeiKingaku or ZeinukiKingaku is read right after. No other call on
        /// this instance may come in between.
        /// </summary>
        private C_TaxRate taxRate = new C_TaxRate();

        

        /// <summary>
        /// Date of the slip being processed. tormetoHosei sets it together with DenNo before
        /// taxGroup runs, and taxGroup, ticketDivision and disAdjust build their WHERE clauses from
        /// this pair. The date is escaped with SqlStr before it goes into SQL.
        /// </summary>
        private string sDate;
        public string SDate
        {
            get { return sDate; }
            set { sDate = value; }
        }

        /// <summary>
        /// Slip number paired with SDate. It goes into SQL as a bare number through ToString, so it
        /// needs no quoting.
        /// </summary>
        private int denNo;
        public int DenNo
        {
            get { return denNo; }
            set { denNo = value; }
        }

        private int rCnt;

        private string sCode;
        public String SCode
        {
            get { return sCode; }
            set { sCode = value; }
        }

        private Int64 sotojo;
        private Int64 uchijo;
        private Int64 sotosyo;
        private Int64 uchisyo;
        private Int64 sotoip;
        private Int64 uchiip;

        public Int64[] TormetoTijogai
        {
            get { return this.tormetoTijogai; }
            set { this.tormetoTijogai = value; }
        }
        public Int64[] TormetoTisyomo
        {
            get { return this.tormetoTisyomo; }
            set { this.tormetoTisyomo = value; }
        }
        public Int64[] TormetoTiippan
        {
            get { return this.tormetoTiippan; }
            set { this.tormetoTiippan = value; }
        }
        /// <summary>
        /// Taxable share of the slip discount. taxGroup rebuilds it from zero for each slip,
        /// tormetoHosei copies it into the result, and tormetoDiscount writes it as a discount row
        /// with kind 0.
        /// </summary>
        private Int64 tormetoJogai;
        public Int64 TormetoJogai
        {
            get { return this.tormetoJogai; }
            set { this.tormetoJogai = value; }
        }
        /// <summary>
        /// Consumable share, written by tormetoDiscount with kind 2. taxGroup sets it through the
        /// property, and disAdjust may change the backing field directly afterwards.
        /// </summary>
        private Int64 tormetoSyomo;
        public Int64 TormetoSyomo
        {
            get { return this.tormetoSyomo; }
            set { this.tormetoSyomo = value; }
        }
        /// <summary>
        /// General goods share, written by tormetoDiscount with kind 1. It follows the same path as
        /// TormetoSyomo: taxGroup sets it and disAdjust may adjust it.
        /// </summary>
        private Int64 tormetoIppan;
        public Int64 TormetoIppan
        {
            get { return this.tormetoIppan; }
            set { this.tormetoIppan = value; }
        }
        /// <summary>
        /// Set by taxGroup to show where the discount remainder lands. It is 0 for an outside-tax
        /// bucket, 1 for an inside-tax bucket, and 2 for a tax-free bucket or when every bucket is
        /// used up. A slip with a zero header discount or with ticket lines leaves it unchanged.
        /// </summary>
        private int nTaxKind;
        public int NTaxKind
        {
            get { return this.nTaxKind; }
            set { this.nTaxKind = value; }
        }

        /// <summary>
        /// Sum of 合計金額 over the slip's sales lines with 税種別 2, read by taxGroup. It takes no part
        /// in the discount walk.
        /// </summary>
        private Int64 ghika;
        public Int64 Ghika
        {
            get { return ghika; }
            set { ghika = value; }
        }

        /// <summary>
        /// 外税税金 from the slip's header row (明細no 0). When it is zero, taxGroup treats every
        /// outside-tax bucket as used up without comparing amounts.
        /// </summary>
        private Int64 sTax;
        public Int64 STax
        {
            get { return sTax; }
            set { sTax = value; }
        }

        /// <summary>
        /// 内税税金 from the header row. When it is zero, the inside-tax buckets are treated as used up
        /// in the same way.
        /// </summary>
        private Int64 uTax;
        public Int64 UTax
        {
            get { return uTax; }
            set { uTax = value; }
        }

        /// <summary>
        /// Tax-free consumable total (免税区分 4, outside-tax plus inside-tax) and tax-free general
        /// total (免税区分 2) for the slip. Inside-tax lines count 合計金額 minus 免税額（明細）.
        /// </summary>
        private Int64 gMenS;
        private Int64 gMenI;
        /// <summary>
        /// Starts as the header row's 単価修正. taxGroup then overwrites it with the part of the
        /// discount left over for the bucket where the walk stops.
        /// </summary>
        private Int64 sNebiki;

        public Int64 SNebiki
        {
            get { return sNebiki; }
            set { sNebiki = value; }
        }

        public Int64 GmenS
        {
            get { return gMenS; }
            set { gMenS = value; }
        }
        public Int64 GmenI
        {
            get { return gMenI; }
            set { gMenI = value; }
        }

        /// <summary>
        /// Tax on the discount remainder. It comes from taxRate when the walk stops at a taxable
        /// bucket and is 0 when it stops at a tax-free one.
        /// </summary>
        private Int64 nTax;
        /// <summary>
        /// Copy of the header discount. taxGroup's walk measures each bucket against it while
        /// SNebiki is reused for the remainder.
        /// </summary>
        private Int64 allNebiki;

        /// <summary>
        /// True when the current slip has ticket lines (商品コード starting with ***T, ***NE or ***SYO,
        /// and 処理種別１ from 40 to 45, 47 or 48). taxGroup then hands the slip to ticketDivision
        /// instead of running the discount walk.
        /// </summary>
        private bool pcaticket;
        public bool Pcaticket
        {
            get { return this.pcaticket; }
            set { this.pcaticket = value; }
        }

        public Int64[] Tax
        {
            get { return tax; }
            set { tax = value; }
        }
        public Int64[] UchiTax
        {
            get { return uchiTax; }
            set { uchiTax = value; }
        }

        public Int64 AllNebiki
        {
            get { return allNebiki; }
            set { allNebiki = value; }
        }
        public Int32[] Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        public Int64 NTax
        {
            get { return nTax; }
            set { nTax = value; }
        }

        //「***TAX」消費税レコードの処理分け
        //消費税の種類でワークテーブルの分け処理を行う
	    public void TaxFreeSlipSplit(ref string[] CsvRecUri)
	    {
            //店舗コード
            string tenpo = "";
            //日付
            string date = "";
            //伝票番号
            string denpyo = "";
            //消費税区分
            string syohiKounyu = "";
            //直前の伝票のキー
            string bTenpo = "";
            // bTenpo, bDate and bDenpyo hold the key of the slip being gathered. All three being
            // empty means no record has been read yet.
            string bDate = "";
            string bDenpyo = "";
            
	        // Per-slip buckets. temp0 collects kind 0 records, and also kinds 3, 4, 5 and any
	        // other value below 6 except 1 and 2; temp1 collects kind 1 and temp2 kind 2. temp
	        // receives each finished slip in the order temp0, temp1, temp2. temp1 and temp2 start
	        // as one-element arrays holding null, and the flush loops stop at that null.
	        string[] temp = new string[1];
	        string[] temp0 = new string[1];
	        string[] temp1 = new string[1];
            string[] temp2 = new string[1];
            string[] work = new string[1];
            // bCount, sCount and iCount are the filled lengths of temp1, temp2 and temp0, and
            // tCount is the length of temp. Each count is raised before the matching Array.Resize,
            // so count - 1 indexes the slot just added.
            int taxKubun = 0;
            int bCount = 0;
            int sCount = 0;
            int iCount = 0;
            int tCount = 0;
            ArrayList alField;
	        // Records are taken in input order, and a slip is a run of consecutive records that
	        // share fields 1, 2 and 3. If the same key appears again later, it starts a separate
	        // run with its own buckets.
	        for (int n = 0; n < CsvRecUri.Length; n++)
	        {
		        work[0] = CsvRecUri[n];
                //レコードのカウント
		        alField = new ArrayList(objCSV.CsvToStrings(work[0]));

                // Fields 1, 2 and 3 form the slip key and field 76 holds the kind. A record needs
                // at least 77 fields, or the ArrayList indexer throws ArgumentOutOfRangeException.
                tenpo = alField[1] as string;
                date = alField[2] as string;
                denpyo = alField[3] as string;
                syohiKounyu = alField[76] as string;

                //最初のレコードならキーを保持する
		        if (bTenpo == "" && bDate == "" && bDenpyo == ""){
			        // Seeds the key from the first record, so the same-slip branch below handles
			        // it and files it in temp0 like the opening record of any later slip.
			        bTenpo = tenpo;
			        bDate = date;
			        bDenpyo = denpyo;
                    // Like every new slip, the first record is filed in temp0 as kind 0.
                    syohiKounyu = "0";
                }

                // The parsed kind picks the bucket: 1 goes to temp1, 2 goes to temp2, anything
                // else below 6 goes to temp0 rewritten as 0. A kind of 6 or more is not added to
                // any bucket, so that record is not in the output.
                taxKubun = Util.C_Util.ToIntDef(syohiKounyu, 0);
		        
                // Same key as the slip being gathered, so the record joins that slip's buckets. A
                // different key falls to the else branch, which flushes the finished slip and
                // starts the next one with this record.
                if(bTenpo == tenpo && bDate == date && bDenpyo == denpyo){
                    if (taxKubun == 1)
                    {
                        //外税課税レコードの場合
                        alField[76]= "1";

                        // The first kind 1 record of a slip also places a copy of the slip's first
                        // record, retagged as kind 1, ahead of itself. For example, records A
                        // (first), B (kind 1) and C (kind 1) give temp1 = [A as 1, B, C] with
                        // bCount 3.
                        if (bCount == 0)
                        {
                            bCount++;

                            // temp0[0] is the slip's first record. It is parsed again so the copy
                            // can be retagged without changing the entry kept in temp0.
                            work[0] = temp0[0];
                            ArrayList alFieldCsv = new ArrayList(objCSV.CsvToStrings(work[0]));
                            //配列に格納
                            alFieldCsv[76] = "1";

                            string wk_csvData = "";
                            //CSV形式の文字列を作成
                            objCSV.StringsToCsv(alFieldCsv, ref wk_csvData);

                            //1件目のレコードを再設定
                            temp1[0] = wk_csvData;
                        }
                        // After the seed copy, bCount is 1 and rises to 2 here, so the current
                        // record goes into temp1[1] behind the retagged copy.
                        bCount++;

                        string csvDataFile = "";
                        objCSV.StringsToCsv(alField, ref csvDataFile);

                        Array.Resize(ref temp1, bCount);
                        temp1[bCount - 1] = csvDataFile;
                    }
                    else if (taxKubun == 2)
                    {
                        //内税課税レコードの場合
                        alField[76] = "2";

                        // Works like the kind 1 branch: the first kind 2 record puts a copy of
                        // temp0[0], retagged as 2, into temp2[0] before itself.
                        if (sCount == 0)
                        {
                            sCount++;
                            work[0] = temp0[0];
                            ArrayList alFieldCsv = new ArrayList(objCSV.CsvToStrings(work[0]));
                            //配列に格納
                            alFieldCsv[76] = "2";

                            string wk_csvData = "";
                            //CSV形式の文字列を作成
                            objCSV.StringsToCsv(alFieldCsv, ref wk_csvData);

                            //1件目のレコードを再設定
                            temp2[0] = wk_csvData;
                        }
                        sCount++;
                        string csvDataFile = "";
                        objCSV.StringsToCsv(alField, ref csvDataFile);
                        Array.Resize(ref temp2, sCount);
                        temp2[sCount - 1] = csvDataFile;
                    }
                    else if (taxKubun < 6)
                    {
                        //課税対象外レコードの場合
                        alField[76] = "0";
                        // Kinds 0, 3, 4, 5 and values below 0 land here and are stored with field
                        // 76 set to 0. After this method they look the same as kind 0.
                        iCount++;
                        string csvDataFile = "";
                        objCSV.StringsToCsv(alField, ref csvDataFile);
                        Array.Resize(ref temp0, iCount);
                        temp0[iCount - 1] = csvDataFile;
                    }
		        }else{
			        // The key has changed, so the finished slip is appended to temp. temp0 is
			        // copied without a null check because it holds at least the slip's first
			        // record at this point.
			        for(int tp=0;tp<temp0.Length;tp++){
				        tCount++;
				        Array.Resize(ref temp, tCount);
				        temp[temp.Length-1] = temp0[tp];
			        }

			        // The null check stops at the unused first slot of a bucket that received no
			        // records of its kind.
			        for (int tp = 0; tp<temp1.Length ;tp++){
				        if(temp1[tp] == null){break;}
				        tCount++;
				        Array.Resize(ref temp, tCount);
				        temp[temp.Length-1] = temp1[tp];
			        }

			        for (int tp = 0; tp<temp2.Length ;tp++){
				        if(temp2[tp] == null){break;}
				        tCount++;
				        Array.Resize(ref temp, tCount);
				        temp[temp.Length-1] = temp2[tp];
			        }
			        // Fresh one-element buckets and zero counts for the next slip, whose first
			        // member is the current record.
			        temp0 = new string[1];
			        temp1 = new string[1];
                    temp2 = new string[1];
			        iCount = 0;
			        bCount = 0;
                    sCount = 0;
    			        
			        //アレイリストに格納
			        iCount++;

			        // The opening record of a new slip is filed as kind 0 whatever its own field
			        // 76 holds. It reaches temp1 or temp2 only as the retagged copy made by a
			        // later kind 1 or kind 2 record.
			        alField[76] = "0";

                    string csvDataFile = "";
			        objCSV.StringsToCsv(alField, ref csvDataFile);
			        Array.Resize(ref temp0, iCount);
			        temp0[iCount-1] = csvDataFile;
			        // The new slip's key becomes the comparison key for the records that follow.
			        bTenpo = tenpo;
			        bDate = date;
			        bDenpyo = denpyo;
		        }
	        }

            // Flushes the last slip, which stays in the buckets because no key change follows it.
            // With an empty input the loop never runs and temp0's initial null slot is copied, so
            // the result is a one-element array holding null.
            for (int tp = 0; tp < temp0.Length; tp++)
            {
                tCount++;
                Array.Resize(ref temp, tCount);
                temp[temp.Length - 1] = temp0[tp];
            }

            for (int tp = 0; tp < temp1.Length; tp++)
            {
                if (temp1[tp] == null) { break; }
                tCount++;
                Array.Resize(ref temp, tCount);
                temp[temp.Length - 1] = temp1[tp];
            }
            
            for (int tp = 0; tp < temp2.Length; tp++)
            {
                if (temp2[tp] == null) { break; }
                tCount++;
                Array.Resize(ref temp, tCount);
                temp[temp.Length - 1] = temp2[tp];
            }
	        // The result replaces the caller's array through ref. Its length is the number of
	        // records gathered, retagged copies included and kinds of 6 or more left out.
	        CsvRecUri = new string[1];
	        Array.Resize(ref CsvRecUri, temp.Length);
	        temp.CopyTo(CsvRecUri, 0);
    	    
        }

        //ワークテーブル作成
        public void CreateMenzeiWkTable()
        {
            // Builds sdtable, whose 80 columns follow the CSV field order: field n of a record
            // maps to column n, for example 4 明細no, 24 商品コード, 40 合計金額, 49 税種別, 75 免税額（明細） and 76
            // 免税区分. EditMenzeiRecord, insertWkTable and UriCSVUpdate depend on that order.
            C_SQLiteUtil objSQLite = new C_SQLiteUtil();

            string sql = "";

            // 消費税専用ワーク
            sql = "";
            // IF NOT EXISTS keeps an existing table and its rows; EditMenzeiRecord clears them
            // with its own delete. CHAR, INT and numeric(12, 2) are type names that SQLite uses
            // only to choose column affinity, so the lengths are not enforced.
            sql = "CREATE TABLE IF NOT EXISTS sdtable";
            sql += "(";
            sql += "'会社コード' CHAR(5)";
            sql += ",'店舗コード' CHAR(4)";
            sql += ",'日付' CHAR(10)";
            // 伝票no and 明細no get integer affinity, NOT NULL and a default of 0. Queries in this
            // class compare 伝票no with a bare number and find the header row by 明細no 0.
            sql += ",'伝票no' INT(4) NOT NULL DEFAULT 0";
            sql += ",'明細no' INT(4) NOT NULL DEFAULT 0";
            sql += ",'処理区分' CHAR(1)";
            sql += ",'処理名称' CHAR(8)";
            sql += ",'時分' CHAR(8)";
            sql += ",'処理種別１' CHAR(2)";
            sql += ",'処理種別２' CHAR(2)";
            sql += ",'処理番号' INT(2)";
            sql += ",'担当者コード' INT(4) NOT NULL DEFAULT 0";
            sql += ",'顧客コード' CHAR(10)";
            sql += ",'顧客名' CHAR(40)";
            sql += ",'性別' INT(1)";
            sql += ",'年齢' INT(3)";
            sql += ",'会員ランク' INT(1)";
            sql += ",'地区' INT(4)";
            sql += ",'加算ポイント' INT(8)";
            sql += ",'使用ポイント' INT(8)";
            sql += ",'喪失ポイント' INT(8)";
            sql += ",'手入力ポイント' INT(8)";
            sql += ",'カードポイント' INT(8)";
            sql += ",'預かりポイント' INT(8)";
            sql += ",'商品コード' CHAR(12)";
            sql += ",'商品名' CHAR(40)";
            sql += ",'商品名サブ' CHAR(40)";
            sql += ",'ＪＡＮ' CHAR(13)";
            sql += ",'インストアコード' CHAR(13)";
            sql += ",'バーコード' CHAR(13)";
            sql += ",'型番１' CHAR(18)";
            sql += ",'型番２' CHAR(10)";
            sql += ",'カテゴリ１' CHAR(60)";
            sql += ",'カテゴリ２' CHAR(60)";
            sql += ",'カテゴリ３' CHAR(60)";
            sql += ",'カテゴリ４' CHAR(60)";
            sql += ",'カテゴリ５' CHAR(60)";
            sql += ",'カテゴリ６' CHAR(60)";
            sql += ",'単価' numeric(12, 2) DEFAULT 0";
            sql += ",'数量' numeric(12, 2) DEFAULT 0";
            sql += ",'合計金額' numeric(12, 2) DEFAULT 0";
            sql += ",'粗利金額' numeric(12, 2) DEFAULT 0";
            sql += ",'定価' numeric(12, 2) DEFAULT 0";
            sql += ",'仕入値' numeric(12, 2) DEFAULT 0";
            sql += ",'税抜金額' numeric(12, 2) DEFAULT 0";
            sql += ",'税込金額' numeric(12, 2) DEFAULT 0";
            sql += ",'現在庫' INT(8) NOT NULL DEFAULT 0";
            sql += ",'移動平均金額' numeric(12, 2) DEFAULT 0";
            sql += ",'原価' numeric(12, 2) DEFAULT 0";
            sql += ",'税種別' CHAR(1)";
            sql += ",'受取現金' numeric(12, 2) DEFAULT 0";
            sql += ",'単価修正' numeric(12, 2) DEFAULT 0";
            sql += ",'受取現金種別' CHAR(2)";
            sql += ",'仕入先' CHAR(4)";
            sql += ",'仕入先名' CHAR(40)";
            sql += ",'メーカー' CHAR(4)";
            sql += ",'メーカー名' CHAR(10)";
            sql += ",'サブジャンル' CHAR(4)";
            sql += ",'サブジャンル名' CHAR(20)";
            sql += ",'カードno' CHAR(16)";
            sql += ",'カード会社no' CHAR(2)";
            sql += ",'カード内容' CHAR(1)";
            sql += ",'カード金額' numeric(12, 2) DEFAULT 0";
            sql += ",'クレジット' numeric(12, 2) DEFAULT 0";
            sql += ",'リボ' numeric(12, 2) DEFAULT 0";
            sql += ",'外税税金' numeric(12, 2) DEFAULT 0";
            sql += ",'内税税金' numeric(12, 2) DEFAULT 0";
            sql += ",'預かり金' numeric(12, 2) DEFAULT 0";
            sql += ",'移動先' CHAR(4)";
            sql += ",'切出日時' CHAR(19)";
            sql += ",'更新日時' CHAR(19)";
            sql += ",'免税額（一般品）' numeric(12, 2) DEFAULT 0";
            sql += ",'免税額（消耗品）' numeric(12, 2) DEFAULT 0";
            sql += ",'ミックス数量' INT(4)";
            sql += ",'ミックス金額' numeric(12, 2) DEFAULT 0";
            sql += ",'免税額（明細）' numeric(12, 2) DEFAULT 0";
            sql += ",'免税区分' CHAR(1)";
            sql += ",'値引理由コード' INT(4)";
            sql += ",'単品値引額' numeric(12, 2) DEFAULT 0";
            sql += ",'商品メモコード' INT(4)";
            sql += ");";

            try
            {
                // If the connection fails, the user is told the database file is missing and
                // pointed to HSSet, Application.Exit is called and the method returns. The finally
                // block still closes the connection.
                bool sqlSucceed = objSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (sqlSucceed == false)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。", C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return;
                }

                objSQLite.Exec(sql);
            }
            finally
            {
                objSQLite.CloseSQLite();
                objSQLite = null;
            }
        }

        //ワークレコードの項目修正
        public void EditMenzeiRecord(ref string[] CsvRecUri)
        {
            // taxKubun and taxCalc are declared outside the loop. A record whose field 76 matches
            // no case therefore keeps the previous record's values, or "" and 0 for the first
            // record.
            string csvData = "";
            string taxKubun = "";
            int taxCalc = 0;

            objLog.Write("SDファイル取込処理 開始", stdLSLog.LOG_INFO);

            string sql = "";
            C_SQLiteUtil objSQLite = new C_SQLiteUtil();
            try
            {
                // The delete empties sdtable before loading, so afterwards the table holds only
                // the records of this call plus whatever later steps add.
                bool sqlSucceed = objSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);

                objSQLite.Exec("delete from sdtable;");

                //明細データの項目を修正
                for (int n = 0; n < CsvRecUri.Length; n++)
                {
                    csvData = CsvRecUri[n];

                    ArrayList alField;
                    alField = new ArrayList(objCSV.CsvToStrings(csvData));
                    // Field 76 is the kind code. Kinds 0, 1, 3 and 5 become 0 and keep 合計金額 (field
                    // 40) as it is. Kinds 2 and 4 become 2, and when 税種別 (field 49) is 1, the
                    // line's 免税額（明細） (field 75) is taken off. Example: kind 4, 税種別 1, field 40
                    // "1080" and field 75 "80" give taxCalc 1000 and kind 2.
                    var taxCode = Util.C_Util.ToIntDef(alField[76].ToString(), 0);
                    switch (taxCode)
                    {
                        case 0:
                        case 1:
                        case 3:
                        case 5:
                            taxKubun = "0";
                            // The (int) cast truncates toward zero, so an amount of 1080.9 becomes
                            // 1080.
                            taxCalc = (int)(Util.C_Util.ToDoubleDef(alField[40].ToString(), 0.0));
                            break;
                        case 2:
                        case 4:
                            taxKubun = "2";
                            if (alField[49].ToString() == "1")
                            {
                                int gokeiKin = (int)(Util.C_Util.ToDoubleDef(alField[40].ToString(), 0.0));
                                int menzeiKin = (int)(Util.C_Util.ToDoubleDef(alField[75].ToString(), 0.0));
                                taxCalc = gokeiKin - menzeiKin;
                            }
                            else
                            {
                                taxCalc = (int)(Util.C_Util.ToDoubleDef(alField[40].ToString(), 0.0));
                            }
                            break;
                    }

                    //SQL用に値をエスケープ
                    for (int i = 0; i < alField.Count; i++)
                    {
                        // Single quotes are doubled for the SQL text only. The table receives the
                        // record's original values, including the unchanged fields 40 and 76,
                        // while the array below receives the rewritten ones.
                        alField[i] = SqlStr(alField[i]);
                    }

                    //SD明細をテーブルに格納
                    sql = "";
                    // Every value is inserted as a quoted string. SQLite's column affinity turns
                    // well-formed numeric text into numbers for the INT and numeric columns.
                    sql += "INSERT INTO sdtable (";
                    //SD明細レイアウト
                    sql += "'会社コード'";
                    sql += ",'店舗コード'";
                    sql += ",'日付'";
                    sql += ",'伝票no'";
                    sql += ",'明細no'";
                    sql += ",'処理区分'";
                    sql += ",'処理名称'";
                    sql += ",'時分'";
                    sql += ",'処理種別１'";
                    sql += ",'処理種別２'";
                    sql += ",'処理番号'";
                    sql += ",'担当者コード'";
                    sql += ",'顧客コード'";
                    sql += ",'顧客名'";
                    sql += ",'性別'";
                    sql += ",'年齢'";
                    sql += ",'会員ランク'";
                    sql += ",'地区'";
                    sql += ",'加算ポイント'";
                    sql += ",'使用ポイント'";
                    sql += ",'喪失ポイント'";
                    sql += ",'手入力ポイント'";
                    sql += ",'カードポイント'";
                    sql += ",'預かりポイント'";
                    sql += ",'商品コード'";
                    sql += ",'商品名'";
                    sql += ",'商品名サブ'";
                    sql += ",'ＪＡＮ'";
                    sql += ",'インストアコード'";
                    sql += ",'バーコード'";
                    sql += ",'型番１'";
                    sql += ",'型番２'";
                    sql += ",'カテゴリ１'";
                    sql += ",'カテゴリ２'";
                    sql += ",'カテゴリ３'";
                    sql += ",'カテゴリ４'";
                    sql += ",'カテゴリ５'";
                    sql += ",'カテゴリ６'";
                    sql += ",'単価'";
                    sql += ",'数量'";
                    sql += ",'合計金額'";
                    sql += ",'粗利金額'";
                    sql += ",'定価'";
                    sql += ",'仕入値'";
                    sql += ",'税抜金額'";
                    sql += ",'税込金額'";
                    sql += ",'現在庫'";
                    sql += ",'移動平均金額'";
                    sql += ",'原価'";
                    sql += ",'税種別'";
                    sql += ",'受取現金'";
                    sql += ",'単価修正'";
                    sql += ",'受取現金種別'";
                    sql += ",'仕入先'";
                    sql += ",'仕入先名'";
                    sql += ",'メーカー'";
                    sql += ",'メーカー名'";
                    sql += ",'サブジャンル'";
                    sql += ",'サブジャンル名'";
                    sql += ",'カードno'";
                    sql += ",'カード会社no'";
                    sql += ",'カード内容'";
                    sql += ",'カード金額'";
                    sql += ",'クレジット'";
                    sql += ",'リボ'";
                    sql += ",'外税税金'";
                    sql += ",'内税税金'";
                    sql += ",'預かり金'";
                    sql += ",'移動先'";
                    sql += ",'切出日時'";
                    sql += ",'更新日時'";
                    sql += ",'免税額（一般品）'";
                    sql += ",'免税額（消耗品）'";
                    sql += ",'ミックス数量'";
                    sql += ",'ミックス金額'";
                    sql += ",'免税額（明細）'";
                    sql += ",'免税区分'";
                    sql += ",'値引理由コード'";
                    sql += ",'単品値引額'";
                    sql += ",'商品メモコード'";
                    sql += ") VALUES (";
                    // Values 0 to 79 map one-to-one onto the column list above, so each record
                    // needs at least 80 fields.
                    sql += "'" + alField[0].ToString() + "',";
                    sql += "'" + alField[1].ToString() + "',";
                    sql += "'" + alField[2].ToString() + "',";
                    sql += "'" + alField[3].ToString() + "',";
                    sql += "'" + alField[4].ToString() + "',";
                    sql += "'" + alField[5].ToString() + "',";
                    sql += "'" + alField[6].ToString() + "',";
                    sql += "'" + alField[7].ToString() + "',";
                    sql += "'" + alField[8].ToString() + "',";
                    sql += "'" + alField[9].ToString() + "',";
                    sql += "'" + alField[10].ToString() + "',";
                    sql += "'" + alField[11].ToString() + "',";
                    sql += "'" + alField[12].ToString() + "',";
                    sql += "'" + alField[13].ToString() + "',";
                    sql += "'" + alField[14].ToString() + "',";
                    sql += "'" + alField[15].ToString() + "',";
                    sql += "'" + alField[16].ToString() + "',";
                    sql += "'" + alField[17].ToString() + "',";
                    sql += "'" + alField[18].ToString() + "',";
                    sql += "'" + alField[19].ToString() + "',";
                    sql += "'" + alField[20].ToString() + "',";
                    sql += "'" + alField[21].ToString() + "',";
                    sql += "'" + alField[22].ToString() + "',";
                    sql += "'" + alField[23].ToString() + "',";
                    sql += "'" + alField[24].ToString() + "',";
                    sql += "'" + alField[25].ToString() + "',";
                    sql += "'" + alField[26].ToString() + "',";
                    sql += "'" + alField[27].ToString() + "',";
                    sql += "'" + alField[28].ToString() + "',";
                    sql += "'" + alField[29].ToString() + "',";
                    sql += "'" + alField[30].ToString() + "',";
                    sql += "'" + alField[31].ToString() + "',";
                    sql += "'" + alField[32].ToString() + "',";
                    sql += "'" + alField[33].ToString() + "',";
                    sql += "'" + alField[34].ToString() + "',";
                    sql += "'" + alField[35].ToString() + "',";
                    sql += "'" + alField[36].ToString() + "',";
                    sql += "'" + alField[37].ToString() + "',";
                    sql += "'" + alField[38].ToString() + "',";
                    sql += "'" + alField[39].ToString() + "',";
                    sql += "'" + alField[40].ToString() + "',";
                    sql += "'" + alField[41].ToString() + "',";
                    sql += "'" + alField[42].ToString() + "',";
                    sql += "'" + alField[43].ToString() + "',";
                    sql += "'" + alField[44].ToString() + "',";
                    sql += "'" + alField[45].ToString() + "',";
                    sql += "'" + alField[46].ToString() + "',";
                    sql += "'" + alField[47].ToString() + "',";
                    sql += "'" + alField[48].ToString() + "',";
                    sql += "'" + alField[49].ToString() + "',";
                    sql += "'" + alField[50].ToString() + "',";
                    sql += "'" + alField[51].ToString() + "',";
                    sql += "'" + alField[52].ToString() + "',";
                    sql += "'" + alField[53].ToString() + "',";
                    sql += "'" + alField[54].ToString() + "',";
                    sql += "'" + alField[55].ToString() + "',";
                    sql += "'" + alField[56].ToString() + "',";
                    sql += "'" + alField[57].ToString() + "',";
                    sql += "'" + alField[58].ToString() + "',";
                    sql += "'" + alField[59].ToString() + "',";
                    sql += "'" + alField[60].ToString() + "',";
                    sql += "'" + alField[61].ToString() + "',";
                    sql += "'" + alField[62].ToString() + "',";
                    sql += "'" + alField[63].ToString() + "',";
                    sql += "'" + alField[64].ToString() + "',";
                    sql += "'" + alField[65].ToString() + "',";
                    sql += "'" + alField[66].ToString() + "',";
                    sql += "'" + alField[67].ToString() + "',";
                    sql += "'" + alField[68].ToString() + "',";
                    sql += "'" + alField[69].ToString() + "',";
                    sql += "'" + alField[70].ToString() + "',";
                    sql += "'" + alField[71].ToString() + "',";
                    sql += "'" + alField[72].ToString() + "',";
                    sql += "'" + alField[73].ToString() + "',";
                    sql += "'" + alField[74].ToString() + "',";
                    sql += "'" + alField[75].ToString() + "',";
                    sql += "'" + alField[76].ToString() + "',";
                    sql += "'" + alField[77].ToString() + "',";
                    sql += "'" + alField[78].ToString() + "',";
                    sql += "'" + alField[79].ToString() + "' ";

                    sql += "); ";
                    objSQLite.Exec(sql);

                    //データ更新
                    string wkcsvData = "";
                    // Parses the unescaped line again so the quote doubling done for SQL does not
                    // reach the array, then writes taxCalc into field 40 and the mapped kind into
                    // field 76.
                    alField = new ArrayList(objCSV.CsvToStrings(csvData));
                    alField[40] = taxCalc.ToString();
                    alField[76] = taxKubun;
                    objCSV.StringsToCsv(alField, ref wkcsvData);
                    CsvRecUri[n] = wkcsvData;
                }

            }
            finally
            {
                objSQLite.CloseSQLite();
                objSQLite = null;
            }

            objLog.Write("SDファイル取込処理 完了", stdLSLog.LOG_INFO);
        }

        /// <summary>
        /// For each slip, adds up to three subtotal discount lines to sdtable: the taxable share
        /// with kind "0", the consumable share with kind "2" and the general goods share with kind
        /// "1". The shares come from tormetoHosei, which runs on the slip's header record (field 4
        /// equal to "0").
        /// </summary>
        public void tormetoDiscount(ref string[] CsvRecUri)
        {
            // Holds the shares of the slip being scanned. They stay zero until that slip's header
            // record is reached.
            tormetoDisReturn retRet;
            retRet = new tormetoDisReturn();


            string csvData = "";
            ArrayList alField;
            // Discount rows gathered for all slips. insertWkTable receives them in a single call
            // at the end.
            string[] meiCsv = new string[0];
            int recCnt = 0;
            int COUNT = 0;


            // dDate, dDenpyo and dWork take fields 1, 2 and 3 of the current record, and date,
            // denpyo and work hold those of the slip being scanned. The slip key is these three
            // fields, but tormetoHosei looks up sdtable only by field 2 and field 3.
            string dDate = "";
            string dDenpyo = "";
            string dWork = "";

            string date = "";
            string denpyo = "";
            string work = "";


            for (int n = 0; n < CsvRecUri.Length; n++)
            {
                csvData = "";
                csvData = CsvRecUri[n];
                alField = new ArrayList(objCSV.CsvToStrings(csvData));

                dDate = alField[1] as string;
                dDenpyo = alField[2] as string;
                dWork = alField[3] as string;

                if (date == "" && denpyo == "" && work == "")
                {
                    date = dDate;
                    denpyo = dDenpyo;
                    work = dWork;
                }

                string transDate = "";
                int transDenNo = 0;

                // A slip's header (field 4, the 明細no, equal to "0") may appear anywhere in its
                // run, and whichever branch meets it calls tormetoHosei. If a slip has no header,
                // its shares stay zero and no discount rows are made for it.
                if (date == dDate && denpyo == dDenpyo && work == dWork)
                {
                    COUNT++;
                    if (alField[4].ToString() == "0")
                    {
                        transDate = alField[2].ToString();
                        transDenNo = Util.C_Util.ToIntDef(alField[3].ToString(), 0);

                        // CsvRecUri is passed by ref down to taxGroup, but taxGroup works from
                        // sdtable. The shares therefore depend on the rows EditMenzeiRecord
                        // stored, not on the current contents of this array.
                        retRet = tormetoHosei(transDate, transDenNo, ref CsvRecUri);
                    }
                }
                else
                {
                    //伝票単位の処理
                    string temp = "";

                    // True when any share is non-zero. The discount lines are copies of the finished
                    // slip's last record with the code, name, amounts and tax kind replaced.
                    if (!(retRet.Jogai == 0 && retRet.Syomo == 0) || retRet.Ippan != 0)
                    {
                        COUNT++;
                        // Uses the finished slip's last record (n - 1) as the template. All three
                        // discount rows are built from this one ArrayList, and each block
                        // overwrites the same fields before serializing.
                        alField = new ArrayList(objCSV.CsvToStrings(CsvRecUri[n - 1]));
                        if (retRet.Jogai != 0)
                        {
                            recCnt++;
                            // Marks the row as a discount: field 24 (商品コード) gets ***NEBIKI003, and
                            // IniRegisterCode 0, 1 or 2 puts ***NEBIKI0030 into field 27, 28 or
                            // 30. Any other register code leaves those fields as they were copied.
                            alField[24] = "***NEBIKI003";
                            switch(objDM.IniRegisterCode)
                            {
                                case 0:
                                    alField[27] = "***NEBIKI0030";
                                    break;

                                case 1:
                                    alField[28] = "***NEBIKI0030";
                                    break;

                                case 2:
                                    alField[30] = "***NEBIKI0030";
                                    break;
                            }
                    
                            // Field 25 gets the row name, fields 38, 40 and 41 get the share
                            // amount, and field 39 gets a quantity of 1, so unit price times
                            // quantity equals the total.
                            alField[25] = "小計後値引";
                            alField[40] = retRet.Jogai.ToString();
                            alField[38] = retRet.Jogai.ToString(); // Tanka
                            alField[41] = retRet.Jogai.ToString(); // 粗利金額
                            alField[39] = 1;
                            // Kind 0 marks the taxable share. The consumable block below uses 2
                            // and the general goods block uses 1.
                            alField[76] = "0"; // 消費税の種類
                            temp = "";
                            objCSV.StringsToCsv(alField, ref temp);
                            // Growing the array by one per row keeps meiCsv exactly as long as the
                            // number of rows made.
                            Array.Resize(ref meiCsv, meiCsv.Length + 1);
                            meiCsv[meiCsv.Length - 1] = temp;
                        }
                        if (retRet.Syomo != 0)
                        {
                            recCnt++;
                            alField[24] = "***NEBIKI003";
                            switch (objDM.IniRegisterCode)
                            {
                                case 0:
                                    alField[27] = "***NEBIKI0030";
                                    break;

                                case 1:
                                    alField[28] = "***NEBIKI0030";
                                    break;

                                case 2:
                                    alField[30] = "***NEBIKI0030";
                                    break;
                            }
                            alField[25] = "小計後値引";
                            alField[40] = retRet.Syomo.ToString();
                            alField[38] = retRet.Syomo.ToString(); // Tanka
                            alField[41] = retRet.Syomo.ToString(); // 粗利金額
                            alField[39] = 1;
                            alField[76] = "2"; // 消費税の種類
                            temp = "";
                            objCSV.StringsToCsv(alField, ref temp);
                            Array.Resize(ref meiCsv, meiCsv.Length + 1);
                            meiCsv[meiCsv.Length - 1] = temp;
                        }
                        if (retRet.Ippan != 0)
                        {
                            recCnt++;
                            alField[24] = "***NEBIKI003";
                            switch (objDM.IniRegisterCode)
                            {
                                case 0:
                                    alField[27] = "***NEBIKI0030";
                                    break;

                                case 1:
                                    alField[28] = "***NEBIKI0030";
                                    break;

                                case 2:
                                    alField[30] = "***NEBIKI0030";
                                    break;
                            }
                            alField[25] = "小計後値引";
                            alField[40] = retRet.Ippan.ToString();
                            alField[38] = retRet.Ippan.ToString(); // Tanka
                            alField[41] = retRet.Ippan.ToString(); // 粗利金額
                            alField[39] = 1;
                            alField[76] = "1"; // 消費税の種類
                            temp = "";
                            objCSV.StringsToCsv(alField, ref temp);
                            Array.Resize(ref meiCsv, meiCsv.Length + 1);
                            meiCsv[meiCsv.Length - 1] = temp;
                        }
                        
                    }
                    // Starts the next slip with the current record. Its key becomes the scan key,
                    // and the shares are cleared so a slip without a header does not inherit the
                    // previous slip's amounts.
                    alField = new ArrayList(objCSV.CsvToStrings(csvData));
                    date = dDate;
                    denpyo = dDenpyo;
                    work = dWork;
                    retRet.Jogai = 0;
                    retRet.Syomo = 0;
                    retRet.Ippan = 0;
                    

                    // The first record of a new slip is checked for being the header here, because
                    // the same-slip branch above only sees the records that follow it.
                    if (alField[4].ToString() == "0")
                    {
                        transDate = alField[2].ToString();
                        transDenNo = Util.C_Util.ToIntDef(alField[3].ToString(), 0);
                        
                        retRet = tormetoHosei(transDate, transDenNo, ref CsvRecUri);
                    }
                }
            }
            // The final slip never meets a key change, so its rows are built here from the last
            // record of the array. An empty input never reaches this block, because the shares are
            // then all zero.
            if (!(retRet.Jogai == 0 && retRet.Syomo == 0) || retRet.Ippan != 0)
            {
                string temp = "";
                csvData = CsvRecUri[CsvRecUri.Length - 1];
                alField = new ArrayList(objCSV.CsvToStrings(csvData));
                if (retRet.Jogai != 0)
                {
                    recCnt++;
                    alField[24] = "***NEBIKI003";
                    switch (objDM.IniRegisterCode)
                    {
                        case 0:
                            alField[27] = "***NEBIKI0030";
                            break;

                        case 1:
                            alField[28] = "***NEBIKI0030";
                            break;

                        case 2:
                            alField[30] = "***NEBIKI0030";
                            break;
                    }
                    alField[25] = "小計後値引";
                    alField[40] = retRet.Jogai.ToString();
                    alField[38] = retRet.Jogai.ToString(); // Tanka
                    alField[41] = retRet.Jogai.ToString(); // 粗利金額
                    alField[39] = 1;
                    alField[76] = "0"; // 消費税の種類
                    temp = "";
                    objCSV.StringsToCsv(alField, ref temp);
                    Array.Resize(ref meiCsv, meiCsv.Length + 1);
                    meiCsv[meiCsv.Length - 1] = temp;
                }
                if (retRet.Syomo != 0)
                {
                    recCnt++;
                    alField[24] = "***NEBIKI003";
                    switch (objDM.IniRegisterCode)
                    {
                        case 0:
                            alField[27] = "***NEBIKI0030";
                            break;

                        case 1:
                            alField[28] = "***NEBIKI0030";
                            break;

                        case 2:
                            alField[30] = "***NEBIKI0030";
                            break;
                    }
                    alField[25] = "小計後値引";
                    alField[40] = retRet.Syomo.ToString();
                    alField[38] = retRet.Syomo.ToString(); // Tanka
                    alField[41] = retRet.Syomo.ToString(); // 粗利金額
                    alField[39] = 1;
                    alField[76] = "2"; // 消費税の種類
                    temp = "";
                    objCSV.StringsToCsv(alField, ref temp);
                    Array.Resize(ref meiCsv, meiCsv.Length + 1);
                    meiCsv[meiCsv.Length - 1] = temp;
                }
                if (retRet.Ippan != 0)
                {
                    recCnt++;
                    alField[24] = "***NEBIKI003";
                    switch (objDM.IniRegisterCode)
                    {
                        case 0:
                            alField[27] = "***NEBIKI0030";
                            break;

                        case 1:
                            alField[28] = "***NEBIKI0030";
                            break;

                        case 2:
                            alField[30] = "***NEBIKI0030";
                            break;
                    }
                    alField[25] = "小計後値引";
                    alField[40] = retRet.Ippan.ToString();
                    alField[38] = retRet.Ippan.ToString(); // Tanka
                    alField[41] = retRet.Ippan.ToString(); // 粗利金額
                    alField[39] = 1;
                    alField[76] = "1"; // 消費税の種類
                    temp = "";
                    objCSV.StringsToCsv(alField, ref temp);
                    Array.Resize(ref meiCsv, meiCsv.Length + 1);
                    meiCsv[meiCsv.Length - 1] = temp;
                }
            }
            
            // All discount rows go to sdtable in one pass. insertWkTable numbers each row as the
            // highest 明細no of its date and slip plus one.
            insertWkTable(meiCsv);
        }

        //ワークレコードから消費税計算に必要な情報を作成し税計算関数を呼び出す
        public tormetoDisReturn tormetoHosei(string sDate, int denNo, ref string[] CsvRecUri)
        {
            tormetoDisReturn retRet;
            retRet = new tormetoDisReturn();

            retRet.recCnt = 0;
            retRet.Jogai = 0;
            retRet.Syomo = 0;
            retRet.Ippan = 0;
            retRet.subTaxKind = 0;

            retRet.tiJogai = new long[201];
            retRet.tiJogai = new long[201];
            retRet.tiJogai = new long[201];

            try
            {
                // SDate and DenNo must be set before taxGroup, which reads them in every query.
                // The parameter sDate hides the field of the same name, so the property assignment
                // is what stores it. GetMeirecCnt returns the slip's row count minus one, so
                // adding one gives the count.
                SDate = sDate;
                DenNo = denNo;

                //保持
                retRet.recCnt = GetMeirecCnt(sDate, denNo) + 1;
                // taxGroup leaves its results in the Tormeto properties and NTaxKind, and they are
                // copied out right after the call. The next slip's call overwrites them.
                taxGroup(ref CsvRecUri);
                retRet.Jogai = TormetoJogai;
                retRet.Syomo = TormetoSyomo;
                retRet.Ippan = TormetoIppan;
                retRet.subTaxKind = NTaxKind;
            }
            finally
            {

            }
            return retRet;
        }

        //消費税の項目調整処理(net)
        private void taxGroup(ref string[] CsvRecUri)
        {
            // Opens its own connection and passes it to ticketDivision and disAdjust, which run
            // inside it. The finally block closes it on both the ticket path and the normal path.
            C_SQLiteUtil objSQLite = new C_SQLiteUtil();
            SQLiteDataReader sqlRead;
            SQLiteDataReader sqlCountRead;
            SQLiteDataReader sqlResult;

            string sql = "";

            try
            {
                bool sqlSucceed = objSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);

                //消費税専用ワーク読み込み
                sql = "";
                sql += "Select * ";
                sql += "From sdtable Where ";
                // Looks for ticket lines of the slip. In SQLite LIKE, only % and _ are wildcards,
                // so the asterisks match literally: codes beginning with ***T, ***NE or ***SYO.
                sql += "(商品コード Like '***T%' Or 商品コード Like '***NE%' Or 商品コード Like '***SYO%') And ";
                // 処理種別１ is a CHAR column, so SQLite turns 40, 45, 47 and 48 into text and compares
                // as text. For two-digit codes this gives the same result as a numeric test.
                sql += "((処理種別１ >= 40 And 処理種別１ <= 45) Or (処理種別１ = 47 Or 処理種別１ = 48)) And ";
                sql = sql + "日付 = '" + SqlStr(SDate) + "' And 伝票no = " + DenNo.ToString() + " And 明細no <> 0  ";
                sql += " Order By 明細no;";
                 
                // Only whether any row comes back matters, and Pcaticket is reset first so each
                // slip is judged on its own rows. The reader is closed without being read.
                sqlCountRead = objSQLite.getRecord(sql);
                Pcaticket = false;
                if (sqlCountRead != null)
                {
                    if (sqlCountRead.HasRows)
                    {
                        Pcaticket = true;
                    }
                }
                sqlCountRead.Close();
                // A slip with ticket lines is handled only by ticketDivision. That call must take
                // the snapshot (mode 0) before it deletes and redistributes (mode 1). This path
                // clears the shares but returns before the Tax, UchiTax and Mode arrays below are reset.
                if(Pcaticket == true)
                {
                    TormetoJogai = 0;
                    TormetoSyomo = 0;
                    TormetoIppan = 0;
                    //チケット処理
                    ticketDivision(objSQLite, 0, 0);
                    ticketDivision(objSQLite, 1, 0);
                    return;
                }
                    

                //消費税専用ワークから区分別の合計金額取得
                sql = "Select ";
                // Sums the slip's sales lines (処理種別１ 1, 61 or 72, 明細no not 0) into buckets by 税種別
                // 0 or 1 and by 免税区分. 5 gives outSoto and outUti. 0 splits by the genre's reserve
                // flag into soSoto and soUti (reserve 0 or missing) and ippanSoto and ippanUti
                // (reserve 1). 4 and 2 give the tax-free totals, with inside-tax lines counting
                // 合計金額 minus 免税額（明細）. 税種別 2 goes to 非課税.
                sql += "Sum(Case When m.税種別 = '0' And m.免税区分 = '5' Then m.合計金額 Else 0 End) As 外税除外, ";
                sql += "Sum(Case When m.税種別 = '1' And m.免税区分 = '5' Then m.合計金額 Else 0 End) As 内税除外, ";
                sql += "Sum(Case When m.税種別 = '0' And m.免税区分 = '0' And (gen.reserve = 0 Or gen.reserve Is NULL) Then m.合計金額 Else 0 End) As 消耗品外, ";
                sql += "Sum(Case When m.税種別 = '1' And m.免税区分 = '0' And (gen.reserve = 0 Or gen.reserve Is NULL) Then m.合計金額 Else 0 End) As 消耗品内, ";
                sql += "Sum(Case When m.税種別 = '0' And m.免税区分 = '4' Then m.合計金額 Else 0 End) As 免税消耗品外, ";
                sql += "Sum(Case When m.税種別 = '1' And m.免税区分 = '4' Then m.合計金額 - m.免税額（明細） Else 0 End) As 免税消耗品内, ";
                sql += "Sum(Case When m.税種別 = '0' And m.免税区分 = '0' And gen.reserve = 1 Then m.合計金額 Else 0 End) As 一般品外, ";
                sql += "Sum(Case When m.税種別 = '1' And m.免税区分 = '0' And gen.reserve = 1 Then m.合計金額 Else 0 End) As 一般品内, ";
                sql += "Sum(Case When m.税種別 = '0' And m.免税区分 = '2' Then m.合計金額 Else 0 End) As 免税一般品外, ";
                sql += "Sum(Case When m.税種別 = '1' And m.免税区分 = '2' Then m.合計金額 - m.免税額（明細） Else 0 End) As 免税一般品内, ";
                sql += "Sum(Case When m.税種別 = '2' Then m.合計金額 Else 0 End) As 非課税 ";
                // The genre comes from the first three characters of 商品コード matched against
                // chggenre.bcgenre. The left join keeps lines with no matching genre, and their
                // NULL reserve counts them as consumables when 免税区分 is 0.
                sql += "From sdtable m Left Outer Join chggenre gen On Substr(m.商品コード,1,3) = gen.bcgenre ";
                sql = sql + "Where m.日付 = '" + SqlStr(SDate) + "' And m.伝票no = " + DenNo.ToString() + " And m.明細no <> 0 ";
                sql += " And (m.処理種別１ = 1 Or m.処理種別１ = 61 Or m.処理種別１ = 72); ";

                // An aggregate without GROUP BY returns one row even when no line matches, so the
                // read loop below runs once. When nothing matches, each Sum is NULL and reaches
                // ToIntDef as an empty string.
                int outSoto = 0;
                int outUti = 0;
                int soSoto = 0;
                int soUti = 0;
                int ippanSoto = 0;
                int ippanUti = 0;
                Int64 mensouSoto = 0;
                Int64 mensouUti = 0;
                Int64 mensouIppanSoto = 0;
                Int64 mensouIppanUti = 0;

                sqlRead = objSQLite.getRecord(sql);
                if (sqlRead != null)
                {
                    while (sqlRead.Read())
                    {
                        outSoto = Util.C_Util.ToIntDef(sqlRead["外税除外"].ToString(), 0);
                        outUti = Util.C_Util.ToIntDef(sqlRead["内税除外"].ToString(), 0);
                        soSoto = Util.C_Util.ToIntDef(sqlRead["消耗品外"].ToString(), 0);
                        soUti = Util.C_Util.ToIntDef(sqlRead["消耗品内"].ToString(), 0);
                        ippanSoto = Util.C_Util.ToIntDef(sqlRead["一般品外"].ToString(), 0);
                        ippanUti = Util.C_Util.ToIntDef(sqlRead["一般品内"].ToString(), 0);
                        mensouSoto = Util.C_Util.ToIntDef(sqlRead["免税消耗品外"].ToString(), 0);
                        mensouUti = Util.C_Util.ToIntDef(sqlRead["免税消耗品内"].ToString(), 0);
                        mensouIppanSoto = Util.C_Util.ToIntDef(sqlRead["免税一般品外"].ToString(), 0);
                        mensouIppanUti = Util.C_Util.ToIntDef(sqlRead["免税一般品内"].ToString(), 0);
                        Ghika = Util.C_Util.ToIntDef(sqlRead["非課税"].ToString(), 0);
                    }
                    sqlRead.Close();
                }
                // GmenS and GmenI each add the outside-tax and inside-tax tax-free sums. The walk
                // below treats each of them as one bucket with no STax or UTax gate.
                GmenS = mensouSoto + mensouUti;
                GmenI = mensouIppanSoto + mensouIppanUti;


                //共通レコードから情報取得
                sql = "Select 外税税金, 内税税金, 単価修正, 免税区分  ";
                // The header row (明細no 0) supplies the slip's outside and inside tax totals and
                // the discount in 単価修正. These fields are assigned only when a header row is read,
                // so for a slip without one STax, UTax and SNebiki keep the values of the previous
                // slip.
                sql = sql + "From sdtable Where 日付 = '" + SqlStr(SDate) + "' And 伝票no = " + DenNo.ToString() + " And 明細no = 0 ";
                sqlResult = objSQLite.getRecord(sql);

                string menzeiKbn = "";
                 

                if (sqlResult != null)
                {
                    while(sqlResult.Read())
                    {
                        STax = Util.C_Util.ToIntDef(sqlResult["外税税金"].ToString(), 0);
                        UTax = Util.C_Util.ToIntDef(sqlResult["内税税金"].ToString(), 0);
                        SNebiki = Util.C_Util.ToIntDef(sqlResult["単価修正"].ToString(), 0);
                        menzeiKbn = sqlResult["免税区分"].ToString();
                    }
                    sqlResult.Close();
                }
                


                // AllNebiki keeps the header discount, because SNebiki is reused below for the
                // remainder.
                AllNebiki = SNebiki;
                //消費税
                TormetoJogai = 0;
                TormetoSyomo = 0;
                TormetoIppan = 0;

                // Shares and per-slip arrays are cleared and every Mode flag is set to 1 before
                // the walk, so only the buckets the walk uses up end at 0. The bound 201 matches
                // the array sizes in the field initializers.
                for (int r = 0; r < 201; r++)
                {
                    Tax[r] = 0;
                    UchiTax[r] = 0;
                    TormetoTijogai[r] = 0;
                    TormetoTisyomo[r] = 0;
                    TormetoTiippan[r] = 0;
                }
                Mode[0] = 1;
                Mode[1] = 1;
                Mode[2] = 1;
                Mode[3] = 1;
                Mode[4] = 1;
                Mode[5] = 1;

                //割引調整に足りない金額
                if (AllNebiki != 0)
                {
                    // Example: AllNebiki -500, outSoto 300 and outUti 1000, with both taxes
                    // present. The first bucket is used up (TormetoJogai -300). The check below
                    // compares 1000 with |300 - 500| = 200, so the inside-tax bucket takes the
                    // rest: SNebiki -200 and TormetoJogai -500.
                    if (STax == 0 || Math.Abs(outSoto) < Math.Abs(AllNebiki))
                    {

                        //調整処理 外税課税品
                        Mode[0] = 0;

                        //PCA課税対象商品の値引額
                        TormetoJogai -= outSoto;

                        // Buckets are taken in the order outSoto, outUti, soSoto, soUti, GmenS,
                        // ippanSoto, ippanUti, GmenI. A taxable bucket is used up when its tax is
                        // absent (STax or UTax zero) or when it is smaller than what remains, that
                        // is |buckets used so far + AllNebiki|. A tax-free bucket is used up on
                        // size alone. A used-up bucket is subtracted from its share, and the first
                        // bucket not used up takes the remainder. On every path the three shares
                        // add up to AllNebiki.
                        if (UTax == 0 || Math.Abs(outUti) < Math.Abs(outSoto + AllNebiki))
                        {
                            //調整処理 内税課税品
                            Mode[1] = 0;

                            //PCA課税対象商品の値引額
                            TormetoJogai -= outUti;
                            
                            // soSoto is gated by STax like outSoto, and soUti below is gated by
                            // UTax like outUti.
                            if (STax == 0 || Math.Abs(soSoto) < Math.Abs(outSoto + outUti + AllNebiki))
                            {

                                //調整処理 外税消耗品
                                Mode[2] = 0;

                                //PCA課税対象商品の値引額
                                TormetoJogai -= soSoto;
                                
                                if (UTax == 0 || Math.Abs(soUti) < Math.Abs(outSoto + outUti + soSoto + AllNebiki))
                                {
                                    //調整処理 内税消耗品
                                    Mode[3] = 0;

                                    //PCA課税対象商品の値引額
                                    TormetoJogai -= soUti;

                                    // The tax-free consumable bucket adds to TormetoSyomo instead of
                                    // the taxable share, and sets no Mode flag.
                                    if (Math.Abs(GmenS) < Math.Abs(outSoto + outUti + soSoto + soUti + AllNebiki))
                                    {
                                        //消耗品の免税対象商品の値引額
                                        TormetoSyomo -= GmenS;

                                        if (STax == 0 || Math.Abs(ippanSoto) < Math.Abs(outSoto + outUti + soSoto + soUti + GmenS + AllNebiki))
                                        {
                                            //調整処理 外税一般品
                                            Mode[4] = 0;

                                            //PCA課税対象商品の値引額
                                            TormetoJogai -= ippanSoto;
                                            
                                            if (UTax == 0 || Math.Abs(ippanUti) < Math.Abs(outSoto + outUti + soSoto + soUti + GmenS + ippanSoto + AllNebiki))
                                            {
                                                //調整処理 内税一般品

                                                Mode[5] = 0;
                                                //PCA課税対象商品の値引額
                                                TormetoJogai -= ippanUti;
                                                
                                                if (Math.Abs(GmenI) < Math.Abs(outSoto + outUti + soSoto + soUti + GmenS + ippanSoto + ippanUti + AllNebiki))
                                                {
                                                    TormetoIppan -= GmenI;
                                                    // Example: every taxable bucket is 0, GmenS is 0,
                                                    // GmenI is 100 and AllNebiki is -500. TormetoIppan
                                                    // becomes -100 and SNebiki 100 - 500 = -400, which
                                                    // goes to TormetoJogai.
                                                    SNebiki = outSoto + outUti + soSoto + soUti + GmenS + ippanSoto + ippanUti + GmenI + AllNebiki;
                                                    NTax = 0;
                                                    NTaxKind = 2;
                                                    TormetoJogai += SNebiki;
                                                }
                                                else
                                                {
                                                    // The walk stops at GmenI: the remainder goes to
                                                    // TormetoIppan with no tax, and TormetoSyomo keeps
                                                    // -GmenS.
                                                    SNebiki = outSoto + outUti + soSoto + soUti + GmenS + ippanSoto + ippanUti + AllNebiki;
                                                    NTax = 0;
                                                    NTaxKind = 2;
                                                    TormetoIppan += SNebiki;

                                                }

                                            }
                                            else
                                            {
                                                // The walk stops at ippanUti, an inside-tax bucket.
                                                // GetUchizei on the remainder gives NTax, NTaxKind
                                                // becomes 1, and the remainder is added to
                                                // TormetoJogai.
                                                SNebiki = outSoto + outUti + soSoto + soUti + GmenS + ippanSoto + AllNebiki;
                                                taxRate.GetUchizei(SNebiki, 0);
                                                NTax = taxRate.UchiZeiKingaku;
                                                NTaxKind = 1;
                                                TormetoJogai += SNebiki;
                                            }

                                        }
                                        else
                                        {
                                            // The walk stops at ippanSoto. TormetoSyomo keeps
                                            // -GmenS, and the remainder, which includes GmenS, is
                                            // added to TormetoJogai. Example with both taxes
                                            // present: taxable buckets 0, GmenS 200, ippanSoto
                                            // 1000 and AllNebiki -500 give TormetoSyomo -200,
                                            // SNebiki -300 and TormetoJogai -300.
                                            SNebiki = outSoto + outUti + soSoto + soUti + GmenS + AllNebiki;
                                            taxRate.GetZeikomi(SNebiki, 0);
                                            NTax = taxRate.SotoZeiKingaku;
                                            NTaxKind = 0;
                                            TormetoJogai += SNebiki;

                                        }
                                    }
                                    else
                                    {
                                        // The walk stops at the tax-free consumable bucket: the
                                        // remainder becomes TormetoSyomo with no tax, and
                                        // TormetoJogai keeps minus the four taxable buckets.
                                        // Example with both taxes present: four buckets of 100,
                                        // GmenS 800 and AllNebiki -1000. 800 is not below |400 -
                                        // 1000| = 600, so TormetoSyomo is -600 and TormetoJogai is
                                        // -400.
                                        SNebiki = outSoto + outUti + soSoto + soUti + AllNebiki;
                                        NTax = 0;
                                        NTaxKind = 2;
                                        TormetoSyomo += SNebiki;

                                    }
                                }
                                else
                                {
                                    // The walk stops at soUti. The inside-tax remainder gets its
                                    // tax from GetUchizei and is added to TormetoJogai with
                                    // NTaxKind 1.
                                    SNebiki = outSoto + outUti + soSoto + AllNebiki;
                                    taxRate.GetUchizei(SNebiki, 0);
                                    NTax = taxRate.UchiZeiKingaku;
                                    NTaxKind = 1;
                                    TormetoJogai += SNebiki;
                                }
                            }
                            else
                            {
                                // The walk stops at soSoto. The outside-tax remainder gets its tax
                                // from GetZeikomi and SotoZeiKingaku and is added to TormetoJogai
                                // with NTaxKind 0.
                                SNebiki = outSoto + outUti + AllNebiki;
                                taxRate.GetZeikomi(SNebiki, 0);
                                NTax = taxRate.SotoZeiKingaku;
                                NTaxKind = 0;
                                TormetoJogai += SNebiki;
                            }
                        }
                        else
                        {
                            // The walk stops at outUti after using up outSoto. Adding the
                            // remainder to TormetoJogai, which already holds -outSoto, leaves it
                            // equal to AllNebiki.
                            SNebiki = outSoto + AllNebiki;
                            taxRate.GetUchizei(SNebiki, 0);
                            NTax = taxRate.UchiZeiKingaku;
                            NTaxKind = 1;
                            TormetoJogai += SNebiki;
                        }
                    }
                    else
                    {
                        // outSoto already covers the whole discount, so nothing is used up and
                        // TormetoJogai is assigned the discount directly instead of adding to it.
                        SNebiki = AllNebiki;
                        taxRate.GetZeikomi(SNebiki, 0);
                        NTax = taxRate.SotoZeiKingaku;
                        NTaxKind = 0;
                        TormetoJogai = SNebiki;
                    }
                }

                // Runs only when some share is non-zero, and disAdjust runs only when a tax-free
                // share is non-zero. disAdjust changes tormetoSyomo and tormetoIppan after the
                // walk, so afterwards the three shares may no longer add up to AllNebiki.
                if (!(TormetoJogai == 0 && TormetoSyomo == 0) || TormetoIppan != 0)
                {

                    //免税商品があった場合のみ
                    if(tormetoSyomo != 0 || tormetoIppan != 0)
                    {
                        disAdjust(objSQLite);
                    }

                    // Logged after disAdjust, so the log shows the adjusted shares.
                    if (TormetoJogai != 0)
                        objLog.Write("日付=" + SDate + " 伝票no=" + DenNo.ToString() + " 課税分値引額：" + TormetoJogai.ToString(), stdLSLog.LOG_INFO);
                    if (TormetoSyomo != 0)
                        objLog.Write("日付=" + SDate + " 伝票no=" + DenNo.ToString() + " 消耗品分値引額：" + TormetoSyomo.ToString(), stdLSLog.LOG_INFO);
                    if (TormetoIppan != 0)
                        objLog.Write("日付=" + SDate + " 伝票no=" + DenNo.ToString() + " 一般品分値引額：" + TormetoIppan.ToString(), stdLSLog.LOG_INFO);
                }
            }
            finally
            {
                objSQLite.CloseSQLite();
                objSQLite = null;
            }
        }

        //消費税専用ワークからデータが存在するか確認する
        private int GetMeirecCnt(string sDate, int denNo)
        {
            // Opens a connection separate from taxGroup's. tormetoHosei calls this before
            // taxGroup.
            C_SQLiteUtil objSQLite = new C_SQLiteUtil();
            SQLiteDataReader dr = null;
            int iMeiRecCnt = 0;
            try
            {
                bool sqlSucceed = objSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                string sql = "";
                //消費税専用ワーク読み込み
                sql = "SELECT Count(*) -1 AS reccount From sdtable ";
                // Counts every row of the date and slip, header included, and subtracts one. The
                // filter has no store code, so rows of other stores with the same date and slip
                // number are counted too.
                sql = sql + " WHERE 日付 = '" + SqlStr(sDate) + "' And 伝票no = " + denNo.ToString();
                dr = objSQLite.getRecord(sql);
                if (dr != null)
                {
                    while (dr.Read())
                    {
                        try
                        {
                            iMeiRecCnt = Util.C_Util.ToIntDef(dr["reccount"].ToString(), 0);
                        }
                        catch
                        {
                            dr.Close();
                        }
                    }
                    dr.Close();
                }
            }
            finally
            {
                objSQLite.CloseSQLite();
                objSQLite = null;
            }
            return iMeiRecCnt;
        }

        //チケット調整(net)
        private void ticketDivision(C_SQLiteUtil objSQLite, int mode, int cnt)
        {
            // Runs in two modes on taxGroup's open connection for a slip that has ticket lines.
            // Mode 0 copies the slip's ticket lines into pcatmp. Any other mode deletes those
            // lines from sdtable, then takes each ticket amount in pcatmp off the slip's other
            // lines of the same 税種別, group by group, and records the amount taken from each group
            // as a ticket row. Mode 1 reads pcatmp, so mode 0 has to run first.
            SQLiteDataReader dr = null;

            string sql = "";

            if (mode == 0)
            {
                //テンポラリテーブルの作成
                sql = "Drop Table If Exists pcatmp; ";
                // pcatmp is dropped and rebuilt for each slip, so it holds only the current slip's
                // ticket lines. The filter is the same one taxGroup used to set Pcaticket.
                sql += "Create Table pcatmp As ";
                sql += "Select * From sdtable Where ";
                sql += "(商品コード Like '***T%' Or 商品コード Like '***NE%' Or 商品コード Like '***SYO%') And ";
                sql += "(処理種別１ >= 40 And 処理種別１ <= 45 Or 処理種別１ = 47 Or 処理種別１ = 48) And ";
                sql = sql + "日付 = '" + SqlStr(SDate) + "' And 伝票no = " + DenNo.ToString();
                sql += " And 明細no <> 0 ";
                sql += " Order By 明細no;";
                objSQLite.Exec(sql);
            }
            else
            {
                //不要なレコードの削除
                sql = "Delete From sdtable Where ";
                // The original ticket lines are removed before redistribution, so the rows written
                // below replace them instead of adding to them.
                sql += "(商品コード Like '***T%' Or 商品コード Like '***NE%' Or 商品コード Like '***SYO%') And ";
                sql += "(処理種別１ >= 40 And 処理種別１ <= 45 Or 処理種別１ = 47 Or 処理種別１ = 48) And ";
                sql = sql + "日付 = '" + SqlStr(SDate) + "' And 伝票no = " + DenNo.ToString();
                sql += " And 明細no <> 0 ";
                objSQLite.Exec(sql);

                //最大の明細番号を取得
                sql = "Select Max(明細no) As meino From sdtable Where 日付 = '" + SqlStr(SDate) + "' And 伝票no = " + DenNo.ToString();
                // New ticket rows are numbered upward from the slip's highest 明細no. This lookup
                // also uses date and slip number without the store.
                int maxMeiNo = 0;
                dr = objSQLite.getRecord(sql);
                if (dr != null)
                {
                    while (dr.Read())
                    {
                        try
                        {
                            //明細番号取得
                            string retStr;
                            retStr = dr["meino"].ToString();

                            if (retStr != null)
                            {
                                maxMeiNo = Util.C_Util.ToIntDef(retStr, 0);
                            }
                        }
                        catch
                        {
                            dr.Close();
                        }
                    }
                    dr.Close();
                }

                //同一商品コードごとに数量某レコードを作成
                sql = "Select rowid As no, Count(*) As cnt, * From pcatmp Group By 商品コード, 合計金額, 税種別, 処理種別２, 数量 Order By 明細no;";
                // Groups identical ticket lines (same code, amount, 税種別, 処理種別２ and quantity). cnt
                // is how many there are, and 合計金額 is one line's amount, so the loop applies it cnt
                // times. In SQLite, columns outside the GROUP BY come from one row of the group.
                SQLiteDataReader meiRead = null;
                meiRead = objSQLite.getRecord(sql);

                SQLiteDataReader meiCount = null;
                SQLiteDataReader getWkTable = null;
                SQLiteDataReader sqlCountRead = null;
                SQLiteDataReader resultMei = null;

                try
                {
                    bool writeSQL = false;
                    if (meiRead != null)
                    {
                        while (meiRead.Read())
                        {
                            //レコードの件数分ループ
                            for (int m = 0; m < Util.C_Util.ToIntDef(meiRead["cnt"].ToString(), 0); m++)
                            {
                                //SDレコードの額と同じものを探し、なければ引いて探す
                                //同じレコードの件数
                                sql = "";
                                // For the slip's lines with the ticket's 税種別, totals amounts by a
                                // derived 税区分. The original ticket lines were deleted above, but
                                // ticket rows written by earlier passes of this loop are included.
                                sql = "Select Count(*) As cnt, Sum(合計金額) As 合計金額, ";
                                // 免税区分 0, 1, 3 and 5 give 税区分 5, and 2 and 4 give 4; any other
                                // value stays as it is. The descending order charges group 5 first
                                // and group 4 next.
                                sql += "Case When 免税区分 = '0' Then '5'  When 免税区分 = '1' Then '5'  When 免税区分 = '3' Then '5' When 免税区分 = '2' Then '4' Else 免税区分 End As 税区分 ";
                                sql += "From sdtable ";
                                sql = sql + "Where 日付 = '" + SqlStr(sDate) + "' And 伝票no = " + DenNo.ToString();
                                sql = sql + " And 税種別 = '" + SqlStr(meiRead["税種別"]) + "' ";
                                sql += " And 明細no <> 0 ";
                                sql += " Group By 税区分 Order By 税区分 Desc;";
                                meiCount = objSQLite.getRecord(sql);

                                // taeKin is the ticket amount still to place, and taeSub is the
                                // amount applied to the current group.
                                Int64 taeKin = Util.C_Util.ToIntDef(meiRead["合計金額"].ToString(), 0);
                                Int64 taeSub = 0;
                                if (meiCount != null)
                                {
                                    while (meiCount.Read())
                                    {
                                        taeSub = Util.C_Util.ToIntDef(meiCount["合計金額"].ToString(), 0);
                                        // Applies the ticket amount to each group once and stops as
                                        // soon as the ticket amount is used up.
                                        for (int l = 0; l < Util.C_Util.ToIntDef(meiCount["cnt"].ToString(), 0) + 1; l++)
                                        {
                                            // Once taeKin reaches 0, the remaining groups are
                                            // still read but skipped here.
                                            if (taeKin == 0)
                                            {
                                                break;
                                            }
                                            
                                            //返品と区別
                                            if (Util.C_Util.ToIntDef(meiRead["処理種別２"].ToString(), 0) != 3)//売上げ
                                            {
                                                // For a sale (処理種別２ not 3) the ticket is negative.
                                                // If it outweighs the group total, the group is
                                                // cleared (taeSub is minus the total) and the rest
                                                // carries on; otherwise the whole rest lands here.
                                                // Example: a ticket of -500 against group totals 300
                                                // and then 1000 gives taeSub -300 and taeKin -200
                                                // first, then taeSub -200 and taeKin 0.
                                                if (taeKin + Util.C_Util.ToIntDef(meiCount["合計金額"].ToString(), 0) < 0)
                                                {
                                                    taeKin = taeKin + Util.C_Util.ToIntDef(meiCount["合計金額"].ToString(), 0);
                                                    taeSub = Util.C_Util.ToIntDef(meiCount["合計金額"].ToString(), 0) * (-1);
                                                }
                                                else
                                                {
                                                    taeSub = taeKin;
                                                    taeKin = 0;
                                                }
                                            }
                                            else
                                            {
                                                // For a return (処理種別２ 3) the signs are mirrored: a
                                                // positive ticket clears a negative group total as
                                                // long as their sum stays above 0.
                                                if (taeKin + Util.C_Util.ToIntDef(meiCount["合計金額"].ToString(), 0) > 0)
                                                {
                                                    taeKin = taeKin + Util.C_Util.ToIntDef(meiCount["合計金額"].ToString(), 0);
                                                    taeSub = Util.C_Util.ToIntDef(meiCount["合計金額"].ToString(), 0) * (-1);
                                                }
                                                else
                                                {
                                                    taeSub = taeKin;
                                                    taeKin = 0;
                                                }
                                            }

                                            //「***TAX」の明細に同一の商品コードで外税課税の対象商品がある場合
                                            if (meiRead["税種別"].ToString() == "1" && ((meiCount["税区分"].ToString() == "2") || (meiCount["税区分"].ToString() == "4")))
                                            {
                                                // For an inside-tax ticket (税種別 1) charged to a 税区分
                                                // 2 or 4 group, the applied amount is reduced to its
                                                // tax-exclusive part from taxRate. taeKin has
                                                // already been reduced by the full amount.
                                                taxRate.GetUchizei(taeSub, 0);
                                                taeSub = taxRate.ZeinukiKingaku;
                                            }

                                            string wherekey = "";
                                            sql = "";
                                            // SQLite evaluates every SET expression on the row's
                                            // old values, so 単価 is the new total divided by the
                                            // ticket's quantity rather than by the row's own 数量.
                                            // If both values are integers, SQLite divides as
                                            // integers.
                                            sql = "Update sdtable Set 合計金額 = 合計金額 + " + taeSub.ToString();
                                            sql = sql + ", 単価 = (合計金額 + " + taeSub.ToString() + ") / " + meiRead["数量"].ToString();
                                            // The key selects rows with the ticket's own code and
                                            // with the group's 税区分 as 免税区分. After the delete
                                            // above, these can only be rows with that code that
                                            // remain, such as ones written earlier in this loop.
                                            wherekey = wherekey + " Where 日付 = '" + SqlStr(sDate) + "' And 伝票no = " + DenNo.ToString();
                                            wherekey = wherekey + " And 商品コード = '" + SqlStr(meiRead["商品コード"]) + "' ";
                                            wherekey = wherekey + " And 免税区分 = '" + SqlStr(meiCount["税区分"]) + "' ";

                                            objSQLite.Exec(sql + wherekey);

                                            sqlCountRead = objSQLite.getRecord("SELECT 合計金額 FROM sdtable " + wherekey);

                                            // A new row is inserted when no row matches the key or
                                            // when every matching row now totals 0. Otherwise the
                                            // update above has already added the amount to an
                                            // existing row.
                                            writeSQL = false;
                                            if (sqlCountRead != null)
                                            {
                                                while (sqlCountRead.Read())
                                                {
                                                    if (Util.C_Util.ToIntDef(sqlCountRead["合計金額"].ToString(), 0) != 0)
                                                    {
                                                        writeSQL = true;
                                                    }
                                                }
                                            }
                                            sqlCountRead.Close();

                                            if (writeSQL == false)
                                            {
                                                // Builds an INSERT … SELECT from the table's column
                                                // list in table order. Listed columns get the ticket
                                                // group's values and a new 明細no, and every other
                                                // column is copied by name from the first row of
                                                // pcatmp, which has sdtable's columns because it was
                                                // created with SELECT *.
                                                sql = "PRAGMA table_info(sdtable); ";
                                                getWkTable = null;
                                                getWkTable = objSQLite.getRecord(sql);
                                                sql = "";
                                                sql = "Insert Into sdtable Select ";
                                                //SD専用項目
                                                while (getWkTable.Read())
                                                {
                                                    if (getWkTable["name"].ToString() == "明細no")
                                                    {
                                                        // maxMeiNo is raised before use, so each inserted
                                                        // row gets a new 明細no within this call.
                                                        maxMeiNo++;
                                                        sql += maxMeiNo.ToString();
                                                    }
                                                    else if (getWkTable["name"].ToString() == "処理種別１")
                                                    {
                                                        sql = sql + "'" + SqlStr(meiRead["処理種別１"]) + "'";
                                                    }
                                                    else if (getWkTable["name"].ToString() == "処理種別２")
                                                    {
                                                        sql = sql + "'" + SqlStr(meiRead["処理種別２"]) + "'";
                                                    }
                                                    else if (getWkTable["name"].ToString() == "商品コード")
                                                    {
                                                        sql = sql + "'" + SqlStr(meiRead["商品コード"]) + "'";
                                                    }
                                                    else if (getWkTable["name"].ToString() == "単価")
                                                    {
                                                        // Int64 division by the quantity truncates toward
                                                        // zero, and a quantity of 0 throws
                                                        // DivideByZeroException.
                                                        sql += (taeSub / Util.C_Util.ToIntDef(meiRead["数量"].ToString(), 0)).ToString();
                                                    }
                                                    else if (getWkTable["name"].ToString() == "数量")
                                                    {
                                                        sql += meiRead["数量"].ToString();
                                                    }
                                                    else if (getWkTable["name"].ToString() == "税種別")
                                                    {
                                                        sql = sql + "'" + SqlStr(meiRead["税種別"]) + "'";
                                                    }
                                                    else if (getWkTable["name"].ToString() == "合計金額")
                                                    {
                                                        sql += taeSub.ToString();
                                                    }
                                                    else if (getWkTable["name"].ToString() == "免税区分")
                                                    {
                                                        sql = sql + "'" + SqlStr(meiCount["税区分"]) + "'";
                                                    }
                                                    else
                                                    {
                                                        sql += getWkTable["name"].ToString();
                                                    }
                                                    sql += ",";
                                                }
                                                // Removes the trailing comma, since the loop appends
                                                // one after each column.
                                                sql = sql.Substring(0, sql.Length - 1);//後ろのカンマを消す
                                                sql += " From pcatmp Limit 1";
                                                // The first row of pcatmp is the source of every
                                                // copied column, whichever ticket group is being
                                                // written.
                                                objSQLite.Exec(sql);
                                            }
                                            // This group has been applied, so the next group is tried.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        sql = "";
                        // After the tickets are placed, compares each inside-tax tax-free group
                        // (免税区分 2 or 4, 税種別 1) with the header's tax-free totals. The header row d
                        // is joined to each matching line m, so snebiki is the header's 単価修正 times
                        // the number of lines in the group. syomo and ippan are the header's
                        // 免税額（消耗品） and 免税額（一般品） minus the lines' 合計金額 less 免税額（明細）.
                        sql = " Select m.処理種別２, Sum(d.単価修正) As snebiki, ";
                        sql += " Case When d.免税額（消耗品） = Sum(m.合計金額 - m.免税額（明細）) Then 0 ";
                        sql += " Else d.免税額（消耗品） -Sum(m.合計金額 - m.免税額（明細）) End As syomo,  ";
                        sql += " Case When d.免税額（一般品） = Sum(m.合計金額 - m.免税額（明細）) Then 0 ";
                        sql += " Else d.免税額（一般品） -Sum(m.合計金額 - m.免税額（明細）) End As ippan,  ";
                        sql += " m.免税区分 ";
                        sql += " From sdtable d Left Outer Join sdtable m On d.日付 = m.日付 And d.伝票no = m.伝票no ";
                        sql = sql + " Where d.日付 = '" + SqlStr(SDate) + "' And d.伝票no = " + DenNo.ToString() + " ";
                        sql += " And(d.免税額（消耗品） != 0 Or d.免税額（一般品） != 0) ";
                        sql += " And(m.免税区分 = '2' Or m.免税区分 = '4') And m.税種別 = '1' ";
                        sql += " And d.明細no = 0 And m.明細no <> 0 ";
                        sql += " Group By m.処理種別２, d.免税額（一般品）, d.免税額（消耗品）, m.免税区分 ";
                        sql += " Order By m.免税区分 Desc; ";
                        meiCount = objSQLite.getRecord(sql);

                        if (meiCount == null)
                        {
                            return;
                        }
                        
                        while (meiCount.Read())
                        {
                            // Each row is one 処理種別２ and 免税区分 group, with 免税区分 4 first. findKin
                            // records that the consumable step found an amount; otherwise kin
                            // stays 0.
                            bool findKin = false;
                            int kin = 0;
                            // For a consumable group with a gap, snebiki - syomo is used only when
                            // it is positive for a sale (処理種別２ 0), or only when it is negative for
                            // a return.
                            if (meiCount["免税区分"].ToString() == "4" && Util.C_Util.ToIntDef(meiCount["syomo"].ToString(), 0) != 0)
                            {
                                //売上げ
                                if (Util.C_Util.ToIntDef(meiCount["処理種別２"].ToString(), 0) == 0)
                                {
                                    if (Util.C_Util.ToIntDef(meiCount["snebiki"].ToString(), 0) - Util.C_Util.ToIntDef(meiCount["syomo"].ToString(), 0) > 0)
                                    {
                                        kin = Util.C_Util.ToIntDef(meiCount["snebiki"].ToString(), 0) - Util.C_Util.ToIntDef(meiCount["syomo"].ToString(), 0);
                                        findKin = true;
                                    }
                                }
                                else
                                {
                                    if (Util.C_Util.ToIntDef(meiCount["snebiki"].ToString(), 0) - Util.C_Util.ToIntDef(meiCount["syomo"].ToString(), 0) < 0)
                                    {
                                        kin = Util.C_Util.ToIntDef(meiCount["snebiki"].ToString(), 0) - Util.C_Util.ToIntDef(meiCount["syomo"].ToString(), 0);
                                        findKin = true;
                                    }
                                }

                                //割引調整対象のあるレコードに加算する。
                                sql = "";
                                string wherekey = "";
                                // Adds kin to the slip's ticket rows with 免税区分 4 by reading each
                                // row's total plus kin and writing it to both 単価 and 合計金額. The
                                // update uses the same WHERE key as the read, so each row read
                                // sets every matching row to its own value. With kin 0 the totals
                                // are written back unchanged.
                                sql = "Select 合計金額 + " + kin.ToString() + " As dis ";
                                sql += "From  sdtable ";
                                wherekey = "Where ";
                                wherekey += "(商品コード Like '***T%' Or 商品コード Like '***NE%' Or 商品コード Like '***SYO%') And ";
                                wherekey += "(処理種別１ >= 40 And 処理種別１ <= 45 Or 処理種別１ = 47 Or 処理種別１ = 48) ";
                                wherekey = wherekey + "And 免税区分 = '4' And 日付 = '" + SqlStr(sDate) + "' And 伝票no = " + DenNo.ToString();

                                resultMei = objSQLite.getRecord(sql + wherekey);

                                while (resultMei.Read())
                                {
                                    sql = "Update sdtable Set 単価 = " + resultMei["dis"].ToString() + " , 合計金額 = " + resultMei["dis"].ToString() + " ";
                                    objSQLite.Exec(sql + wherekey);
                                }
                                resultMei.Close();

                            }
                            resultMei = null;
                            // The general goods group is adjusted only when the consumable step
                            // found no amount for this row. Unlike the consumable step, a
                            // difference with the wrong sign ends ticketDivision at once, and any
                            // rows not yet read are left unhandled.
                            if (findKin == false && meiCount["免税区分"].ToString() == "2" && Util.C_Util.ToIntDef(meiCount["ippan"].ToString(), 0) != 0)
                            {
                                //売上げ
                                if (Util.C_Util.ToIntDef(meiCount["処理種別２"].ToString(), 0) == 0)
                                {
                                    if (Util.C_Util.ToIntDef(meiCount["snebiki"].ToString(), 0) - Util.C_Util.ToIntDef(meiCount["ippan"].ToString(), 0) > 0)
                                    {
                                        kin = Util.C_Util.ToIntDef(meiCount["snebiki"].ToString(), 0) - Util.C_Util.ToIntDef(meiCount["ippan"].ToString(), 0);
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    if (Util.C_Util.ToIntDef(meiCount["snebiki"].ToString(), 0) - Util.C_Util.ToIntDef(meiCount["ippan"].ToString(), 0) < 0)
                                    {
                                        kin = Util.C_Util.ToIntDef(meiCount["snebiki"].ToString(), 0) - Util.C_Util.ToIntDef(meiCount["ippan"].ToString(), 0);
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                sql = "";
                                string wherekey = "";
                                // Same read-then-update as for the consumable rows, this time on
                                // ticket rows with 免税区分 2.
                                sql = "Select 合計金額 + " + kin.ToString() + " As dis ";
                                sql += "From  sdtable ";
                                wherekey = "Where ";
                                wherekey += "(商品コード Like '***T%' Or 商品コード Like '***NE%' Or 商品コード Like '***SYO%') And ";
                                wherekey += "(処理種別１ >= 40 And 処理種別１ <= 45 Or 処理種別１ = 47 Or 処理種別１ = 48) ";
                                wherekey = wherekey + "And 免税区分 = '2' And 日付 = '" + SqlStr(sDate) + "' And 伝票no = " + DenNo.ToString();
                                resultMei = objSQLite.getRecord(sql + wherekey);

                                while (resultMei.Read())
                                {
                                    sql = "Update sdtable Set 単価 = " + resultMei["dis"].ToString() + " , 合計金額 = " + resultMei["dis"].ToString() + " ";
                                    objSQLite.Exec(sql + wherekey);
                                }
                                resultMei.Close();

                            }
                        }
                    }
                }
                finally
                {
                }
            }
        }

        //PCAテーブル
        //テーブルの作成
        private void TmpDBCreate()
        {

            // Issues CREATE TABLE IF NOT EXISTS statements for pcatv_denpyo, one row per slip, and
            // pcatv_meisai, one row per line. SQLite takes type names such as character varying(5)
            // and timestamp with time zone only as affinity hints, so lengths and time zones are
            // not enforced.
            C_SQLiteUtil objSQLite = new C_SQLiteUtil();

            string sql = "";
            string sql0 = "";

            //伝票テーブル
            sql = "CREATE TABLE IF NOT EXISTS pcatv_denpyo ";
            sql += "(";
            sql += "  '会社コード' character varying(5) NOT NULL DEFAULT '',";
            sql += "'店舗コード' character varying(4) NOT NULL DEFAULT '',";
            sql += "'顧客名' character varying(10) NOT NULL DEFAULT '',";
            sql += "'局番' integer NOT NULL,";
            sql += "'日付' date NOT NULL,";
            sql += "'伝票no' integer NOT NULL,";
            sql += "'処理種別１' integer DEFAULT 0,";
            sql += "'時分' timestamp with time zone,";
            sql += "'担当者コード' integer DEFAULT 0,";
            sql += "'顧客コード' character varying(10) NOT NULL DEFAULT '',";
            sql += "'合計金額' numeric(12, 2) DEFAULT 0,";
            sql += "'外税税金' numeric(12, 2) DEFAULT 0,";
            sql += "'内税税金' numeric(12, 2) DEFAULT 0,";
            sql += "'移動先' integer DEFAULT 0,";
            sql += "'プリペイ' numeric(12, 2) DEFAULT 0,";
            sql += "'リボ' numeric(12, 2) DEFAULT 0,";
            sql += "'クレジット' numeric(12, 2) DEFAULT 0,";
            sql += "'単品レコード数' integer DEFAULT 0,";
            sql += "'レート' numeric(20, 6) DEFAULT 0,";
            sql += "'外貨金額' numeric(20, 6) DEFAULT 0,";
            sql += "'外貨変換金額' numeric(12, 2) DEFAULT 0,";
            sql += "'使用ポイント' numeric(12, 2) DEFAULT 0,";
            sql += "'加算ポイント' numeric(12, 2) DEFAULT 0,";
            sql += "'喪失ポイント' numeric(12, 2) DEFAULT 0,";
            sql += "'手入力ポイント' numeric(12, 2) DEFAULT 0,";
            sql += "'カードポイント' numeric(12, 2) DEFAULT 0,";
            sql += "'預かりポイント' numeric(12, 2) DEFAULT 0,";
            sql += "'年齢' integer DEFAULT 0,";
            sql += "'性別' integer DEFAULT 0,";
            sql += "'カードno' character varying(16) NOT NULL DEFAULT '',";
            sql += "'顧客担当者コード' integer DEFAULT 0,";
            sql += "'預かり金' numeric(12, 2) DEFAULT 0,";
            sql += "'おつり' numeric(12, 2) DEFAULT 0,";
            sql += "'小計後値引金額' numeric(12, 2) DEFAULT 0,";
            sql += "'顧客ランク' character varying(1) NOT NULL DEFAULT '',";
            sql += "'受取現金' numeric(12, 2) DEFAULT 0,";
            sql += "'受取現金種別' integer DEFAULT 0,";
            sql += "'カード会社no' integer DEFAULT 0,";
            sql += "'カード内容' integer DEFAULT 0,";
            sql += "'免税区分' character varying(1) NOT NULL DEFAULT '',";
            sql += "'拡張ログ区分' character varying(1) NOT NULL DEFAULT '',";
            sql += "'作成日時' timestamp with time zone,";
            sql += "'更新日時' timestamp with time zone,";
            sql += "'一般合計免税額' numeric(12, 2) DEFAULT 0,";
            sql += "'消耗品合計免税額' numeric(12, 2) DEFAULT 0,";
            sql += "'一般免税対象額' numeric(12, 2) DEFAULT 0,";
            sql += "'消耗品免税対象額' numeric(12, 2) DEFAULT 0,";
            sql += "'販売来客数' integer DEFAULT 0,";
            sql += "'買取来客数' integer DEFAULT 0,";
            sql += "'天気' integer DEFAULT 0,";
            sql += "'ポイント対象額' numeric(12, 2) DEFAULT 0,";
            sql += "'小計後割増' numeric(12, 2) DEFAULT 0,";
            sql += "'小計後値引' numeric(12, 2) DEFAULT 0,";
            sql += "'小計後割引' numeric(12, 2) DEFAULT 0,";
            sql += "'まるめ調整金額' numeric(12, 2) DEFAULT 0,";
            sql += "'内金' numeric(12, 2) DEFAULT 0,";
            sql += "'残金' numeric(12, 2) DEFAULT 0,";
            sql += "'デビット出金' numeric(12, 2) DEFAULT 0,";
            sql += "'セット割引' numeric(12, 2) DEFAULT 0,";
            sql += "'ミックス割引' numeric(12, 2) DEFAULT 0,";
            sql += "'万券枚数' integer DEFAULT 0,";
            sql += "'決済連動区分' integer DEFAULT 0,";
            // Composite primary key: a second row with the same 日付, 伝票no, 会社コード and 店舗コード is
            // rejected.
            sql += "CONSTRAINT pcatv_denpyo_pk PRIMARY KEY('日付', '伝票no', '会社コード', '店舗コード')";
            sql += ")";
            objSQLite.Exec(sql);

            //明細テーブル
            sql0 = "CREATE TABLE  IF NOT EXISTS pcatv_meisai ";
            sql0 += "( ";
            sql0 += "'会社コード character varying(5) NOT NULL DEFAULT '', ";
            sql0 += "'店舗コード character varying(4) NOT NULL DEFAULT '', ";
            sql0 += "'部門名' character varying(20) NOT NULL DEFAULT '', ";
            sql0 += "'商品名' character varying(40) NOT NULL DEFAULT '', ";
            sql0 += "'インストアコード' character varying(20) NOT NULL DEFAULT '', ";
            sql0 += "'バーコード' character varying(20) NOT NULL DEFAULT '', ";
            sql0 += "'型番１' character varying(18) NOT NULL DEFAULT '', ";
            sql0 += "'型番２' character varying(10) NOT NULL DEFAULT '', ";
            sql0 += "'定価' numeric(12,2) DEFAULT 0, ";
            sql0 += "'仕入値' numeric(12,2) DEFAULT 0, ";
            sql0 += "'税抜金額' numeric(12,2) DEFAULT 0, ";
            sql0 += "'税込金額' numeric(12,2) DEFAULT 0, ";
            sql0 += "'仕入先名' character varying(40) NOT NULL DEFAULT '', ";
            sql0 += "'メーカー名' character varying(10) NOT NULL DEFAULT '', ";
            sql0 += "'サブジャンル名' character varying(20) NOT NULL DEFAULT '', ";
            sql0 += "'局番' integer NOT NULL, ";
            sql0 += "'日付' date NOT NULL, ";
            sql0 += "'伝票no' integer NOT NULL, ";
            sql0 += "'明細no' integer NOT NULL, ";
            sql0 += "'処理種別１' integer DEFAULT 0, ";
            sql0 += "'処理種別２' integer DEFAULT 0, ";
            sql0 += "'商品コード' character varying(12) NOT NULL DEFAULT '', ";
            sql0 += "'ＪＡＮ' character varying(20) NOT NULL DEFAULT '', ";
            sql0 += "'単価' numeric(12,2) DEFAULT 0, ";
            sql0 += "'数量' numeric(12,2) DEFAULT 0, ";
            sql0 += "'合計金額' numeric(12,2) DEFAULT 0, ";
            sql0 += "'現在庫' numeric(12,2) DEFAULT 0, ";
            sql0 += "'移動平均金額' numeric(12,2) DEFAULT 0, ";
            sql0 += "'原価' numeric(12,2) DEFAULT 0, ";
            sql0 += "'税種別' character varying(1) NOT NULL DEFAULT '', ";
            sql0 += "'サブジャンルコード' integer DEFAULT 0, ";
            sql0 += "'メーカー' integer DEFAULT 0, ";
            sql0 += "'仕入先' integer DEFAULT 0, ";
            sql0 += "'単価修正' numeric(12,2) DEFAULT 0, ";
            sql0 += "'単価種別_プロパー' character varying(4) NOT NULL DEFAULT '', ";
            sql0 += "'ミックスパターン' integer DEFAULT 0, ";
            sql0 += "'ミックス条件' integer DEFAULT 0, ";
            sql0 += "'作成日時' timestamp with time zone, ";
            sql0 += "'更新日時' timestamp with time zone, ";
            sql0 += "'ミックス成立数量' numeric(12,2) DEFAULT 0, ";
            sql0 += "'ミックス成立金額' numeric(12,2) DEFAULT 0, ";
            sql0 += "'免税額' numeric(12,2) DEFAULT 0, ";
            sql0 += "'税区分' character varying(1) NOT NULL DEFAULT '', ";
            sql0 += "'値引理由コード' integer DEFAULT 0, ";
            sql0 += "'単品値引額' numeric(12,2) DEFAULT 0, ";
            sql0 += "'商品メモコード' integer DEFAULT 0, ";
            sql0 += "'ロットno' character varying(30) NOT NULL DEFAULT '', ";
            sql0 += "'粗利' numeric(12,2) DEFAULT 0, ";
            sql0 += "'委託手数料金額' numeric(12,2) DEFAULT 0, ";
            sql0 += "'割引率' numeric(12,2) DEFAULT 0, ";
            sql0 += "'税率' numeric(12,2) DEFAULT 0, ";
            sql0 += "'元税率' numeric(12,2) DEFAULT 0, ";
            sql0 += "'システムメモ' text NOT NULL DEFAULT '', ";
            sql0 += "'ユーザーメモ' text NOT NULL DEFAULT '', ";
            sql0 += "'セット区分' integer DEFAULT 0, ";
            sql0 += "'ミックス成立回数' numeric(12,2) DEFAULT 0, ";
            sql0 += "'ミックス成立数量2' numeric(12,2) DEFAULT 0, ";
            sql0 += "'ミックス成立金額2' numeric(12,2) DEFAULT 0, ";
            sql0 += "'ミックス成立回数2' numeric(12,2) DEFAULT 0, ";
            sql0 += "CONSTRAINT pcatv_meisai_pk PRIMARY KEY ('日付', '伝票no', '明細no', '会社コード', '店舗コード') ";
            sql0 += ") ";
            objSQLite.Exec(sql0);

            objSQLite.CloseSQLite();
        }

        //テーブルから行削除
        private void TmpDBDelete()
        {
            // Deletes every row from both tables and keeps their definitions.
            C_SQLiteUtil objSQLite = new C_SQLiteUtil();

            string sql = "";
            string sql0 = "";

            //伝票テーブル
            sql = "DELETE FROM pcatv_denpyo ;";
            objSQLite.Exec(sql);

            sql0 = "DELETE FROM pcatv_meisai ";
            objSQLite.Exec(sql0);
            objSQLite.CloseSQLite();
        }

        /// <summary>
        /// Sets field 40 (合計金額) of the first record whose field 4 (明細no) equals iMeiNo to lKingaku,
        /// writes the record back in place and stops. If no record matches, the array is unchanged.
        /// 明細no is compared without the slip key, so when the array holds several slips the
        /// earliest match is the one changed.
        /// </summary>
        private void EditNebiki(int iMeiNo, Int64 lKingaku, ref string[] CsvRecUri)
        {
            string meiCsvData = "";
            ArrayList alField;

            for (int n = 0; n < CsvRecUri.Length; n++)
            {
                meiCsvData = CsvRecUri[n];
                alField = new ArrayList(objCSV.CsvToStrings(meiCsvData));

                // Field 4 is parsed with a default of 0, so a record whose 明細no does not parse can
                // match iMeiNo 0.
                if (iMeiNo == Util.C_Util.ToIntDef(alField[4].ToString(), 0))
                {
                    alField[40] = lKingaku;
                    string wk = "";
                    objCSV.StringsToCsv(alField, ref wk);
                    CsvRecUri[n] = wk;
                    return;
                }
            }
        }

        //ワークテーブルのレコード整理後にCSV形式に変換する
        public void UriCSVUpdate(ref string[] CsvRecUri)
        {
            // Rebuilds the caller's array from every row of sdtable, so discount and ticket rows
            // written earlier appear in it in place of the records passed in. Rows are ordered by
            // date, slip number, 免税区分 and then 明細no, so within a slip they are grouped by kind
            // rather than kept in line order.
            string sql = "";
            C_SQLiteUtil objSQLite = new C_SQLiteUtil();
            try
            {
                bool sqlSucceed = objSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);

                string[] newCsvRec = new string[0];

                sql = "SELECT * FROM sdtable ORDER BY 日付,伝票no,免税区分,明細no ";
                SQLiteDataReader dr = null;
                dr = objSQLite.getRecord(sql);
                if (dr != null)
                {
                    //読み込めるかチェック
                    while (dr.Read())
                    {
                        string csv = "";
                        //総列数分ループ
                        for (int n = 0; n < dr.FieldCount; n++)
                        {
                            // A comma goes before every field except the first, and each field is
                            // enclosed in double quotes.
                            if (csv != "")
                            {
                                csv += ",";
                            }
                            // Column 76 is 免税区分 in the table's column order. 0, 3 and 5 become 0,
                            // 2 and 4 become 2, and any other value, 1 included, is written as an
                            // empty field.
                            if (n == 76) //sdtable テーブルの消費税種別フィールドに対する特別な処理
                            {
                                //消費税コードに値を判断
                                //0:課税対象外
                                //1:外税課税商品
                                //2:内税課税商品（外税に変換が必要）
                                //3:外税課税でレジ入力されている商品
                                //4:内税課税レジ入力商品(レジで外税に変換)
                                //5:課税対象外小計後
                                string taxKubun = "";
                                if (dr[n].ToString() == "0" || dr[n].ToString() == "3" || dr[n].ToString() == "5")
                                {
                                    taxKubun = "0";
                                }
                                else if (dr[n].ToString() == "2")
                                {
                                    taxKubun = "2";
                                }
                                else if (dr[n].ToString() == "4")
                                {
                                    taxKubun = "2";
                                }

                                csv += "\"" + taxKubun + "\"";
                            }
                            else
                            {
                                csv += "\"" + dr[n].ToString().Replace("\"", "\"\"") + "\"";
                            }
                        }
                        Array.Resize(ref newCsvRec, newCsvRec.Length + 1);
                        newCsvRec[newCsvRec.Length - 1] = csv;
                    }
                    // The caller's array is replaced only when the query returned a reader;
                    // otherwise it keeps its old contents.
                    CsvRecUri = new string[0];
                    Array.Resize(ref CsvRecUri, newCsvRec.Length);
                    newCsvRec.CopyTo(CsvRecUri, 0);
                }
            }
            finally
            {
                objSQLite.CloseSQLite();
                objSQLite = null;
            }
        }

        /// <summary>
        /// Reconciles the tax-free consumable share (tormetoSyomo) and the general goods share
        /// (tormetoIppan) that taxGroup set for the slip in SDate/DenNo. The first pass moves each
        /// share across the tax-free line sums. The second pass forces share plus line sum to equal
        /// the tax-free total on the header row (明細no 0). It writes the two shares directly, so
        /// TormetoSyomo and TormetoIppan read back the adjusted values.
        /// </summary>
        private void disAdjust(C_SQLiteUtil objSQLite)
        {
            SQLiteDataReader dr = null;

            string sql = "";


            //明細の免税額を考慮して金額を決める
            sql = "Select 処理種別２, Sum(合計金額) As sum, 税種別, 免税区分 ";
            // Sums the slip's tax-free lines per 処理種別２, 税種別 and 免税区分. 免税区分 4 comes before 2, and
            // within each, 税種別 0 comes before 1.
            sql = sql + "From sdtable Where 日付 = '" + SqlStr(sDate) + "' And 伝票no = " + DenNo.ToString();
            sql += " And (免税区分 = '2' Or 免税区分 = '4') ";
            sql += " And 明細no <> 0 ";
            sql += "Group By 処理種別２, 税種別, 免税区分 Order By 免税区分 Desc, 税種別;";
            dr = objSQLite.getRecord(sql);

            if (dr == null)
            {
                return;
            }
            // pSyoKin and pIppKin start from the shares and take in the outside-tax sums first.
            // Because 税種別 0 rows sort first within a 免税区分, the inside-tax row sees the combined
            // value.
            Int64 pSyoKin = tormetoSyomo;
            Int64 pIppKin = tormetoIppan;

            while (dr.Read())
            {
                //消耗品
                if (pSyoKin != 0 && dr["免税区分"].ToString() == "4")
                {
                    // An outside-tax consumable sum moves the running value toward zero. Example:
                    // a share of -1500 and an outside-tax row of 1000 give pSyoKin -500.
                    if (dr["税種別"].ToString() == "0")
                    {
                        pSyoKin = pSyoKin + Util.C_Util.ToIntDef(dr["sum"].ToString(), 0);
                    }
                    //売上げ
                    if (Util.C_Util.ToIntDef(dr["処理種別２"].ToString(), 0) == 0)
                    {
                        // For a sale, a running value above 0 means the outside-tax lines took in
                        // the whole share, so the row is skipped. For a return, the test is below
                        // 0.
                        if (pSyoKin > 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (pSyoKin < 0)
                        {
                            continue;
                        }
                    }
                    // For an inside-tax row, the running value is taken off the share. The
                    // tax-exclusive part from GetUchizei is then added if the share reached zero,
                    // or subtracted otherwise. Example: a share of -1000 and no outside-tax row
                    // give pSyoKin -1000, so the share becomes 0 and then the ZeinukiKingaku of
                    // -1000.
                    if (dr["税種別"].ToString() == "1")
                    {
                        tormetoSyomo = tormetoSyomo - pSyoKin;
                        taxRate.GetUchizei(pSyoKin, 0);
                        //PCA免税
                        if (tormetoSyomo == 0)
                        {
                            tormetoSyomo = tormetoSyomo + taxRate.ZeinukiKingaku;
                        }
                        else
                        {
                            tormetoSyomo = tormetoSyomo - taxRate.ZeinukiKingaku;
                        }
                    }

                }
                //一般品
                if (pIppKin != 0 && dr["免税区分"].ToString() == "2")
                {
                    // Same steps for the general goods share, using the 免税区分 2 rows.
                    if (dr["税種別"].ToString() == "0")
                        pIppKin = pIppKin + Util.C_Util.ToIntDef(dr["sum"].ToString(), 0);
                    //売上げ
                    if (Util.C_Util.ToIntDef(dr["処理種別２"].ToString(), 0) == 0)
                    {
                        if (pIppKin > 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (pIppKin < 0)
                        {
                            continue;
                        }
                    }
                    if (dr["税種別"].ToString() == "1")
                    {
                        tormetoIppan = tormetoIppan - pIppKin;
                        taxRate.GetUchizei(pIppKin, 0);
                        //PCA免税
                        if (tormetoIppan == 0)
                            tormetoIppan = tormetoIppan + taxRate.ZeinukiKingaku;
                        else
                            tormetoIppan = tormetoIppan - taxRate.ZeinukiKingaku;
                    }
                }
            }

            //免税額集計と小計後値引とそれ以外の合計を取る
            sql = "";
            // Second pass: joins the header row d to each tax-free line m and sums the lines per
            // 税種別 and 免税区分, counting inside-tax lines less 免税額（明細）, next to the header's 免税額（消耗品）
            // and 免税額（一般品）. A slip whose header has both amounts at zero returns no rows.
            sql = "Select d.免税額（消耗品）, d.免税額（一般品）, ";
            sql += "Sum(case when m.税種別 = '1' Then m.合計金額 - m.免税額（明細） Else m.合計金額 end) As sum, m.免税区分 ";
            sql += "From sdtable d Left Outer Join sdtable m On d.日付 = m.日付 And d.伝票no = m.伝票no ";
            sql = sql + "Where d.日付 = '" + SqlStr(sDate) + "' And d.伝票no = " + DenNo.ToString();
            sql += " And (d.免税額（消耗品） != 0 Or d.免税額（一般品） != 0) ";
            sql += " And (m.免税区分 = '2' Or m.免税区分 = '4') ";
            sql += " And d.明細no = 0 And m.明細no <> 0 ";
            sql += "Group By d.免税額（消耗品）, d.免税額（一般品）, m.税種別,m.免税区分 ";
            sql += "Order By m.免税区分 Desc;";

            dr = null;
            dr = objSQLite.getRecord(sql);
            if (dr == null)
            {
                return;
            }

            //総額
            pSyoKin = 0;
            // pSyoKin and pIppKin are reused here as line totals, and each total is gathered only
            // while its share is non-zero.
            pIppKin = 0;
            //免税額
            int syomo = 0;
            int ippan = 0;
            while (dr.Read())
            {
                if (tormetoSyomo != 0 && dr["免税区分"].ToString() == "4")
                {
                    pSyoKin += Util.C_Util.ToIntDef(dr["sum"].ToString(), 0);
                }
                if (tormetoIppan != 0 && dr["免税区分"].ToString() == "2")
                {
                    pIppKin += Util.C_Util.ToIntDef(dr["sum"].ToString(), 0);
                }
                // syomo and ippan keep the header amounts, which repeat on each joined row, so the
                // last non-zero value read is the header's figure.
                if (Util.C_Util.ToIntDef(dr["免税額（消耗品）"].ToString(), 0) != 0)
                    syomo = Util.C_Util.ToIntDef(dr["免税額（消耗品）"].ToString(), 0);
                if (Util.C_Util.ToIntDef(dr["免税額（一般品）"].ToString(), 0) != 0)
                    ippan = Util.C_Util.ToIntDef(dr["免税額（一般品）"].ToString(), 0);
            }
            if (tormetoSyomo != 0)
            {

                // Forces tormetoSyomo = syomo - pSyoKin. For example, header 1000, lines 1200 and
                // share -150: 1200 - 150 = 1050, so the share becomes -150 + 1000 - 1050 = -200.
                if (syomo != pSyoKin + tormetoSyomo)
                {
                    tormetoSyomo = tormetoSyomo + syomo - (pSyoKin + tormetoSyomo);
                }
            }

            // Same rule for the general goods share: tormetoIppan becomes ippan - pIppKin.
            if (tormetoIppan != 0)
            {
                if (ippan != pIppKin + tormetoIppan)
                {
                    tormetoIppan = tormetoIppan + ippan - (pIppKin + tormetoIppan);
                }
            }
        }

        /// <summary>
        /// Inserts each CSV record into sdtable using the same 80-column mapping as
        /// EditMenzeiRecord, except that 明細no is not taken from field 4. It is computed as the
        /// highest 明細no of the date and slip plus one, so rows added in one call get consecutive
        /// numbers. The subquery needs a row of that date and slip to exist: Max over no rows is
        /// NULL, and SQLite rejects NULL in the NOT NULL 明細no column.
        /// </summary>
        private void insertWkTable(string[] CsvRec)
        {
            ArrayList alField;
            string sql = "";
            string strSql = "";
            C_SQLiteUtil objSQLite = new C_SQLiteUtil();

            // The connection is opened before the try block, and the finally block closes it after
            // the last insert.
            bool sqlSucceed = objSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);

            try
            {

                //レコードを１行ずつ処理
                for (int n = 0; n < CsvRec.Length; n++)
                {
                    //ArrayListの各インデックスに文字列を格納する
                    sql = "";
                    sql = CsvRec[n];
                    alField = new ArrayList(objCSV.CsvToStrings(sql));

                    //SQL用に値をエスケープ
                    for (int i = 0; i < alField.Count; i++)
                    {
                        alField[i] = SqlStr(alField[i]);
                    }

                    //SD明細をテーブルに格納
                    strSql = "";
                    //INSERT INTO SD共通 VALUES SD明細
                    strSql = "";
                    strSql += "INSERT INTO sdtable (";
                    //SD明細
                    strSql += "'会社コード'";
                    strSql += ",'店舗コード'";
                    strSql += ",'日付'";
                    strSql += ",'伝票no'";
                    strSql += ",'明細no'";
                    strSql += ",'処理区分'";
                    strSql += ",'処理名称'";
                    strSql += ",'時分'";
                    strSql += ",'処理種別１'";
                    strSql += ",'処理種別２'";
                    strSql += ",'処理番号'";
                    strSql += ",'担当者コード'";
                    strSql += ",'顧客コード'";
                    strSql += ",'顧客名'";
                    strSql += ",'性別'";
                    strSql += ",'年齢'";
                    strSql += ",'会員ランク'";
                    strSql += ",'地区'";
                    strSql += ",'加算ポイント'";
                    strSql += ",'使用ポイント'";
                    strSql += ",'喪失ポイント'";
                    strSql += ",'手入力ポイント'";
                    strSql += ",'カードポイント'";
                    strSql += ",'預かりポイント'";
                    strSql += ",'商品コード'";
                    strSql += ",'商品名'";
                    strSql += ",'商品名サブ'";
                    strSql += ",'ＪＡＮ'";
                    strSql += ",'インストアコード'";
                    strSql += ",'バーコード'";
                    strSql += ",'型番１'";
                    strSql += ",'型番２'";
                    strSql += ",'カテゴリ１'";
                    strSql += ",'カテゴリ２'";
                    strSql += ",'カテゴリ３'";
                    strSql += ",'カテゴリ４'";
                    strSql += ",'カテゴリ５'";
                    strSql += ",'カテゴリ６'";
                    strSql += ",'単価'";
                    strSql += ",'数量'";
                    strSql += ",'合計金額'";
                    strSql += ",'粗利金額'";
                    strSql += ",'定価'";
                    strSql += ",'仕入値'";
                    strSql += ",'税抜金額'";
                    strSql += ",'税込金額'";
                    strSql += ",'現在庫'";
                    strSql += ",'移動平均金額'";
                    strSql += ",'原価'";
                    strSql += ",'税種別'";
                    strSql += ",'受取現金'";
                    strSql += ",'単価修正'";
                    strSql += ",'受取現金種別'";
                    strSql += ",'仕入先'";
                    strSql += ",'仕入先名'";
                    strSql += ",'メーカー'";
                    strSql += ",'メーカー名'";
                    strSql += ",'サブジャンル'";
                    strSql += ",'サブジャンル名'";
                    strSql += ",'カードno'";
                    strSql += ",'カード会社no'";
                    strSql += ",'カード内容'";
                    strSql += ",'カード金額'";
                    strSql += ",'クレジット'";
                    strSql += ",'リボ'";
                    strSql += ",'外税税金'";
                    strSql += ",'内税税金'";
                    strSql += ",'預かり金'";
                    strSql += ",'移動先'";
                    strSql += ",'切出日時'";
                    strSql += ",'更新日時'";
                    strSql += ",'免税額（一般品）'";
                    strSql += ",'免税額（消耗品）'";
                    strSql += ",'ミックス数量'";
                    strSql += ",'ミックス金額'";
                    strSql += ",'免税額（明細）'";
                    strSql += ",'免税区分'";
                    strSql += ",'値引理由コード'";
                    strSql += ",'単品値引額'";
                    strSql += ",'商品メモコード'";
                    strSql += ") VALUES (";
                    //SD 共通
                    strSql = strSql + "'" + alField[0].ToString() + "',";//会社コード
                    strSql = strSql + "'" + alField[1].ToString() + "',";//店舗コード
                    strSql = strSql + "'" + alField[2].ToString() + "',";//日付
                    strSql = strSql + "'" + alField[3].ToString() + "',";//伝票No
                    // 伝票no is compared with a quoted value. The column's integer affinity makes
                    // SQLite convert that text to a number before comparing.
                    strSql = strSql + "(SELECT Max(明細no) + 1 From sdtable WHERE 日付 = '" + alField[2].ToString() + "' AND 伝票no = '" + alField[3].ToString() + "'),";//明細No
                    strSql = strSql + "'" + alField[5].ToString() + "',";//処理区分
                    strSql = strSql + "'" + alField[6].ToString() + "',";//処理名称
                    strSql = strSql + "'" + alField[7].ToString() + "',";//時分
                    strSql = strSql + "'" + alField[8].ToString() + "',";//処理種別１
                    strSql = strSql + "'" + alField[9].ToString() + "',";//処理種別２
                    strSql = strSql + "'" + alField[10].ToString() + "',";//処理番号
                    strSql = strSql + "'" + alField[11].ToString() + "',";//担当者コード
                    strSql = strSql + "'" + alField[12].ToString() + "',";//顧客コード
                    strSql = strSql + "'" + alField[13].ToString() + "',";//顧客名
                    strSql = strSql + "'" + alField[14].ToString() + "',";//性別
                    strSql = strSql + "'" + alField[15].ToString() + "',";//年齢
                    strSql = strSql + "'" + alField[16].ToString() + "',";//会員ランク
                    strSql = strSql + "'" + alField[17].ToString() + "',";//地区
                    strSql = strSql + "'" + alField[18].ToString() + "',";//加算ポイント
                    strSql = strSql + "'" + alField[19].ToString() + "',";//使用ポイント
                    strSql = strSql + "'" + alField[20].ToString() + "',";//喪失ポイント
                    strSql = strSql + "'" + alField[21].ToString() + "',";//手入力ポイント
                    strSql = strSql + "'" + alField[22].ToString() + "',";//カードポイント
                    strSql = strSql + "'" + alField[23].ToString() + "',";//預かりポイント
                    //SD明細
                    strSql = strSql + "'" + alField[24].ToString() + "',";//商品コード
                    strSql = strSql + "'" + alField[25].ToString() + "',";//商品名
                    strSql = strSql + "'" + alField[26].ToString() + "',";//商品名サブ
                    strSql = strSql + "'" + alField[27].ToString() + "',";//ＪＡＮ
                    strSql = strSql + "'" + alField[28].ToString() + "',";//インストアコード
                    strSql = strSql + "'" + alField[29].ToString() + "',";//バーコード
                    strSql = strSql + "'" + alField[30].ToString() + "',";//型番１
                    strSql = strSql + "'" + alField[31].ToString() + "',";//型番２
                    strSql = strSql + "'" + alField[32].ToString() + "',";//カテゴリ１
                    strSql = strSql + "'" + alField[33].ToString() + "',";//カテゴリ２
                    strSql = strSql + "'" + alField[34].ToString() + "',";//カテゴリ３
                    strSql = strSql + "'" + alField[35].ToString() + "',";//カテゴリ４
                    strSql = strSql + "'" + alField[36].ToString() + "',";//カテゴリ５
                    strSql = strSql + "'" + alField[37].ToString() + "',";//カテゴリ６
                    strSql = strSql + "'" + alField[38].ToString() + "',";//単価
                    strSql = strSql + "'" + alField[39].ToString() + "',";//数量
                    strSql = strSql + "'" + alField[40].ToString() + "',";//合計金額
                    strSql = strSql + "'" + alField[41].ToString() + "',";//粗利金額
                    strSql = strSql + "'" + alField[42].ToString() + "',";//定価
                    strSql = strSql + "'" + alField[43].ToString() + "',";//仕入値
                    strSql = strSql + "'" + alField[44].ToString() + "',";//税抜金額
                    strSql = strSql + "'" + alField[45].ToString() + "',";//税込金額
                    strSql = strSql + "'" + alField[46].ToString() + "',";//現在庫
                    strSql = strSql + "'" + alField[47].ToString() + "',";//移動平均金額
                    strSql = strSql + "'" + alField[48].ToString() + "',";//原価
                    strSql = strSql + "'" + alField[49].ToString() + "',";//税種別
                    strSql = strSql + "'" + alField[50].ToString() + "',";//受取現金
                    strSql = strSql + "'" + alField[51].ToString() + "',";//単価修正
                    strSql = strSql + "'" + alField[52].ToString() + "',";//受取現金種別
                    strSql = strSql + "'" + alField[53].ToString() + "',";//仕入先
                    strSql = strSql + "'" + alField[54].ToString() + "',";//仕入先名
                    strSql = strSql + "'" + alField[55].ToString() + "',";//メーカー
                    strSql = strSql + "'" + alField[56].ToString() + "',";//メーカー名
                    strSql = strSql + "'" + alField[57].ToString() + "',";//サブジャンル
                    strSql = strSql + "'" + alField[58].ToString() + "',";//サブジャンル名
                    strSql = strSql + "'" + alField[59].ToString() + "',";//カードno
                    strSql = strSql + "'" + alField[60].ToString() + "',";//カード会社no
                    strSql = strSql + "'" + alField[61].ToString() + "',";//カード内容
                    strSql = strSql + "'" + alField[62].ToString() + "',";//カード金額
                    strSql = strSql + "'" + alField[63].ToString() + "',";//クレジット
                    strSql = strSql + "'" + alField[64].ToString() + "',";//リボ
                    strSql = strSql + "'" + alField[65].ToString() + "',";//外税税金
                    strSql = strSql + "'" + alField[66].ToString() + "',";//内税税金
                    strSql = strSql + "'" + alField[67].ToString() + "',";//預かり金
                    strSql = strSql + "'" + alField[68].ToString() + "',";//移動先
                    strSql = strSql + "'" + alField[69].ToString() + "',";//切出日時
                    strSql = strSql + "'" + alField[70].ToString() + "',";//更新日時
                    strSql = strSql + "'" + alField[71].ToString() + "',";//免税額（一般品）
                    strSql = strSql + "'" + alField[72].ToString() + "',";//免税額（消耗品）
                    strSql = strSql + "'" + alField[73].ToString() + "',";//ミックス数量
                    strSql = strSql + "'" + alField[74].ToString() + "',";//ミックス金額
                    strSql = strSql + "'" + alField[75].ToString() + "',";//免税額（明細）
                    strSql = strSql + "'" + alField[76].ToString() + "',";//免税区分
                    strSql = strSql + "'" + alField[77].ToString() + "',";//値引理由コード
                    strSql = strSql + "'" + alField[78].ToString() + "',";//単品値引額
                    strSql = strSql + "'" + alField[79].ToString() + "' ";//商品メモコード
                    strSql += "); ";

                    //SQL作成完了
                    objSQLite.Exec(strSql);
                }
            }
            finally
            {
                objSQLite.CloseSQLite();
                objSQLite = null;
            }
        }

        //SQLの文字列リテラル用にシングルクォートをエスケープする
        private static string SqlStr(object value)
        {
            // Doubles every single quote so the value can sit inside a SQL string literal; for
            // example, it's becomes it''s. Convert.ToString turns null into an empty string.
            // Callers still add the surrounding quotes themselves.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
