/*
 * Collects detail rows of an import file one at a time through ParamCheck, then writes them out as
 * slips through BCtoHS. ParamCheck treats a row whose first column is "会社コード" as a header. From
 * that row it rebuilds the column map in objDM.HtSDFormat and checks that required columns exist.
 * Every other row is optionally reordered into standard column order, then checked and corrected
 * by the matching chk*Param method. The row is then appended as a CSV string to one of four
 * per-kind instance buffers, chosen by the slip kind in column 8. BCtoHS must run after all rows
 * have passed ParamCheck. It processes the buffers in the order payment, transfer, sales,
 * purchase, grouping consecutive rows that share a slip key. It sends each group to the matching
 * slip class, stops at the first failure, and logs the new and updated totals.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Util;

namespace HSConv
{
    /// <summary>
    /// 明細取込クラス
    /// </summary>
    class C_Jnl_Details : I_Conv
    {
        #region "定数・変数定義"
        //データマネージャクラスオブジェクト
        private C_DataManager objDM = C_DataManager.Instance;
        //ログ出力クラスオブジェクト
        private C_LogOutPut objLog = C_LogOutPut.Instance;
        //CSV操作クラスオブジェクト
        private C_CsvUtil objCSV = new C_CsvUtil();
        //エラー保存クラスオブジェクト
        private C_JnlErrInfoManager objJErr = C_JnlErrInfoManager.Instance;
        //売上データ退避用
        private int intUriRecCnt = 0;
        /// <summary>
        /// A buffer starts as one null element, and BCtoHS reads a null first element as "no rows
        /// of this kind". DetailsParamCheck increments intUriRecCnt and then resizes the array to
        /// that count, so the first accepted row overwrites the null at index 0. Later rows grow
        /// the array by one each.
        /// </summary>
        private string[] CsvRecUri = new string[1];
        //仕入データ退避用
        private int intSiiRecCnt = 0;
        /// <summary>
        /// Purchase buffer; filled and read exactly like CsvRecUri, with intSiiRecCnt as its
        /// length.
        /// </summary>
        private string[] CsvRecSii = new string[1];
        //入金データ退避用
        private int intNyuRecCnt = 0;
        /// <summary>
        /// Payment buffer. Rows of payment kinds are added here, and so are qualifying sales rows
        /// when IniHSUriageDenKu is 1. Its length tracks intNyuRecCnt.
        /// </summary>
        private string[] CsvRecNyu = new string[1];
        //振替データ退避用
        private int intFurRecCnt = 0;
        /// <summary>
        /// Transfer buffer; only rows whose kind is furikae are appended, with intFurRecCnt as its
        /// length.
        /// </summary>
        private string[] CsvRecFur = new string[1];

        /// <summary>
        /// Set by a header row when any recognised column sits at a position other than its
        /// standard index. While it is true, every following data row is passed through ColSort. It
        /// is cleared only when a non-header row arrives with lno 1.
        /// </summary>
        private bool bColSort = false;

        #endregion

        #region "I_Convメソッドの実装"
        /// <summary>
        /// BC→HS取込みメソッド
        /// </summary>
        /// <param name="file">取込みファイル名</param>
        /// <param name="line">１行データを格納するArrayList</param>
        /// <returns>処理結果</returns>
        public bool BCtoHS(string[] file, ArrayList line)
        {
            // The line argument is not read by DetailsBCtoHS, which only reassigns it. The input
            // comes entirely from the buffers that ParamCheck filled.
            return DetailsBCtoHS(file, line);
        }

        /// <summary>
        /// パラメータチェックメソッド
        /// </summary>
        /// <param name="lno">行番号</param>
        /// <param name="line">１行のレコードデータ（文字列配列）</param>
        /// <returns>処理結果</returns>
        public bool ParamCheck(int lno, ref ArrayList line)
        {
            // Called once per file row, in row order. The bColSort flag and the ImportLine counter
            // depend on the header row being seen before the data rows.
            return DetailsParamCheck(lno, ref line);
        }
        #endregion

        #region "privateメソッド(BC→HS取込み)"
        /// <summary>
        /// HS明細レコード取込みメソッド
        /// </summary>
        /// <param name="file">取込みファイル名</param>
        /// <param name="line">１行ファイルデータ文字列配列</param>
        /// <returns>処理結果</returns>
        private bool DetailsBCtoHS(string[] file, ArrayList line)
        {
            // These grand totals add up the per-kind counts of every section that ran. They appear
            // only in the final summary line.
            int fInCount = 0, fUpCount = 0;       //一ファイルの登録・更新件数格納変数

            C_Jnl_Nyukin objHsNyu = new C_Jnl_Nyukin();      //入金伝票オブジェクト
            C_Jnl_Furikae objHsFri = new C_Jnl_Furikae();    //振替伝票オブジェクト
            C_Jnl_Shiire objHsSii = new C_Jnl_Shiire();      //仕入伝票オブジェクト
            C_Jnl_Uriage objHsUri = new C_Jnl_Uriage();      //売上伝票オブジェクト

            // Holds the rows of the slip group being built. The same array is reused by the
            // transfer, sales and purchase sections and is reset between them.
            string[] strCsv = new string[1];        //データ退避用文字列配列
            // The key of the current group. An empty string means no group has started yet, so the
            // next row seeds it.
            string oldNo = "";                      //伝票番号退避用
            string newNo = "";                      //伝票番号退避用
            // The number of rows in strCsv. Array.Resize uses it as the new length, so it must
            // always equal strCsv.Length once a group exists.
            int intCount = 0;                       //伝票番号が異なるまでのファイル数カウント用
            string result;                          //結果文字列
            bool bRet = false;                      //取込結果格納用
            string strline;                         //１行データ格納用

            //入金明細の処理
            if (CsvRecNyu[0] != null && objDM.IniNYUKINMEISAI)
            {
                // Payment rows are not grouped by key. The whole CsvRecNyu buffer goes to
                // NyukinDenpyoBCtoHS in a single call, which fills these two counters by ref.
                int fInCountNyu = 0, fUpCountNyu = 0;       //一ファイルの登録・更新件数格納変数                             

                objLog.Write("入金伝票取込み処理　開始", stdLSLog.LOG_INFO);
                // DoEvents lets the Windows Forms message loop run, so the UI keeps updating
                // between long import steps.
                System.Windows.Forms.Application.DoEvents();

                //入金伝票処理
                bRet = objHsNyu.NyukinDenpyoBCtoHS(CsvRecNyu,
                                                               ref fInCountNyu, ref fUpCountNyu);
                // On failure the error info is saved through objJErr and the method returns at
                // once. Later kinds are not imported and no summary line is added.
                if (bRet == false)
                {
                    string csvline = CsvRecNyu[0];
                    ArrayList bufline = new ArrayList(objCSV.CsvToStrings(csvline));
                    objJErr.SaveErrJnlInfo();
                    return false;
                }
                // The per-kind counts are logged here, while the grand totals are only added to
                // and reported at the end.
                objLog.Write("入金伝票 取込 " + "新規：" + fInCountNyu.ToString() + "件  更新："
                                 + fUpCountNyu.ToString() + "件", stdLSLog.LOG_INFO);
                objLog.Write("入金伝票取込み処理　終了", stdLSLog.LOG_INFO);

                // 総件数インクリメント
                fInCount += fInCountNyu; fUpCount += fUpCountNyu;
            }


            // 入金明細以外
            //振替明細の処理
            if (CsvRecFur[0] != null && objDM.IniFURIKAEMEISAI)
            {
                // Transfer rows are sent in groups. One FurikaeDenpyoBCtoHS call is made per run
                // of consecutive rows that share the same key.
                int fInCountFri = 0, fUpCountFri = 0;       //一ファイルの登録・更新件数格納変数                                 

                objLog.Write("振替伝票取込み処理　開始", stdLSLog.LOG_INFO);

                // Grouping relies on rows of one slip being adjacent in the buffer. Rows with the
                // same key that are separated by another key become two separate groups.
                for (int i = 0; i < CsvRecFur.Length; i++)
                {
                    strline = CsvRecFur[i];
                    line = new ArrayList(objCSV.CsvToStrings(strline));
                    // The key is made by joining columns 2, 3 and 1 with no separator. For
                    // example, values "X", "1" and "500" give "X1500".
                    newNo = line[2] as string;          //伝票日付
                    newNo += line[3] as string;
                    newNo += line[1] as string;         //伝票番号
                    // The first row seeds oldNo, so the equality test below places it in the first
                    // group.
                    if (oldNo == "")
                    {
                        oldNo = newNo;
                    }
                    //伝票番号をチェック
                    if (oldNo == newNo)
                    {
                        // A row with the same key extends the group. Array.Resize keeps the
                        // existing elements and adds one slot for this row. For example, keys K,
                        // K, L give a group of two, and L then triggers a flush.
                        intCount++;
                        //oldNo == newNo　伝票番号が同じかどうか
                        //伝票番号が同じだったら取込を一つ前にスライドさせて伝票番号が異なるレコードの取込みとデータをまとめて処理する
                        System.Array.Resize(ref strCsv, intCount);
                        strCsv[intCount - 1] = strline;         //データ変更
                    }
                    else
                    {
                        // A key change means the previous group is complete. That group is sent
                        // now, and the current row becomes the start of a new group.
                        System.Windows.Forms.Application.DoEvents();
                        //振替伝票処理
                        bRet = objHsFri.FurikaeDenpyoBCtoHS(strCsv,
                                                                       ref fInCountFri, ref fUpCountFri);
                        if (bRet == false)
                        {
                            string csvline = strCsv[0];
                            ArrayList bufline = new ArrayList(objCSV.CsvToStrings(csvline));
                            objJErr.SaveErrJnlInfo();
                            return false;
                        }
                        // The new group holds just the current row, so intCount restarts at 1
                        // rather than 0.
                        strCsv = new string[1];
                        oldNo = newNo;
                        intCount = 1;
                        System.Array.Resize(ref strCsv, intCount);
                        strCsv[intCount - 1] = strline; //データ変更
                    }
                }
                //ファイルのループが終了したとき残ったレコードを処理する
                System.Windows.Forms.Application.DoEvents();
                bRet = objHsFri.FurikaeDenpyoBCtoHS(strCsv,
                                                               ref fInCountFri, ref fUpCountFri);
                if (bRet == false)
                {
                    string csvline = strCsv[0];
                    ArrayList bufline = new ArrayList(objCSV.CsvToStrings(csvline));
                    objJErr.SaveErrJnlInfo();
                    return false;
                }

                objLog.Write("振替伝票 取込 " + "新規：" + fInCountFri.ToString() + "件  更新："
                                 + fUpCountFri.ToString() + "件", stdLSLog.LOG_INFO);
                objLog.Write("振替伝票取込み処理　終了", stdLSLog.LOG_INFO);

                // 総件数インクリメント
                fInCount += fInCountFri; fUpCount += fUpCountFri;
            }

            // The grouping state is cleared so the sales section does not inherit the last
            // transfer key or leftover rows.
            strCsv = new string[1];
            oldNo = ""; newNo = "";
            intCount = 0;

            //売上明細の処理
            if (CsvRecUri[0] != null && objDM.IniURIAGEMEISAI)
            {
                int fInCountUri = 0, fUpCountUri = 0;       //一ファイルの登録・更新件数格納変数

                objLog.Write("売上伝票取込み処理　開始", stdLSLog.LOG_INFO);

                // When IniTaxFreeSlipDiv is on, CsvRecUri is rewritten before grouping. Each call
                // takes it by ref and may replace or reorder the array, so the grouping loop reads
                // the final result.
                if (objDM.IniTaxFreeSlipDiv) 
                {
                    //割引品、消費税非課税品などで登録の回避処理。レコードを登録順に並び換えて登録できるようにする

                    C_MenzeiDiscount cm = new C_MenzeiDiscount();   
                    // The work table is created first because the next two calls store records in
                    // it, as their own comments describe.
                    cm.CreateMenzeiWkTable();                        //Menzei_Kwk生成
                    cm.EditMenzeiRecord(ref CsvRecUri);              //非課税品等レコードを得意先別にワークテーブルへ登録
                    cm.tormetoDiscount(ref CsvRecUri);                   //CSVデータ配列を解析し、割引対象レコードを抽出してワークテーブルへ格納
                    cm.UriCSVUpdate(ref CsvRecUri);                  //CSV配列データを並び換え
                    cm.TaxFreeSlipSplit(ref CsvRecUri);              //非課税品抽出のより、伝票番号発番対策

                    cm = null;
                }

                // Sales grouping follows the transfer logic, except that tax-free mode adds column
                // 76 to the key.
                for (int i = 0; i < CsvRecUri.Length; i++)
                {
                    strline = CsvRecUri[i];
                    line = new ArrayList(objCSV.CsvToStrings(strline));
                    newNo = line[2] as string;
                    newNo += line[3] as string;
                    newNo += line[1] as string;
                    // Adding column 76 lets rows that share date and slip number still form
                    // separate groups. It applies only when the same IniTaxFreeSlipDiv flag that
                    // ran TaxFreeSlipSplit is on.
                    if (objDM.IniTaxFreeSlipDiv ) newNo += line[76] as string;

                    if (oldNo == "")
                    {
                        oldNo = newNo;
                    }
                    //伝票番号をチェック
                    if (oldNo == newNo)
                    {
                        intCount++;
                        //oldNo == newNo　伝票番号が同じかどうか
                        //伝票番号が同じだったら取込を一つ前にスライドさせて伝票番号が異なるレコードの取込みとデータをまとめて処理する
                        System.Array.Resize(ref strCsv, intCount);
                        strCsv[intCount - 1] = strline;         //データ変更
                    }
                    else
                    {
                        // The finished group of sales rows is sent to UriageDenpyoBCtoHS. The
                        // counts for new and updated records build up across calls.
                        System.Windows.Forms.Application.DoEvents();
                        //売上伝票処理
                        bRet = objHsUri.UriageDenpyoBCtoHS(strCsv,
                                                                       ref fInCountUri, ref fUpCountUri);
                        if (bRet == false)
                        {
                            string csvline = strCsv[0];
                            ArrayList bufline = new ArrayList(objCSV.CsvToStrings(csvline));
                            objJErr.SaveErrJnlInfo();
                            return false;
                        }
                        strCsv = new string[1];
                        oldNo = newNo;
                        intCount = 1;
                        System.Array.Resize(ref strCsv, intCount);
                        strCsv[intCount - 1] = strline;         //データ変更
                    }
                }
                //ファイルのループが終了したとき残ったレコードを処理する
                System.Windows.Forms.Application.DoEvents();
                // This flushes the last sales group. If it fails, the error is saved and false is
                // returned, so the purchase section never runs.
                bRet = objHsUri.UriageDenpyoBCtoHS(strCsv,
                                                               ref fInCountUri, ref fUpCountUri);
                if (bRet == false)
                {
                    string csvline = strCsv[0];
                    ArrayList bufline = new ArrayList(objCSV.CsvToStrings(csvline));
                    objJErr.SaveErrJnlInfo();
                    return false;
                }

                objLog.Write("売上伝票 取込 " + "新規：" + fInCountUri.ToString() + "件  更新："
                                 + fUpCountUri.ToString() + "件", stdLSLog.LOG_INFO);
                objLog.Write("売上伝票取込み処理　終了", stdLSLog.LOG_INFO);

                fInCount += fInCountUri; fUpCount += fUpCountUri;
            }

            // The state is reset again so the purchase section starts with an empty group and no
            // key.
            strCsv = new string[1];
            oldNo = ""; newNo = "";
            intCount = 0;

            //仕入明細の処理
            if (CsvRecSii[0] != null && objDM.IniSIIREMEISAI)
            {
                // Purchase rows use the same three-column key and grouping as transfer rows.
                int fInCountSii = 0, fUpCountSii = 0;       //一ファイルの登録・更新件数格納変数

                objLog.Write("仕入伝票取込み処理　開始", stdLSLog.LOG_INFO);

                for (int i = 0; i < CsvRecSii.Length; i++)
                {
                    strline = CsvRecSii[i];
                    line = new ArrayList(objCSV.CsvToStrings(strline));
                    newNo = line[2] as string;
                    newNo += line[3] as string;
                    newNo += line[1] as string;
                    if (oldNo == "")
                    {
                        oldNo = newNo;
                    }
                    //伝票番号をチェック
                    if (oldNo == newNo)
                    {
                        intCount++;
                        //oldNo == newNo　伝票番号が同じかどうか
                        //伝票番号が同じだったら取込を一つ前にスライドさせて伝票番号が異なるレコードの取込みとデータをまとめて処理する
                        System.Array.Resize(ref strCsv, intCount);
                        strCsv[intCount - 1] = strline;         //データ変更
                    }
                    else
                    {
                        // A key change sends the finished purchase group to ShiireDenpyoBCtoHS
                        // before the current row starts the next group.
                        System.Windows.Forms.Application.DoEvents();
                        //仕入伝票処理
                        bRet = objHsSii.ShiireDenpyoBCtoHS(strCsv,
                                                                       ref fInCountSii, ref fUpCountSii);
                        if (bRet == false)
                        {
                            string csvline = strCsv[0];
                            ArrayList bufline = new ArrayList(objCSV.CsvToStrings(csvline));
                            objJErr.SaveErrJnlInfo();
                            return false;
                        }
                        strCsv = new string[1];
                        oldNo = newNo;
                        intCount = 1;
                        System.Array.Resize(ref strCsv, intCount);
                        strCsv[intCount - 1] = strline;         //データ変更
                    }
                }
                //ファイルのループが終了したとき残ったレコードを処理する
                System.Windows.Forms.Application.DoEvents();
                // This flushes the final purchase group, which holds at least one row because
                // CsvRecSii[0] was not null.
                bRet = objHsSii.ShiireDenpyoBCtoHS(strCsv,
                                                               ref fInCountSii, ref fUpCountSii);
                if (bRet == false)
                {
                    string csvline = strCsv[0];
                    ArrayList bufline = new ArrayList(objCSV.CsvToStrings(csvline));
                    objJErr.SaveErrJnlInfo();
                    return false;
                }

                objLog.Write("仕入伝票 取込 " + "新規：" + fInCountSii.ToString() + "件  更新："
                                 + fUpCountSii.ToString() + "件", stdLSLog.LOG_INFO);
                objLog.Write("仕入伝票取込み処理　終了", stdLSLog.LOG_INFO);

                fInCount += fInCountSii; fUpCount += fUpCountSii;
            }

            // Clearing here leaves strCsv and the keys empty when the method finishes.
            strCsv = new string[1];
            oldNo = ""; newNo = "";
            intCount = 0;


            // Example: sections adding 3 and 2 new rows produce the total 5 in the "新規" part of
            // the summary.
            result = "取込完了 新規：" + fInCount.ToString()
                          + "件  更新：" + fUpCount.ToString() + "件";

            objLog.Write(result, stdLSLog.LOG_INFO);    //完了の文字列を出力
            // EList also receives every error message raised by the parameter checks. The summary
            // line is added after any such messages.
            objDM.EList.Add(result);    //全体で処理した新規・更新の件数を配列に格納

            // True is returned only when every section either was skipped or had all of its groups
            // accepted.
            return true;
        }
        #endregion

        #region "privateメソッド（明細レコード取込み）"
        #region "項目順構成変更メソッド"
        /// <summary>
        /// Rebuilds a data row in standard column order. Position r of the result takes its value
        /// from the source column that the header mapped to the enum name for r. Standard columns
        /// with no mapped header column stay "". For example, if the header put the name of
        /// standard column 2 at position 5, then wkLine[2] = line[5].
        /// </summary>
        private void ColSort(ref ArrayList line)
        {
            string key = "";
            int col = 0;

            ArrayList wkLine = new ArrayList();

            // The result is filled with 132 empty strings first, so every standard index exists
            // even when the header lacks that column.
            for (int r = 0; r < 132; r++)
            {
                wkLine.Add("");
            }

            for (int r = 0; r < 132; r++)
            {
                // The enum name for index r is the same key the header step stored in HtSDFormat,
                // which is why the two maps line up.
                key = System.Enum.GetName(typeof(C_Const.eDetail), r);

                // A failed lookup, such as a name the header never supplied, throws inside the try
                // and is mapped to -1. That standard column is then left empty.
                try
                {
                    col = C_Util.ToIntDef(objDM.HtSDFormat[key].ToString(), -1);
                }
                catch
                {
                    col = -1;
                }

                if (col == -1)
                {
                    continue;
                }

                wkLine[r] = line[col].ToString();
            }

            // Through ref, the caller's row is replaced by the reordered list, so every later
            // index in DetailsParamCheck refers to a standard position.
            line = wkLine;
        }
        #endregion

        #region "パラメータチェックメソッド"
        /// <summary>
        /// パラメータチェックメソッド
        /// </summary>
        /// <param name="line">1行を構成する項目データの文字列配列</param>
        /// <returns>処理結果</returns>
        private bool DetailsParamCheck(int lno, ref ArrayList line)
        {
            // Column 0 is compared with "会社コード" to tell the header row apart from data rows.
            string tagetFace = line[0].ToString();
            int kind;


            if (tagetFace != "会社コード")
            {
                // 列順チェック
                if (lno == 1)
                {
                    bColSort = false;
                }

                // Reordering happens before the column-count check and the kind dispatch, so both
                // see the standard layout.
                if (bColSort)
                {
                    // 列順入替
                    ColSort(ref line);
                }


                // The count check fires only on the row whose number equals objDM.ImportLine, a
                // counter that an accepted header advances. A reordered row always has 132
                // entries, so only unsorted rows can fail here.
                if (line.Count < 132 && lno == objDM.ImportLine)
                {
                    //テキストエラー出力欄にメッセージを返す
                    string message = "項目数が不正なため取込を中止します 項目数:" + line.Count;
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);
                    return false;
                }
            }
            else
            {
                // A header row rebuilds the name-to-position map from scratch for this file.
                objDM.HtSDFormat.Clear();

                string txt;
                int intChkCnt;
                int col = 0;
                string chkTgCols = "";

                // Each header cell is matched against the 132 standard item names in DtlItem. The
                // first matching name wins, and unmatched cells are ignored.
                for (int col1 = 0; col1 < line.Count; col1++)
                {
                    for (int key = 0; key < 132; key++)
                    {
                        if (C_Const.DtlItem[key].ToString() == line[col1].ToString())
                        {
                            // One misplaced column is enough to reorder all following data rows.
                            if (col1 != key)
                            {
                                bColSort = true;
                            }
                            txt = System.Enum.GetName(typeof(C_Const.eDetail), key);
                            // The map stores the enum name of the standard index as the key and
                            // the header position as the value. ColSort and the required-column
                            // check both read it.
                            objDM.HtSDFormat.Add(txt, col1);
                            break;
                        }
                    }
                }

                // 必須項目チェック
                col = 0;
                chkTgCols = "";

                // reqCol and reqColNM are parallel arrays. The loop stops at the first required
                // name missing from the map and keeps its display name for the message.
                for (intChkCnt = 0; intChkCnt < C_Const.reqCol.Length; intChkCnt++)
                {
                    try
                    {
                        col = C_Util.ToIntDef(objDM.HtSDFormat[C_Const.reqCol[intChkCnt]].ToString(), -1);
                    }
                    catch
                    {
                        chkTgCols = C_Const.reqColNM[intChkCnt];
                        col = -1;
                        break;
                    }
                }
                
                // col becomes -1 only when a required lookup failed. With every required column
                // present it holds the last mapped position.
                if (col == -1)
                {
                    // The error counter and EList message let the caller report the reason the
                    // import was cancelled.
                    objDM.IntErrCount++;
                    string message = "必須項目の列「" + chkTgCols + "」が存在しないため取込を中止します";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }

                // An accepted header advances ImportLine, which moves the column-count check onto
                // a later row number.
                objDM.ImportLine++;

                // The header row itself is never buffered as data.
                return true;
            }

            System.Windows.Forms.Application.DoEvents();


            /*
             * パラメータチェック
             * */

            //伝票種別をチェックし、仕分け処理
            //（現段階は一時保存のCSV配列に格納）
            kind = C_Util.ToIntDef(line[8].ToString(), 0);

            // 【売上】に登録
            if (kind == (int)C_Const.eKind.uriage
                || kind == (int)C_Const.eKind.hanpUri
                || kind == (int)C_Const.eKind.m_u1
                || kind == (int)C_Const.eKind.m_u2
                || kind == (int)C_Const.eKind.m_u3
                || kind == (int)C_Const.eKind.m_u4
                || kind == (int)C_Const.eKind.m_u5
                || kind == (int)C_Const.eKind.m_u6
                || kind == (int)C_Const.eKind.m_u7
                || kind == (int)C_Const.eKind.m_u8
                || kind == (int)C_Const.eKind.uriYou
                || kind == (int)C_Const.eKind.simUri
                || kind == (int)C_Const.eKind.zanUri
                )
            {
                //売上・返品データのチェック
                if (chkUriParam(lno, ref line))
                {
                    // The check methods take the row by ref and may correct it, for example by
                    // shortening staff codes or filling in names. The serialised CSV therefore
                    // holds the corrected values.
                    intUriRecCnt++;

                    string tmp1 = "";
                    objCSV.StringsToCsv(line, ref tmp1);
                    System.Array.Resize(ref CsvRecUri, intUriRecCnt);
                    CsvRecUri[intUriRecCnt - 1] = tmp1;
                }
                else
                {
                    objDM.IntErrCount++;
                    return false;
                }

                // 部門区分＝６（雑部門金額区分）が売上伝票の明細入力の場合、入金伝票として明細取込を行うをオンの場合取込み対象とする
                if (objDM.IniHSUriageDenKu == 1)
                {
                    // With IniHSUriageDenKu set to 1, a sales row whose column 52 is 6 and whose
                    // column 4 is 0 is also queued as a payment row. Column 50 is copied into
                    // column 40 before the payment check runs.
                    if (C_Util.ToIntDef(line[52].ToString(), 0) == 6
                        && C_Util.ToIntDef(line[4].ToString(), 0) == 0)
                    {
                        // The sales copy was already serialised, so only the payment copy gets
                        // column 50 in place of column 40.
                        line[40] = line[50];
                        if (chkNyuParam(lno, ref line))
                        {
                            intNyuRecCnt++;

                            string tmp = "";
                            objCSV.StringsToCsv(line, ref tmp);
                            System.Array.Resize(ref CsvRecNyu, intNyuRecCnt);
                            CsvRecNyu[intNyuRecCnt - 1] = tmp;
                        }
                        else
                        {
                            objDM.IntErrCount++;
                            return false;
                        }
                    }
                }
            }
            // 【入金】に登録
            else if (kind == (int)C_Const.eKind.nyukin
                || kind == (int)C_Const.eKind.ryoshuNyukin
                || kind == (int)C_Const.eKind.hakouNyukin
                || kind == (int)C_Const.eKind.nyukinSousai
                )
            {
                //入金データのチェック
                if (chkNyuParam(lno, ref line))
                {
                    // Payment-kind rows are appended to CsvRecNyu after chkNyuParam accepts them
                    // and may have corrected them.
                    intNyuRecCnt++;

                    string tmp = "";
                    objCSV.StringsToCsv(line, ref tmp);
                    System.Array.Resize(ref CsvRecNyu, intNyuRecCnt);
                    CsvRecNyu[intNyuRecCnt - 1] = tmp;
                }
                else
                {
                    objDM.IntErrCount++;
                    return false;
                }
            }
            // 【仕入】に登録
            else if (kind == (int)C_Const.eKind.siire
                || kind == (int)C_Const.eKind.hanpShii
                || kind == (int)C_Const.eKind.m_4
                )
            {
                //仕入データのチェック
                if (chkSiiParam(lno, ref line))
                {
                    // Purchase-kind rows are appended to CsvRecSii after chkSiiParam accepts them.
                    intSiiRecCnt++;

                    string tmp = "";
                    objCSV.StringsToCsv(line, ref tmp);
                    System.Array.Resize(ref CsvRecSii, intSiiRecCnt);
                    CsvRecSii[intSiiRecCnt - 1] = tmp;
                }
                else
                {
                    objDM.IntErrCount++;
                    return false;
                }

            }
            // 【振替】に登録
            else if (kind == (int)C_Const.eKind.furikae)
            {
                //振替データのチェック
                if (chkFurParam(lno, ref line))
                {
                    // Transfer rows are appended to CsvRecFur after chkFurParam accepts them.
                    intFurRecCnt++;

                    string tmp = "";
                    objCSV.StringsToCsv(line, ref tmp);
                    System.Array.Resize(ref CsvRecFur, intFurRecCnt);
                    CsvRecFur[intFurRecCnt - 1] = tmp;
                }
                else
                {
                    objDM.IntErrCount++;
                    return false;
                }
            }

            // A row whose kind matches none of the four lists is neither buffered nor counted as
            // an error.
            return true;
        }

        #endregion
        #endregion

        #region "各伝票パラメータチェック"
        #region "[売上]明細生成"
        /// <summary>
        /// パラメータチェックメソッド（売上）
        /// </summary>
        /// <param name="line">1行を構成する項目データの文字列配列</param>
        /// <returns>処理結果</returns>
        private bool chkUriParam(int lno, ref ArrayList line)
        {
            string denpyoKind = "[売上]";  //伝票種別格納文字列
            string chkItem = "";
            string chkItemSd = "";
            int kind;

            //売上明細取込可否
            if (!objDM.IniURIAGEMEISAI)
            {
                // With sales import turned off, the row passes unchecked and is still buffered.
                // BCtoHS skips the sales section under the same flag.
                return true;//個別フラグが立っていいない場合処理せず終了
            }

            // 標準仕様変更（日付チェック）対応 ST -->
            chkItem = line[2] as string;
            // An invalid date in column 2 cancels the import for this row. The message names the
            // standard item from DtlItem and shows the bad value.
            if(!C_Util.IsDate(chkItem))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[2] }" + 
                                $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }
            // <-- 標準仕様変更（日付チェック）対応 ED

            chkItem = line[3] as string;
            // Columns 3 and 4 must be numeric, and both are part of the grouping key or the branch
            // below.
            if (!C_Util.IsNumeric(chkItem))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[3] }" +
                                $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }

            //明細2 整数チェック
            chkItem = line[4] as string;
            if (!C_Util.IsNumeric(chkItem))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                 $"エラー項目:{ C_Const.DtlItem[4] }" +
                                 $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }

            // 伝票返品区分　整数チェック
            kind = C_Util.ToIntDef(line[8].ToString(), 0);

            // Any kind outside the sales and sales-minus set is rejected.
            if (!(//売上・返品・残品の各データ
                 kind == (int)C_Const.eKind.uriage
                 || kind == (int)C_Const.eKind.hanpUri
                 || kind == (int)C_Const.eKind.uriYou
                 || kind == (int)C_Const.eKind.simUri
                 || kind == (int)C_Const.eKind.zanUri
                 //受注から作られるマイナス区分
                 || kind == (int)C_Const.eKind.m_u1 || kind == (int)C_Const.eKind.m_u2 || kind == (int)C_Const.eKind.m_u3
                 || kind == (int)C_Const.eKind.m_u4 || kind == (int)C_Const.eKind.m_u5 || kind == (int)C_Const.eKind.m_u6
                 || kind == (int)C_Const.eKind.m_u7 || kind == (int)C_Const.eKind.m_u8
                ))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                 $"エラー項目:{ C_Const.DtlItem[8] }" +
                                 $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }

            // ワークテーブルには特伝番号が格納されないので担当者チェックだけを行う
            // 受注から作られるデータじゃないと取込先にデータが存在しないので回避
            chkItem = line[4] as string;
            // Rows whose column 4 is 0 get staff and date checks. All other rows get product-code
            // and amount checks instead.
            if (C_Util.ToIntDef(chkItem, 0) == 0)
            {
                // 固定の担当者を判断
                if (objDM.IniKoteiStaff != "")
                {
                    // A configured fixed staff code replaces whatever the file supplied.
                    line[11] = objDM.IniKoteiStaff;
                }

                // 担当者コードが8桁を超えるもの
                chkItem = line[11] as string;
                if (chkItem.Length > 8)
                {
                    // Codes longer than 8 characters keep only their first 8. For example,
                    // "123456789" becomes "12345678".
                    line[11] = chkItem.Substring(0, 8);
                }

                // 特伝で"0"の場合ダミーの担当者コードを挿入
                chkItem = line[11] as string;
                // A code that ToIntDef turns into 0 is replaced by the configured dummy staff
                // code.
                if (C_Util.ToIntDef(chkItem, 0) == 0)
                {
                    line[11] = objDM.IniDummyStaff;
                }

                // 担当者コードチェック
                chkItem = line[11] as string;
                // An empty code skips the master lookup. Any exception from the lookup calls is
                // reported as an unregistered staff code.
                if (chkItem != "")
                {
                    try
                    {
                        //担当者フィールドのクリア
                        objDM.HbOdds.Tan.ClearBuffer();
                        objDM.HbOdds.Tan.ClearJoken();
                        objDM.HbOdds.Tan.GetByCode(chkItem);
                    }
                    catch
                    {
                        string message = "担当者マスタに登録されていません 行:" + lno + " 担当者コード:[" + unchecked((chkItem)) + "]";
                        objLog.Write(message, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(message);
                        return false;
                    }
                    finally
                    {
                        //担当者フィールドのクリア
                        objDM.HbOdds.Tan.ClearBuffer();
                    }
                }

                chkItem = line[2] as string;
                // The date in column 2 is checked a second time after the staff handling.
                if (!C_Util.IsDate(chkItem))
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[2] }" +
                                $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }
            }
            else
            {
                // Column 24 holds the product code. The original value is kept in chkItemSd so it
                // can be restored below.
                chkItem = line[24] as string;

                chkItemSd = chkItem;

                // Codes without any of the listed markers must be exactly 12 characters long.
                // Marked codes take the lookup path instead.
                if (chkItem.IndexOf("***N") < 0      // 内税
                    && chkItem.IndexOf("***S") < 0   // 外税
                    && chkItem.IndexOf("***T") < 0   // 非課税
                    && chkItem.IndexOf("BOOKS") < 0  // 書籍
                    && chkItem.IndexOf("ZASSHI") < 0 // 雑誌
                    && chkItem.IndexOf("BUMONU") < 0 // 雑項目
                    && chkItem.IndexOf("NONPLU") < 0)// 雑項目
                {
                    //***N等商品コード以外に長さに制限を掛ける
                    if (12 != chkItem.Length)
                    {
                        string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[24] }" +
                                $" 内容：{chkItem}";
                        objLog.Write(message, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(message);

                        return false;
                    }
                }
                else
                {
                    // When IniMasterDirection is non-zero, the code with "0" appended goes into
                    // column 27, 28 or 30 according to IniRegisterCode. Any other register code
                    // leaves those columns untouched. For example, "***N1" becomes "***N10".
                    if (objDM.IniMasterDirection != 0)//本部個別登録
                    {
                        //登録コードに応じて処理をおこなう
                        switch (objDM.IniRegisterCode)
                        {
                            case 0:
                                line[27] = chkItem + "0";
                                chkItem = line[27].ToString();
                                break;
                            case 1:
                                line[28] = chkItem + "0";
                                chkItem = line[28].ToString();
                                break;
                            case 2:
                                line[30] = chkItem + "0";
                                chkItem = line[30].ToString();
                                break;
                        }
                    }

                    // The "strSho" record names a target column, Bcno. If Bcno is not 24, the code
                    // is written there, with "0" appended when it is 12 characters long. If Bcno
                    // is 24, the untouched original code is restored.
                    C_DBCDHS_Uri_RecManager obj = C_DBCDHS_Uri_RecManager.Instance;
                    C_DBCDHS_Uri_Rec rec = obj.getInfoFromProp("strSho");
                    if (rec != null)
                    {
                        if (rec.Bcno != 24)
                        {
                            if (chkItem.Length == 12)
                            {
                                line[rec.Bcno] = chkItem + "0";
                            }
                            else
                            {
                                line[rec.Bcno] = chkItem;
                            }

                            chkItem = line[rec.Bcno].ToString();
                        }
                        else
                        {
                            line[rec.Bcno] = chkItemSd;
                            chkItem = chkItemSd;
                        }
                    }

                    // Codes containing ***N, ***S or ***T skip the product master lookup.
                    if (chkItem.IndexOf("***N") < 0
                        && chkItem.IndexOf("***S") < 0
                        && chkItem.IndexOf("***T") < 0
                        )
                    {
                        // NON-PLUは取り込まないのでチェックしない
                        if (objDM.IniHSNonPluNotOutPut == true && chkItem.IndexOf("NONPLU") >= 0)
                        {
                            // チェックを通過
                        }
                        else if (chkItem.IndexOf("***SOTO") >= 0 
                            || chkItem.IndexOf("***SYOKEN000") >= 0)
                        {
                            // チェックを通過
                        }
                        else
                        {

                            // A successful lookup writes the code back to column 24 and the
                            // trimmed product name to column 25. Any exception is reported as an
                            // unregistered product.
                            try
                            {
                                objDM.HbOdds.Sho.ClearBuffer();
                                objDM.HbOdds.Sho.GetByCode(chkItem);
                                string tmp = objDM.HbOdds.Sho.strNm1;
                                line[24] = chkItem;
                                line[25] = tmp.Trim();

                            }
                            catch
                            {
                                string message = "商品マスタに登録されていません 行:" + lno + " 商品コード:[" + unchecked((chkItem)) + "]";
                                objLog.Write(message, stdLSLog.LOG_ERROR);
                                objDM.EList.Add(message);

                                return false;
                            }
                            finally
                            {
                                objDM.HbOdds.Sho.ClearBuffer();
                            }

                        }
                    }
                }

                // Only an exactly empty name gets the placeholder here. A name of spaces is kept.
                chkItem = line[25] as string;
                if (chkItem == "")
                {
                    line[25] = "名称未設定";
                }

                // Columns 38, 39, 40 and 48 must pass IsNumeric. Any failure cancels the row with
                // a message naming that standard item.
                chkItem = line[38] as string;
                if (!C_Util.IsNumeric(chkItem))
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                            $"エラー項目:{ C_Const.DtlItem[38] }" +
                            $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }

                chkItem = line[39] as string;
                if (!C_Util.IsNumeric(chkItem))
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                            $"エラー項目:{ C_Const.DtlItem[39] }" +
                            $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }

                chkItem = line[40] as string;
                if (!C_Util.IsNumeric(chkItem))
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                            $"エラー項目:{ C_Const.DtlItem[40] }" +
                            $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }

                chkItem = line[48] as string;
                if (!C_Util.IsNumeric(chkItem))
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                            $"エラー項目:{ C_Const.DtlItem[48] }" +
                            $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }


                chkItem = line[49] as string;
                // Column 49 must be exactly "0", "1" or "2". No trimming is done, so " 1" is
                // rejected.
                if (chkItem != "0" && chkItem != "1" && chkItem != "2")
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                            $"エラー項目:{ C_Const.DtlItem[49] }" +
                            $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }
            }

            // Only a row that passed every check of its branch returns true, leaving any
            // corrections in line.
            return true;
        }
        #endregion




        #region "[入金]明細生成"
        /// <summary>
        /// パラメータチェックメソッド（入金）
        /// </summary>
        /// <param name="line">1行を構成する項目データの文字列配列</param>
        /// <returns>処理結果</returns>
        private bool chkNyuParam(int lno, ref ArrayList line)
        {
            string denpyoKind = "[入金]";  //伝票種別格納文字列
            string chkItem = "";

            //入金明細取込可否
            if (!objDM.IniNYUKINMEISAI)
            {
                // With payment import off, the row is accepted unchecked and still buffered.
                return true;//個別フラグが立っていいない場合処理せず終了
            }

            // 標準仕様変更（日付チェック）対応 ST -->
            chkItem = line[2] as string;   
            if (!C_Util.IsDate(chkItem))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[2] }" +
                                $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }
            // <-- 標準仕様変更（日付チェック）対応 ED

            chkItem = line[3] as string;    
            if (!C_Util.IsNumeric(chkItem))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[3] }" +
                                $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }

            //明細2 整数チェック
            chkItem = line[4] as string;    
            if (!C_Util.IsNumeric(chkItem))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[4] }" +
                                $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }

            // Every payment row gets the staff checks, with no column-4 branch and no fixed-staff
            // override. Codes are cut to 8 characters and zero codes become the dummy code.
            chkItem = line[11] as string;
            // 担当者チェック（txtT_flg=11=【入金】.担当者フィールド）
            if (chkItem.Length > 8)
            {
                line[11] = chkItem.Substring(0, 8);
            }

            // 特定コードが"0"の場合ダミーの担当者コードを挿入
            chkItem = line[11] as string;
            if (C_Util.ToIntDef(chkItem, 0) == 0)
            {
                line[11] = objDM.IniDummyStaff;
            }

            // 詳細チェック
            chkItem = line[11] as string;
            if (chkItem != "")
            {
                try
                {
                    //担当者フィールドのクリア
                    objDM.HbOdds.Tan.ClearBuffer();
                    objDM.HbOdds.Tan.ClearJoken();
                    // Any exception from these lookup calls is reported as an unregistered staff
                    // code. The finally block below always clears the buffer.
                    objDM.HbOdds.Tan.GetByCode(chkItem);
                }
                catch
                {
                    string message = "担当者マスタに登録されていません 行:" + lno + " 担当者コード:[" + unchecked((chkItem)) + "]";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);
                    return false;
                }
                finally
                {
                    //担当者フィールドのクリア
                    objDM.HbOdds.Tan.ClearBuffer();
                }
            }


            // The name in column 12 is cut to 15 characters.
            chkItem = line[12] as string;
            // 取引先チェック（txtT_flg=12=【入金】.取引先名称(略)フィールド）
            if (chkItem.Length > 15)
            {
                line[12] = chkItem.Substring(0, 15);
            }
            chkItem = line[13] as string;
            // The placeholder goes into column 13 only when columns 12 and 13 are both blank after
            // trimming.
            if (line[12].ToString().Trim() == ""
                && chkItem.Trim() == "")
            {
                line[13] = "名称未設定";
            }

            // For payment rows built from sales rows, column 40 already holds the value copied
            // from column 50.
            chkItem = line[40] as string;
            if (!C_Util.IsNumeric(chkItem))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[40] }" +
                                $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }

            return true;
        }
        #endregion

        #region "[仕入]明細生成"
        /// <summary>
        /// パラメータチェックメソッド（仕入）
        /// </summary>
        /// <param name="line">1行を構成する項目データの文字列配列</param>
        /// <returns>処理結果</returns>
        private bool chkSiiParam(int lno, ref ArrayList line)
        {
            string denpyoKind = "[仕入]";  //伝票種別格納文字列
            string chkItem = "";
            int kind;

            //仕入明細取込可否
            if (!objDM.IniSIIREMEISAI)
            {
                // With purchase import off, the row is accepted unchecked.
                return true;//個別フラグが立っていいない場合処理せず終了
            }

            // 標準仕様変更（日付チェック）対応 ST -->
            chkItem = line[2] as string;
            if (!C_Util.IsDate(chkItem))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[2] }" +
                                $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }
            // <-- 標準仕様変更（日付チェック）対応 ED

            chkItem = line[3] as string;
            if (!C_Util.IsNumeric(chkItem))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[3] }" +
                                $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }

            //明細2 整数チェック
            chkItem = line[4] as string;
            if (!C_Util.IsNumeric(chkItem))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[4] }" +
                                $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }


            // 伝票返品区分　整数チェック
            kind = C_Util.ToIntDef(line[8].ToString(), 0);

            // Only purchase kinds are allowed through.
            if (!(kind == (int)C_Const.eKind.siire
                || kind == (int)C_Const.eKind.m_4
                || kind == (int)C_Const.eKind.hanpShii
                ))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[8] }" +
                                $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }

            chkItem = line[4] as string;
            // As in the sales check, rows whose column 4 is 0 get staff, supplier and date checks.
            // Other rows get name and amount checks.
            if (C_Util.ToIntDef(chkItem, 0) == 0)
            {
                // 固定の担当者を判断
                if (objDM.IniKoteiStaff != "")
                {
                    line[11] = objDM.IniKoteiStaff;
                }

                chkItem = line[11] as string;
                // 担当者チェック（C= 11=【仕入】.担当者フィールド）
                if (chkItem.Length > 8)
                {
                    line[11] = chkItem.Substring(0, 8);
                }

                // 特定コードが"0"の場合ダミーの担当者コードを挿入
                chkItem = line[11] as string;
                if (C_Util.ToIntDef(chkItem, 0) == 0)
                {
                    line[11] = objDM.IniDummyStaff;
                }

                // 詳細チェック
                chkItem = line[11] as string;
                if (chkItem != "")
                {
                    try
                    {
                        //担当者フィールドのクリア
                        objDM.HbOdds.Tan.ClearBuffer();
                        objDM.HbOdds.Tan.ClearJoken();
                        objDM.HbOdds.Tan.GetByCode(chkItem);
                    }
                    catch
                    {
                        string message = "担当者マスタに登録されていません 行:" + lno + " 担当者コード:[" + unchecked((chkItem)) + "]";
                        objLog.Write(message, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(message);
                        return false;
                    }
                    finally
                    {
                        //担当者フィールドのクリア
                        objDM.HbOdds.Tan.ClearBuffer();
                    }
                }


                // A blank supplier code, or one exactly 10 characters long, is replaced with
                // "9999" before the lookup. For example, "0123456789" becomes "9999".
                chkItem = line[12] as string;
                if (chkItem.Trim() == ""
                    || chkItem.Length == 10
                    )
                {
                    line[12]="9999";
                }

                try
                {
                    chkItem = line[12] as string;

                    objDM.HbOdds.Shi.ClearBuffer();
                    // The supplier code must exist in the master. Any exception is reported with
                    // the code, and the finally block clears the buffer.
                    objDM.HbOdds.Shi.GetByCode(chkItem);
                }
                catch
                {
                    string message = "仕入先マスタに登録されていません 行:" + lno + " 顧客コード(仕入先コード):[" + unchecked((chkItem)) + "]";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);
                    return false;
                }
                finally
                {
                    //仕入先フィールドのクリア
                    objDM.HbOdds.Shi.ClearBuffer();
                }


                // Only an exactly empty column 13 gets the placeholder name.
                chkItem = line[13] as string;
                if (chkItem == "")
                {
                    line[13] = "名称未設定";
                }


                chkItem = line[2] as string;   
                if (!C_Util.IsDate(chkItem))
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                            $"エラー項目:{ C_Const.DtlItem[2] }" +
                            $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }
            }
            else
            {
                if (objDM.IniMasterDirection == 0)//本部一括登録
                {
                    C_DBCDHS_Uri_RecManager obj = C_DBCDHS_Uri_RecManager.Instance;
                    C_DBCDHS_Uri_Rec rec = obj.getInfoFromProp("strSho");
                    if (rec != null)
                    {
                        if (rec.Bcno != 24)
                        {
                            chkItem = line[rec.Bcno].ToString();
                        }
                    }
                }
                else//本部個別登録
                {
                    switch (objDM.IniRegisterCode)
                    {
                        case 0:
                            chkItem = line[27].ToString();
                            break;
                        case 1:
                            chkItem = line[28].ToString();
                            break;
                        case 2:
                            chkItem = line[30].ToString();
                            break;
                    }
                }

                // Here a name made only of spaces also gets the placeholder, because the value is
                // trimmed before the test.
                chkItem = line[25] as string;
                if (chkItem.Trim() == "")
                {
                    line[25] = "名称未設定";
                }

                // The amount columns 38, 39, 40 and 48 must be numeric, and column 49 must be "0",
                // "1" or "2".
                chkItem = line[38] as string;
                if (!C_Util.IsNumeric(chkItem))
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                            $"エラー項目:{ C_Const.DtlItem[38] }" +
                            $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }

                chkItem = line[39] as string;
                if (!C_Util.IsNumeric(chkItem))
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                            $"エラー項目:{ C_Const.DtlItem[39] }" +
                            $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }

                chkItem = line[40] as string;
                if (!C_Util.IsNumeric(chkItem))
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                            $"エラー項目:{ C_Const.DtlItem[40] }" +
                            $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }

                chkItem = line[48] as string;
                if (!C_Util.IsNumeric(chkItem))
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                            $"エラー項目:{ C_Const.DtlItem[48] }" +
                            $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }

                chkItem = line[49] as string;
                if (chkItem != "0" && chkItem != "1" && chkItem != "2")
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                            $"エラー項目:{ C_Const.DtlItem[49] }" +
                            $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }
            }
            return true;
        }
        #endregion

        #region "[振替]明細生成"
        /// <summary>
        /// パラメータチェックメソッド（振替）
        /// </summary>
        /// <param name="line">1行を構成する項目データの文字列配列</param>
        /// <returns>処理結果</returns>
        private bool chkFurParam(int lno, ref ArrayList line)
        {
            string denpyoKind = "[振替]";  //伝票種別格納文字列
            string chkItem = "";
            int kind;

            //振替明細取込可否
            if (!objDM.IniFURIKAEMEISAI)
            {
                // With transfer import off, the row is accepted unchecked.
                return true;//個別フラグが立っていいない場合処理せず終了
            }

            // 標準仕様変更（日付チェック）対応 ST -->
            chkItem = line[2] as string;
            if (!C_Util.IsDate(chkItem))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[2] }" +
                                $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }
            // <-- 標準仕様変更（日付チェック）対応 ED

            chkItem = line[3] as string;
            if (!C_Util.IsNumeric(chkItem))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[3] }" +
                                $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }

            //明細2 整数チェック
            chkItem = line[4] as string;    
            if (!C_Util.IsNumeric(chkItem))
            {
                string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                $"エラー項目:{ C_Const.DtlItem[4] }" +
                                $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }

            // 伝票返品区分　整数チェック
            kind = C_Util.ToIntDef(line[8].ToString(), 0);

            // Only the furikae kind is accepted.
            if (!(kind == (int)C_Const.eKind.furikae
                ))
            {
                string message = $"{denpyoKind } 値が不正なため取込を中止します 行：{lno} " +
                                 $"エラー項目:{C_Const.DtlItem[8] }" +
                                 $" 内容：{chkItem}";
                objLog.Write(message, stdLSLog.LOG_ERROR);
                objDM.EList.Add(message);

                return false;
            }

            chkItem = line[4] as string;
            // Rows whose column 4 is 0 get checks on staff, slip number and incoming warehouse
            // code. Other rows get only the name and column 39 checks.
            if (C_Util.ToIntDef(chkItem, 0) == 0)
            {
                // 固定の担当者を判断
                if (objDM.IniKoteiStaff != "")
                {
                    line[11] = objDM.IniKoteiStaff;
                }

                chkItem = line[11] as string;
                // 担当者チェック
                if (chkItem.Length > 8)
                {
                    line[11] = chkItem.Substring(0, 8);
                }

                // 特定コードが"0"の場合ダミーの担当者コードを挿入
                chkItem = line[11] as string;
                if (C_Util.ToIntDef(chkItem, 0) == 0)
                {
                    line[11] = objDM.IniDummyStaff;
                }

                // 詳細チェック
                chkItem = line[11] as string;
                if (chkItem != "")
                {
                    try
                    {
                        //担当者フィールドのクリア
                        objDM.HbOdds.Tan.ClearBuffer();
                        objDM.HbOdds.Tan.ClearJoken();
                        objDM.HbOdds.Tan.GetByCode(chkItem);
                    }
                    catch
                    {
                        string message = "担当者マスタに登録されていません 行:" + lno + " 担当者コード:[" + unchecked((chkItem)) + "]";
                        objLog.Write(message, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(message);
                        return false;
                    }
                    finally
                    {
                        //担当者フィールドのクリア
                        objDM.HbOdds.Tan.ClearBuffer();
                    }
                }

                //伝票番号(整数)
                chkItem = line[1] as string;   
                // The slip number in column 1 must be numeric on this branch. It is the last part
                // of the grouping key in BCtoHS.
                if (!C_Util.IsNumeric(chkItem))
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                     $"エラー項目:{ C_Const.DtlItem[1] }" +
                                     $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }

                // The incoming warehouse code in column 68 must pass IsNumeric before the master
                // lookup.
                chkItem = line[68] as string;
                if (!C_Util.IsNumeric(chkItem))
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                    $"エラー項目:{ C_Const.DtlItem[68] }" +
                                    $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }
                //入庫倉庫コード
                chkItem = line[68] as string;   
                if (chkItem != "")
                {
                    try
                    {
                        //フィールドのクリア
                        objDM.HbOdds.Sou.ClearBuffer();
                        objDM.HbOdds.Sou.ClearJoken();
                        // A non-empty warehouse code must be found in the master. Any exception is
                        // reported with the code, and the finally block clears the buffer.
                        objDM.HbOdds.Sou.GetByCode(chkItem);
                    }
                    catch
                    {
                        string message = "倉庫マスタに登録されていません 行:" + lno + " 入庫倉庫コード:[" + unchecked((chkItem)) + "]";
                        objLog.Write(message, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(message);
                        return false;
                    }
                    finally
                    {
                        //フィールドのクリア
                        objDM.HbOdds.Sou.ClearBuffer();
                    }
                }
            }
            else
            {
                chkItem = "";
                if (objDM.IniMasterDirection == 0)//本部一括登録
                {
                    C_DBCDHS_Uri_RecManager obj = C_DBCDHS_Uri_RecManager.Instance;
                    C_DBCDHS_Uri_Rec rec = obj.getInfoFromProp("strSho");
                    if (rec != null)
                    {
                        if (rec.Bcno != 24)
                        {
                            chkItem = line[rec.Bcno].ToString();
                        }
                    }
                }
                else//本部個別登録
                {
                    switch (objDM.IniRegisterCode)
                    {
                        case 0:
                            chkItem = line[27].ToString();
                            break;
                        case 1:
                            chkItem = line[28].ToString();
                            break;
                        case 2:
                            chkItem = line[30].ToString();
                            break;
                    }
                }

                // A blank or space-only name in column 25 gets the placeholder.
                chkItem = line[25] as string;
                if (chkItem.Trim() == "")
                {
                    line[25] = "名称未設定";
                }

                // Column 39 is the only numeric check on this branch.
                chkItem = line[39] as string;
                if (!C_Util.IsNumeric(chkItem))
                {
                    string message = $"{denpyoKind} 値が不正なため取込を中止します 行：{lno} " +
                                    $"エラー項目:{ C_Const.DtlItem[39] }" +
                                    $" 内容：{chkItem}";
                    objLog.Write(message, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(message);

                    return false;
                }
            }

            // Reached only when every check on the taken branch passed.
            return true;
        }
        #endregion
        #endregion

    }
}
