/*
 * Turns detail-level CSV rows into slips for four kinds of slip, in two phases. ParamCheck is
 * called once per input line. A header row starting with "会社コード" rebuilds the column map in
 * objDM.HtSDFormat. Each data row is reordered to that map if needed, validated and adjusted by
 * its kind's chk method, then stored as CSV text in the receipt, transfer, sales or purchase
 * buffer by its type code in field 8. BCtoHS must run after all lines are checked: it reads those
 * buffers, groups consecutive rows sharing date, slip number and field 1, and passes each group to
 * the matching converter. On any failure it saves error info and stops.
 */
using System;
using System.Linq;
using System.Collections;
using Util;
using System.Windows.Forms;

namespace HSConv
{
    /// <summary>
    /// 明細行変換クラス
    /// </summary>
    internal class C_P_Jnl_Details : I_P_Conv
    {
        /// <summary>データマネージャクラス参照</summary>
        C_DataManager objDM = C_DataManager.Instance;

        /// <summary>ログクラス参照</summary>
        C_LogOutPut objLog = C_LogOutPut.Instance;

        /// <summary>
        /// Used both ways: CsvToStrings splits a row into fields for checking, and StringsToCsv
        /// joins the adjusted fields back into the text kept in the buffers.
        /// </summary>
        C_CsvUtil objCSV = new C_CsvUtil();

        /// <summary>明細仕訳エラー情報管理クラス</summary>
        C_JnlErrInfoManager objJErr = C_JnlErrInfoManager.Instance;

        /// <summary>売上明細行数</summary>
        private int intUriRecCnt = 0;

        /// <summary>売上明細行レコード</summary>
        private string[] CsvRecUri = new string[1];

        /// <summary>仕入明細行数</summary>
        private int intSiiRecCnt = 0;

        /// <summary>仕入明細行レコード</summary>
        private string[] CsvRecSii = new string[1];

        /// <summary>入金明細行数</summary>
        private int intNyuRecCnt = 0;

        /// <summary>入金明細行レコード</summary>
        private string[] CsvRecNyu = new string[1];

        /// <summary>振替明細行数</summary>
        private int intFurRecCnt = 0;

        /// <summary>振替明細行レコード</summary>
        private string[] CsvRecFur = new string[1];

        /// <summary>項目置換フラグ</summary>
        private bool bColSort = false;

        /// <summary>
        /// バッチ変換処理(明細行基準)
        /// </summary>
        /// <param name="file">変換元ファイル</param>
        /// <returns></returns>
        public bool BCtoHS(string[] file, ArrayList line)
        {
            bool bRet;

            // All conversion work happens in DetailsBCtoHS, which takes its rows from the buffers
            // filled by earlier ParamCheck calls; its result is returned unchanged.
            bRet = DetailsBCtoHS(file, line);

            return bRet;
        }

        /// <summary>
        /// 明細行基準特有の無効行判定
        /// </summary>
        /// <param name="lno"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public bool ParamCheck(int lno, ref ArrayList line)
        {
            // Called once per input line with that line's number; line is passed by ref because
            // the check may replace it with a reordered copy and adjust field values in place.
            return DetailsParamCheck(lno, ref line);
        }


        /// <summary>
        /// バッチ変換処理(明細行基準)明細部
        /// </summary>
        /// <param name="file">変換元ファイル</param>
        /// <returns></returns>
        private bool DetailsBCtoHS(string[] file, ArrayList line)
        {
            // intANewCount and intAUpdateCount receive the receipt counts; the two Temp totals
            // collect new and updated counts across all four slip kinds for the closing message.
            int intANewCount = 0;
            int intAUpdateCount = 0;
            int TempintANewCount = 0;
            int TempintAUpdateCount = 0;

            // One converter per slip kind, created fresh on each call; each receives whole slips
            // as arrays of CSV rows.
            C_P_Jnl_Nyukin objNyu = new C_P_Jnl_Nyukin();
            C_P_Jnl_Furikae objFur = new C_P_Jnl_Furikae();
            C_P_Jnl_Shiire objSii = new C_P_Jnl_Shiire();
            C_P_Jnl_Uriage objUri = new C_P_Jnl_Uriage();

            // Rows of the slip being gathered; it grows by one slot per row through Array.Resize,
            // and intDatalistIndex is its row count.
            string[] CsvRecJnl = new string[1];
            // Key of the slip being gathered; an empty string means no row has been taken yet, so
            // the first row sets it.
            string strTheme = "";

            string strLine = "";
            // Key of the current row, built from fields 2, 3 and 1 concatenated in that order; for
            // example, fields 2 "A", 3 "12" and 1 "3" give "A123".
            string strBeforeLine = "";
            int intDatalistIndex = 0;
            bool bRet = false;
            string strRetMsg;

            #region "入金"
            // A non-null slot 0 means at least one receipt row was stored, since the buffer starts
            // as a single null slot. Unlike the other kinds, receipt rows are not grouped here:
            // the whole buffer goes to the converter in one call.
            if (CsvRecNyu[0] != null)//入金
            {
                // Rows can be in the buffer even with this setting off, because chkNyuParam
                // accepts every row unchecked when off; this test keeps them from being converted.
                if (objDM.IniNYUKINMEISAI)
                {
                    objLog.Write("入金伝票取込み処理　開始", (int)C_Const.MsgType.Information);
                    // Processes pending window messages so the screen keeps updating during a long
                    // import.
                    Application.DoEvents();

                    // New and updated counts come back through the ref arguments and are logged
                    // below.
                    bRet = objNyu.NyukinDenpyoBCtoHS(CsvRecNyu, ref intANewCount, ref intAUpdateCount);

                    // On failure the shared error manager saves the error info for the failed slip
                    // and the method returns false. Transfer, sales and purchase are then not
                    // processed, and no closing total is logged.
                    if (bRet == false)
                    {
                        string dl = CsvRecNyu[0];

                        ArrayList dr = new ArrayList(objCSV.CsvToStrings(dl));

                        //間違った伝票のエラー情報を保存
                        objJErr.SaveErrJnlInfo();

                        return false;
                    }
                    objLog.Write(string.Format("{0}", "入金伝票") + " 取込 新規：" + intANewCount + "件" + "  更新：" + intAUpdateCount + "件", (int)C_Const.MsgType.Information);
                    objLog.Write("入金伝票取込み処理　終了", (int)C_Const.MsgType.Information);

                    // Adds the receipt counts to the grand totals reported at the end.
                    TempintANewCount  += intANewCount;
                    TempintAUpdateCount += intAUpdateCount;
                }
            }
            #endregion

            #region "振替"
            // Transfer rows are handled only when at least one was stored and the transfer setting
            // is on.
            if (CsvRecFur[0] != null)//振替
            {
                if (objDM.IniFURIKAEMEISAI)
                {
                    // The same two counters are passed to every transfer slip call, then logged
                    // and added to the grand totals as the transfer figures.
                    int intFNewCount = 0;
                    int intFUpdateCount = 0;
                    objLog.Write("振替伝票取込み処理　開始", (int)C_Const.MsgType.Information);

                    // Groups runs of consecutive rows with the same key. The buffer keeps file
                    // order and is not sorted, so a key that comes back after a different key
                    // starts a new group. For example, keys A, A, B, A give three slips: two rows,
                    // then one, then one.
                    for (int i = 0; i < CsvRecFur.Length; i++)
                    {
                        strLine = CsvRecFur[i];
                        // The line parameter is reused here only as scratch for the split fields.
                        line = new ArrayList(objCSV.CsvToStrings(strLine));
                        strBeforeLine = (line[2] as string);
                        strBeforeLine += (line[3] as string);
                        strBeforeLine += (line[1] as string);
                        // The first row of the run defines the key, so it always falls into the
                        // append branch below.
                        if (strTheme == "") strTheme = strBeforeLine;
                        if (strTheme == strBeforeLine)
                        {
                            intDatalistIndex++;
                            // The array grows by one and the row goes in the last slot; for the
                            // third row of a slip the count becomes 3, the length 3, and the row
                            // lands in slot 2.
                            Array.Resize(ref CsvRecJnl, intDatalistIndex);
                            CsvRecJnl[intDatalistIndex - 1] = strLine;
                        }
                        else
                        {
                            // The key changed, so the gathered rows form a complete slip and are
                            // sent before the current row starts a new one.
                            Application.DoEvents();
                            bRet = objFur.FurikaeDenpyoBCtoHS(CsvRecJnl, ref intFNewCount, ref intFUpdateCount);
                            if (bRet == false)
                            {
                                string dl = CsvRecJnl[0];
                                ArrayList dr = new ArrayList(objCSV.CsvToStrings(dl));

                                //間違った伝票のエラー情報を保存
                                objJErr.SaveErrJnlInfo();

                                return false;
                            }
                            // Starts the next slip holding only the current row, whose key becomes
                            // the new key.
                            CsvRecJnl = new string[1];
                            strTheme = strBeforeLine;
                            intDatalistIndex = 1;
                            Array.Resize(ref CsvRecJnl, intDatalistIndex);
                            CsvRecJnl[intDatalistIndex - 1] = strLine;
                        }
                    }
                    // The last slip is never sent inside the loop because no later row changes the
                    // key; this call sends it. If every row shares one key, this is the only
                    // converter call.
                    Application.DoEvents();
                    bRet = objFur.FurikaeDenpyoBCtoHS(CsvRecJnl, ref intFNewCount, ref intFUpdateCount);
                    if (bRet == false)
                    {
                        string dl = CsvRecJnl[0];
                        ArrayList dr = new ArrayList(objCSV.CsvToStrings(dl));

                        //間違った明細行のエラー保存更新
                        objJErr.SaveErrJnlInfo();

                        return false;
                    }

                    objLog.Write(string.Format("{0}", "振替伝票") + " 取込 新規：" + intFNewCount + "件" + "  更新：" + intFUpdateCount + "件", (int)C_Const.MsgType.Information);
                    objLog.Write("振替伝票取込み処理　終了", (int)C_Const.MsgType.Information);

                    TempintANewCount += intFNewCount;
                    TempintAUpdateCount += intFUpdateCount;


                }
            }
            #endregion

            #region "売上"
            // Clears the grouping state left by the transfer loop. Otherwise CsvRecJnl would still
            // hold the last transfer slip and strTheme its key, and the first sales rows would be
            // merged into it.
            CsvRecJnl = new string[1];
            strTheme = "";
            strLine = "";
            strBeforeLine = "";
            intDatalistIndex = 0;

            // Sales rows are handled only when at least one was stored and the sales setting is
            // on.
            if (CsvRecUri[0] != null)//売上
            {
                if (objDM.IniURIAGEMEISAI)
                {
                    // Sales counters shared by every sales slip call, logged and added to the
                    // grand totals after the last slip.
                    int intUNewCount = 0;
                    int intUUpdateCount = 0;
                    objLog.Write("売上伝票取込み処理　開始", (int)C_Const.MsgType.Information);

                    //
                    //非課税伝票処理:2017/04/27
                    //非課税伝票は途中で分割する必要があるため、連番掴んでいる場合ここで処理を差し込む
                    if (objDM.IniTaxFreeSlipDiv == true)
                    {
                        // When tax-free slip division is on, CsvRecUri is reworked in place before
                        // grouping. Each step takes the buffer by ref, so rows and their count can
                        // change. The order matters: the work table is created first, then rows
                        // are edited, discounts are turned into line discounts, the CSV is
                        // updated, and split slips are created last.
                        C_MenzeiDiscount objMD = new C_MenzeiDiscount();

                        objMD.CreateMenzeiWkTable();     //免税用作業テーブルを作成する
                        objMD.EditMenzeiRecord(ref CsvRecUri);     //免税フォーマットで入力したCSVを分割して行チェックする
                        objMD.tormetoDiscount(ref CsvRecUri);          //値引きをPCAの行値引きに変換して商品行に取り込む
                        objMD.UriCSVUpdate(ref CsvRecUri);         //CSVファイルを更新する
                        objMD.TaxFreeSlipSplit(ref CsvRecUri);             //非課税伝票を枝番で分割して独立した伝票にする
                        objMD = null;
                    }

                    // Same grouping as the transfer loop, over the sales buffer as it stands after
                    // any tax-free rework.
                    for (int i = 0; i < CsvRecUri.Length; i++)
                    {
                        strLine = CsvRecUri[i];
                        line = new ArrayList(objCSV.CsvToStrings(strLine));
                        strBeforeLine = (line[2] as string);
                        strBeforeLine += (line[3] as string);
                        strBeforeLine += (line[1] as string);

                        if (objDM.IniTaxFreeSlipDiv == true)
                        {
                            // With tax-free division on, field 76 is appended to the key, so rows
                            // with the same date, slip number and field 1 but different field 76
                            // are sent as separate slips.
                            strBeforeLine += (line[76] as string);
                        }
                        if (strTheme == "") strTheme = strBeforeLine;
                        if (strTheme == strBeforeLine)
                        {
                            intDatalistIndex++;
                            Array.Resize(ref CsvRecJnl, intDatalistIndex);
                            CsvRecJnl[intDatalistIndex - 1] = strLine;
                        }
                        else
                        {
                            // The key changed, so the gathered sales rows go to the converter as
                            // one slip before the current row starts a new group.
                            Application.DoEvents();
                            bRet = objUri.UriageDenpyoBCtoHS(CsvRecJnl, ref intUNewCount, ref intUUpdateCount);
                            if (bRet == false)
                            {
                                string dl = CsvRecJnl[0];
                                ArrayList dr = new ArrayList(objCSV.CsvToStrings(dl));

                                //間違った明細行のエラー保存更新
                                objJErr.SaveErrJnlInfo();

                                return false;
                            }
                            // Starts the next sales slip with only the current row.
                            CsvRecJnl = new string[1];
                            strTheme = strBeforeLine;
                            intDatalistIndex = 1;
                            Array.Resize(ref CsvRecJnl, intDatalistIndex);
                            CsvRecJnl[intDatalistIndex - 1] = strLine;
                        }
                    }
                    Application.DoEvents();

                    // Sends the last gathered sales slip, which the loop never reaches because no
                    // row follows it.
                    bRet = objUri.UriageDenpyoBCtoHS(CsvRecJnl, ref intUNewCount, ref intUUpdateCount);
                    if (bRet == false)
                    {
                        string dl = CsvRecJnl[0];
                        ArrayList dr = new ArrayList(objCSV.CsvToStrings(dl));

                        //間違った明細行のエラー保存更新
                        objJErr.SaveErrJnlInfo();

                        return false;
                    }
                    objLog.Write(string.Format("{0}", "売上伝票") + " 取込 新規：" + intUNewCount + "件" + "  更新：" + intUUpdateCount + "件", (int)C_Const.MsgType.Information);
                    objLog.Write("売上伝票取込み処理　終了", (int)C_Const.MsgType.Information);

                    TempintANewCount += intUNewCount;
                    TempintAUpdateCount += intUUpdateCount;
                }
            }
            #endregion

            #region "仕入"
            // Clears the grouping state again so no sales rows or sales key carry into the
            // purchase grouping.
            CsvRecJnl = new string[1];
            strTheme = "";
            strLine = "";
            strBeforeLine = "";
            intDatalistIndex = 0;

            // Purchase rows are handled only when at least one was stored and the purchase setting
            // is on.
            if (CsvRecSii[0] != null)//仕入
            {
                if (objDM.IniSIIREMEISAI)
                {
                    int intSNewCount = 0;
                    int intSUpdateCount = 0;
                    objLog.Write("仕入伝票取込み処理　開始", (int)C_Const.MsgType.Information);

                    // Same grouping as for transfer and sales: consecutive rows with equal date,
                    // slip number and field 1 form one slip.
                    for (int i = 0; i < CsvRecSii.Length; i++)
                    {
                        strLine = CsvRecSii[i];
                        line = new ArrayList(objCSV.CsvToStrings(strLine));
                        strBeforeLine = (line[2] as string);
                        strBeforeLine += (line[3] as string);
                        strBeforeLine += (line[1] as string);
                        if (strTheme == "") strTheme = strBeforeLine;
                        if (strTheme == strBeforeLine)
                        {
                            intDatalistIndex++;
                            Array.Resize(ref CsvRecJnl, intDatalistIndex);
                            CsvRecJnl[intDatalistIndex - 1] = strLine;

                        }
                        else
                        {
                            // The key changed, so the finished purchase slip is sent before the
                            // current row starts a new one.
                            Application.DoEvents();
                            bRet = objSii.ShiireDenpyoBCtoHS(CsvRecJnl, ref intSNewCount, ref intSUpdateCount);
                            if (bRet == false)
                            {
                                string dl = CsvRecJnl[0];
                                ArrayList dr = new ArrayList(objCSV.CsvToStrings(dl));

                                //間違った明細行のエラー保存更新
                                objJErr.SaveErrJnlInfo();

                                return false;
                            }
                            // Starts the next purchase slip with the current row alone.
                            CsvRecJnl = new string[1];
                            strTheme = strBeforeLine;
                            intDatalistIndex = 1;
                            Array.Resize(ref CsvRecJnl, intDatalistIndex);
                            CsvRecJnl[intDatalistIndex - 1] = strLine;
                        }

                    }
                    Application.DoEvents();

                    // Sends the final purchase slip left in CsvRecJnl after the loop.
                    bRet = objSii.ShiireDenpyoBCtoHS(CsvRecJnl, ref intSNewCount, ref intSUpdateCount);
                    if (bRet == false)
                    {
                        string dl = CsvRecJnl[0];
                        ArrayList dr = new ArrayList(objCSV.CsvToStrings(dl));

                        //間違った明細行のエラー保存更新
                        objJErr.SaveErrJnlInfo();

                        return false;
                    }
                    objLog.Write(string.Format("{0}", "仕入伝票") + " 取込 新規：" + intSNewCount + "件" + "  更新：" + intSUpdateCount + "件", (int)C_Const.MsgType.Information);
                    objLog.Write("仕入伝票取込み処理　終了", (int)C_Const.MsgType.Information);

                    TempintANewCount += intSNewCount;
                    TempintAUpdateCount += intSUpdateCount;

                }
            }
            #endregion

            CsvRecJnl = new string[1];
            strTheme = "";
            strLine = "";
            strBeforeLine = "";
            intDatalistIndex = 0;

            // Grand totals over the kinds that ran; for example, receipt 2 new, transfer 1 new and
            // 1 updated, and sales 5 new give "新規：8件 更新：1件".
            strRetMsg = string.Format("取込完了 新規：{0}件  更新：{1}件", TempintANewCount, TempintAUpdateCount);
            objLog.Write(strRetMsg, (int)C_Const.MsgType.Information);
            // The summary goes into objDM.EList as well as the log, the same list the error
            // messages are added to.
            objDM.EList.Add(strRetMsg);

            return true;
        }

        /// <summary>
        /// CSV項目を所定順に並び替える
        /// </summary>
        /// <param name="line"></param>
        private void ColSort(ref ArrayList line)
        {
            // Builds a new 132-field row in standard order. For each position i, it takes the name
            // of eDetail value i, looks up in HtSDFormat the column where the header had that
            // name, and copies that column. For example, if the name for position 3 was found in
            // header column 5, new field 3 becomes old field 5.
            string strColumnName = "";
            int intItemIndex = 0;
            ArrayList alNewLine = new ArrayList();

            //配列の初期化
            for (int i = 0; i < 132; i++)
            {
                // Every position starts as an empty string, so names the header lacked leave an
                // empty field; the result always has exactly 132 fields.
                alNewLine.Add("");
            }

            for (int i = 0; i < 132; i++)
            {
                //列項目名を取得する
                strColumnName = Enum.GetName(typeof(C_Const.eDetail), i);

                // A name not in the map makes the lookup or its ToString throw; the catch turns
                // that into -1, the same as a non-numeric value.
                try
                {
                    //HT-SDの形式に沿った順番で再定義する
                    intItemIndex = Util.C_Util.ToIntDef(objDM.HtSDFormat[strColumnName].ToString(), -1);
                }
                catch
                {
                    //列名称が存在しない場合
                    intItemIndex = -1;
                }

                // Positions with no mapped column keep their empty placeholder.
                if (intItemIndex == -1)
                {
                    continue;
                }

                //行内容を並び替える
                alNewLine[i] = line[intItemIndex].ToString();
            }

            //明細行の内容と取り出し順を取り替える
            line = alNewLine;
        }

        /// <summary>
        /// 明細レコード基準の形式チェック
        /// </summary>
        /// <param name="lno"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        private bool DetailsParamCheck(int lno, ref ArrayList line)
        {
            // A first field equal to the heading "会社コード" marks a header row, which defines the
            // column layout instead of being imported.
            string v = line[0].ToString();
            if (v == "会社コード")
            {
                // The map is rebuilt from scratch, so a later header fully replaces the layout set
                // by an earlier one.
                objDM.HtSDFormat.Clear();

                int i = 0;
                int j = 0;
                int z = 0;
                string objItem = "";
                string strColumn = "";

                //列数分繰り返し
                i = 0;
                // For each header column i, searches the 132 known headings in C_Const.DtlItem. On
                // a match at position j it maps the eDetail name for j to column i. Headings
                // matching none are ignored.
                while (i < line.Count)
                {
                    //項目数分繰り返し
                    j = 0;
                    while (j < 132)
                    {
                        //定義済みの項目名と見出しを比較し一致した位置を元に列名称を取得する
                        if (C_Const.DtlItem[j].ToString() == line[i].ToString())
                        {
                            // Any heading found away from its standard position turns on
                            // reordering, and it stays on for later data rows. For example, a
                            // heading at column 5 that matches position 3 sets the flag.
                            if (i != j)
                            {
                                //2010/01/07 項目置換フラグ
                                bColSort = true;
                            }
                            //列項目名を取得する
                            strColumn = Enum.GetName(typeof(C_Const.eDetail), j);

                            // Maps the eDetail name for position j to header column i; ColSort and
                            // the required-column check read it.
                            objDM.HtSDFormat.Add(strColumn, i);
                            break;
                        }
                        j++;
                    }
                    i++;
                }

                //2009.12.09 抜けを検出
                z = 0;
                objItem = "";
                // reqCol and reqColNM run in parallel: the first required name missing from the
                // map ends the loop, and its display name goes into the message. If the map holds
                // them all, z ends as a column number rather than -1.
                for (i = 0; i <= C_Const.reqCol.Length - 1; i++)
                {
                    //項目抜け計算
                    try
                    {
                        z = Util.C_Util.ToIntDef(objDM.HtSDFormat[C_Const.reqCol[i]].ToString(), -1);
                    }
                    catch
                    {
                        objItem = C_Const.reqColNM[i];
                        z = -1;
                        break;
                    }
                }
                //2009.12.09 抜けを検出
                if (z == -1)
                {
                    // A missing required column rejects the header: the error count goes up, and
                    // the message is logged and added to EList.
                    objDM.IntErrCount++;
                    string sErrMsg = string.Format("必須項目の列「{0}」が存在しないため取込を中止します", objItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }


                // Counted only for an accepted header; the data row whose number equals ImportLine
                // is the one checked for field count below.
                objDM.ImportLine++;

                return true;
            }
            else
            {
                //2010/01/08
                if (lno == 1)
                {
                    bColSort = false;
                }


                //2010/01/07 項目置換えフラグON
                if (bColSort == true)
                {
                    // Reordering has to happen before any field is read by index, because every
                    // check below uses standard positions.
                    this.ColSort(ref line);
                }

                // Only the row whose number equals ImportLine is checked for having fewer than 132
                // fields; a reordered row always has 132. Failing here does not add to the error
                // count.
                if (line.Count < 132 && lno == objDM.ImportLine)
                {
                    //項目数が不正なため取込を中止します
                    string sErrMsg = string.Format("項目数が不正なため取込を中止します 項目数:{0}", line.Count);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }
            }
            //2010/01/04 進捗状況を表示するように
            Application.DoEvents();
            // The type code in field 8 picks the buffer. A non-numeric value becomes 0 and falls
            // to default, as do codes not listed, so the row is accepted but stored nowhere.
            int iTypCd = Util.C_Util.ToIntDef(line[8].ToString(), 0);


            switch (iTypCd)
            {
                // Sales codes; this list matches the one in chkUriParam.
                case 1:
                case 10:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                case 50:
                case 72:
                    //売上
                    if (chkUriParam(lno, ref line))
                    {
                        // The count is raised first and the array resized to it, so its length
                        // always equals the count. The first stored row fills slot 0, replacing
                        // the null that marked the buffer empty.
                        intUriRecCnt += 1;
                        string ss = "";
                        // Rejoined after the check, so the stored text carries adjusted values
                        // such as staff code, product name or code.
                        objCSV.StringsToCsv(line, ref ss);
                        Array.Resize(ref CsvRecUri, intUriRecCnt);
                        CsvRecUri[intUriRecCnt - 1] = ss;
                    }
                    else
                    {
                        objDM.IntErrCount++; //異常カウントアップ 2008.11.20
                        return false;
                    }

                    //売掛仕訳区分を事務上の処理として使用する
                    if (objDM.IniHSUriageDenKu == 1)
                    {
                        if (Util.C_Util.ToIntDef(line[52].ToString(), 0) == 6)
                        {
                            if (Util.C_Util.ToIntDef(line[4].ToString(), 0) == 0)
                            {
                                line[40] = line[50];

                                //チェック処理を呼び出す
                                if (chkNyuParam(lno, ref line))
                                {
                                    intNyuRecCnt += 1;
                                    string ss = "";
                                    objCSV.StringsToCsv(line, ref ss);
                                    Array.Resize(ref CsvRecNyu, intNyuRecCnt);
                                    CsvRecNyu[intNyuRecCnt - 1] = ss;
                                }
                                else
                                {
                                    objDM.IntErrCount++; //異常カウントアップ 2008.11.20
                                    return false;
                                }
                            }
                        }
                    }
                    break;
                // Receipt codes go straight to the receipt check and buffer.
                case 35:
                case 37:
                case 38:
                case 39:
                    //入金
                    if (chkNyuParam(lno, ref line))
                    {
                        intNyuRecCnt += 1;
                        string ss = "";
                        objCSV.StringsToCsv(line, ref ss);
                        Array.Resize(ref CsvRecNyu, intNyuRecCnt);
                        CsvRecNyu[intNyuRecCnt - 1] = ss;
                    }
                    else
                    {
                        objDM.IntErrCount++; //異常カウントアップ 2008.11.20
                        return false;
                    }
                    break;
                // Purchase codes; this list matches the one in chkSiiParam.
                case 2:
                case 3:
                case 71:
                    //仕入
                    if (chkSiiParam(lno, ref line))
                    {
                        intSiiRecCnt += 1;
                        string ss = "";
                        objCSV.StringsToCsv(line, ref ss);
                        Array.Resize(ref CsvRecSii, intSiiRecCnt);
                        CsvRecSii[intSiiRecCnt - 1] = ss;
                    }
                    else
                    {
                        objDM.IntErrCount++; //異常カウントアップ 2008.11.20
                        return false;
                    }
                    break;
                // Transfer uses the single code 22, the same one chkFurParam accepts.
                case 22:
                    //振替
                    if (chkFurParam(lno, ref line))
                    {
                        intFurRecCnt += 1;
                        string ss = "";
                        objCSV.StringsToCsv(line, ref ss);
                        Array.Resize(ref CsvRecFur, intFurRecCnt);
                        CsvRecFur[intFurRecCnt - 1] = ss;
                    }
                    else
                    {
                        objDM.IntErrCount++; //異常カウントアップ 2008.11.20
                        return false;
                    }
                    break;
                // Other codes are neither stored nor counted as errors.
                default:
                    break;
            }
            return true;
        }



        /// <summary>
        /// 売上明細チェック処理
        /// </summary>
        /// <param name="lno">明細行数</param>
        /// <param name="line">明細行配列</param>
        /// <returns></returns>
        private bool chkUriParam(int lno, ref ArrayList line)
        {
            // The tag that starts every error message from this check.
            string sMeisai = "[売上]";
            string strItem;

            int intTypCd = 0;

            // With sales import off, the row is accepted without checks or changes, and the caller
            // still stores it.
            if (objDM.IniURIAGEMEISAI == false)
            {
                return true;
            }

            // Every error below follows one pattern: the message gives the line number, the
            // field's heading from DtlItem and its value, goes to the log and EList, and false is
            // returned so the caller counts the error.
            strItem = line[2] as string;//「売上.入力日付」
            if (Util.C_Util.IsDate(strItem) == false)
            {
                string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[2] + " 内容：" + strItem);
                objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                objDM.EList.Add(sErrMsg);
                return false;
            }

            // The slip number must be numeric; it is also part of the grouping key used at
            // conversion.
            strItem = line[3] as string;//「売上.伝票番号」
            if (Util.C_Util.IsNumeric(strItem) == false)
            {
                string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[3] + " 内容：" + strItem);
                objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                objDM.EList.Add(sErrMsg);
                return false;
            }

            // The branch number must be numeric before its value is used to pick the checks below.
            strItem = line[4] as string;//「売上.枝番」
            if (Util.C_Util.IsNumeric(strItem) == false)
            {
                string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[4] + " 内容：" + strItem);
                objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                objDM.EList.Add(sErrMsg);
                return false;
            }


            // Checks the type code against the same sales list the caller switches on, so the two
            // lists must be changed together.
            intTypCd = Util.C_Util.ToIntDef(line[8].ToString(), 0);
            switch (intTypCd)
            {
                case 1:
                case 10:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                case 50:
                case 72:
                    //正常処理
                    break;

                default:
                    //所定の値以外は取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[8] + " 内容：" + line[8]);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
            }

            strItem = line[4] as string;
            //「売上.枝番」
            if (Util.C_Util.ToIntDef(strItem, 0) == 0)
            {
                // For rows whose field 4 is 0, the staff code in field 11 is normalized. A fixed
                // staff setting overrides the value. Then anything longer than 8 characters is cut
                // to 8. Finally a value that is not a nonzero number is replaced by the dummy
                // staff. For example, "123456789" becomes "12345678", and "ABC" or "0" becomes the
                // dummy staff.
                if (objDM.IniKoteiStaff != "")
                {
                    line[11] = objDM.IniKoteiStaff;
                }
                strItem = line[11] as string;
                if (strItem.Length > 8)
                {
                    line[11] = strItem.Substring(0, 8);
                }

                strItem = line[11] as string;
                if (Util.C_Util.ToIntDef(strItem, 0) == 0)
                {
                    line[11] = objDM.IniDummyStaff;
                }

                strItem = line[2] as string;//「売上.入力日付」
                if (Util.C_Util.IsDate(strItem) == false)
                {
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[2] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }
            }
            else
            {
                //2010/01/09 v1.0.0 @作表用コード特殊処理追加
                strItem = line[24] as string;
                // Rows with a nonzero field 4 are checked on the code in field 24. A code
                // containing none of the listed markers must be exactly 12 characters:
                // "ABCDEFGHIJKL" passes and an 11- or 13-character code is rejected.
                if (strItem.IndexOf("***N") < 0
                && strItem.IndexOf("***S") < 0
                && strItem.IndexOf("***T") < 0
                && strItem.IndexOf("BOOKS") < 0
                && strItem.IndexOf("ZASSHI") < 0
                && strItem.IndexOf("BUMONU") < 0
                && strItem.IndexOf("NONPLU") < 0)
                {
                    //通常処理
                    if (12 != strItem.Length)
                    {
                        //値が不正なため取込を中止します
                        string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[24] + " 内容：" + strItem);
                        objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                        objDM.EList.Add(sErrMsg);
                        return false;
                    }
                }
                else
                {
                    //マスタ方向により分岐指定で受け取るコードが変わるため
                    if (objDM.IniMasterDirection == 0)
                    {
                    }
                    else
                    {
                        switch (objDM.IniRegisterCode)
                        {
                            //商品コード
                            case 0:
                                line[27] = strItem + "0";
                                strItem = line[27].ToString();
                                break;

                            //商品名称
                            case 1:
                                line[28] = strItem + "0";
                                strItem = line[28].ToString();
                                break;

                            //バーコード基準
                            case 2:
                                line[30] = strItem + "0";
                                strItem = line[30].ToString();
                                break;
                        }

                    }


                    {
                        // Still only for marker codes: if a SyohinCode mapping exists and its
                        // column is not 24, that column gets the code. A 12-character code gets
                        // "0" appended; any other length is written as is. For example, with
                        // register code 0 the code is already 13 characters after the step above,
                        // so it is written unchanged.
                        C_DBCDHS_Uri_RecManager MngRec = C_DBCDHS_Uri_RecManager.Instance;
                        C_DBCDHS_Uri_Rec RtnRec = MngRec.getInfoFromProp("SyohinCode");
                        if (RtnRec != null)
                        {
                            //12桁の場合は0を付与、それ以外はそのまま設定
                            if (RtnRec.Bcno != 24)
                            {
                                if (strItem.Length == 12)
                                {
                                    line[RtnRec.Bcno] = strItem + "0";
                                }
                                else
                                {
                                    line[RtnRec.Bcno] = strItem;
                                }
                                strItem = line[RtnRec.Bcno].ToString();

                            }
                        }
                    }
                }

                // An empty product name gets a placeholder.
                strItem = line[25] as string;
                if (strItem == "")
                {
                    line[25] = "名称未設定";
                }
                //商品名の文字数が０以外で、かつ３６バイト以上であれば商品名３６バイトで切る
                if (36 < Util.C_Util.LenB(strItem))
                {
                    line[25] = Util.C_Util.MidB(line[25].ToString(), 0, 36);
                }


                //課税対象額
                strItem = line[38] as string;
                // Fields 38, 39, 40 and 48 must each be numeric.
                if (Util.C_Util.IsNumeric(strItem) == false)
                {
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[38] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }

                //非課税対象額
                strItem = line[39] as string;
                if (Util.C_Util.IsNumeric(strItem) == false)
                {
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[39] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }

                //税込金額
                strItem = line[40] as string;
                if (Util.C_Util.IsNumeric(strItem) == false)
                {
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[40] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }

                strItem = line[48] as string;
                if (Util.C_Util.IsNumeric(strItem) == false)
                {
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[48] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }

                strItem = line[49] as string;
                // Field 49 must be exactly the string "0", "1" or "2"; "01" or " 1" is rejected.
                if (strItem != "0" && strItem != "1" && strItem != "2")
                {
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[49] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// 入金明細チェック処理
        /// </summary>
        /// <param name="lno">明細行数</param>
        /// <param name="line">明細行配列</param>
        /// <returns></returns>
        private bool chkNyuParam(int lno, ref ArrayList line)
        {
            string sMeisai = "[入金]";
            string strItem;

            // With receipt import off, the row is accepted unchecked and unchanged, and the caller
            // still stores it.
            if (objDM.IniNYUKINMEISAI == false)
            {
                return true;
            }

            // Date, slip number and branch are checked as for sales, with the [入金] tag in
            // messages.
            strItem = line[2] as string;//「入金.入力日付」
            if (Util.C_Util.IsDate(strItem) == false)
            {
                string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[2] + " 内容：" + strItem);
                objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                objDM.EList.Add(sErrMsg);
                return false;
            }

            strItem = line[3] as string;//「入金.伝票番号」
            if (Util.C_Util.IsNumeric(strItem) == false)
            {
                string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[3] + " 内容：" + strItem);
                objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                objDM.EList.Add(sErrMsg);
                return false;
            }

            strItem = line[4] as string;//「入金.枝番」
            if (Util.C_Util.IsNumeric(strItem) == false)
            {
                string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[4] + " 内容：" + strItem);
                objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                objDM.EList.Add(sErrMsg);
                return false;
            }

            // Unlike sales, the staff normalization applies to every receipt row whatever its
            // branch: fixed staff override, cut to 8 characters, and dummy staff when the value is
            // not a nonzero number.
            if (objDM.IniKoteiStaff != "")
            {
                line[11] = objDM.IniKoteiStaff;
            }
            strItem = line[11] as string;
            if (strItem.Length > 8)
            {
                line[11] = strItem.Substring(0, 8);
            }
            strItem = line[11] as string;
            if (Util.C_Util.ToIntDef(strItem, 0) == 0)
            {
                line[11] = objDM.IniDummyStaff;
            }


            strItem = line[12] as string;//「入金.ＣＤ／仕入得意先」
            // Field 12 is cut to at most 15 characters.
            if (strItem.Length > 15)
            {
                line[12] = strItem.Substring(0, 15);
            }

            string sItem1 = line[12].ToString();//「入金.ＣＤ／仕入得意先」
            strItem = line[13] as string;//「入金.名称／仕入得意先」
            // Only when both field 12 and field 13 are blank does field 13 get the placeholder
            // name.
            if (sItem1.Trim() == "" && strItem.Trim() == "")
            {
                line[13] = "名称未設定";
            }
            // A name over 20 characters is cut to 20. The length is taken from the value read
            // before any placeholder was set.
            if (strItem.Length > 20)
            {
                line[13] = strItem.Substring(0, 20);
            }

            strItem = line[40] as string;
            // Field 40 must be numeric; for receipt rows made from sales rows, it holds the value
            // copied from field 50.
            if (Util.C_Util.IsNumeric(strItem) == false)
            {
                //値が不正なため取込を中止します
                string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[40] + " 内容：" + strItem);
                objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                objDM.EList.Add(sErrMsg);
                return false;
            }
            return true;

        }

        /// <summary>
        /// 仕入明細チェック処理
        /// </summary>
        /// <param name="lno">明細行数</param>
        /// <param name="line">明細行配列</param>
        /// <returns></returns>
        private bool chkSiiParam(int lno, ref ArrayList line)
        {
            string sMeisai = "[仕入]";
            string strItem;
            int intTypCd;

            // With purchase import off, the row is accepted unchecked and unchanged.
            if (objDM.IniSIIREMEISAI == false)
            {
                return true;
            }

            strItem = line[2] as string;//「仕入.入力日付」
            if (Util.C_Util.IsDate(strItem) == false)
            {
                //値が不正なため取込を中止します
                string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[2] + " 内容：" + strItem);
                objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                objDM.EList.Add(sErrMsg);
                return false;
            }

            strItem = line[3] as string;//「仕入.伝票番号」
            if (Util.C_Util.IsNumeric(strItem) == false)
            {
                //値が不正なため取込を中止します
                string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[3] + " 内容：" + strItem);
                objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                objDM.EList.Add(sErrMsg);
                return false;
            }

            strItem = line[4] as string;//「仕入.枝番」
            if (Util.C_Util.IsNumeric(strItem) == false)
            {
                string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[4] + " 内容：" + strItem);
                objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                objDM.EList.Add(sErrMsg);
                return false;
            }

            intTypCd = Util.C_Util.ToIntDef(line[8].ToString(), 0);

            // Accepts only codes 2, 3 and 71, the same list the caller routes here.
            switch (intTypCd)
            {
                case 2:
                case 3:
                case 71:
                    //正常処理
                    break;

                default:
                    //所定の値以外は取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[8] + " 内容：" + line[8]);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
            }

            strItem = line[4] as string;//「仕入.枝番」
            if (Util.C_Util.ToIntDef(strItem, 0) == 0)
            {

                // For rows whose field 4 is 0, staff is normalized as in the sales check: fixed
                // staff override, cut to 8 characters, dummy staff when the value is not a nonzero
                // number.
                if (objDM.IniKoteiStaff != "")
                {
                    line[11] = objDM.IniKoteiStaff;
                }

                strItem = line[11] as string;
                if (strItem.Length > 8)
                {
                    line[11] = strItem.Substring(0, 8);
                }

                strItem = line[11] as string;
                if (Util.C_Util.ToIntDef(strItem, 0) == 0)
                {
                    line[11] = objDM.IniDummyStaff;
                }

                strItem = line[12] as string;//「仕入.ＣＤ／仕入得意先」
                // A blank field 12, or one exactly 10 characters long, is replaced with "9999".
                if (strItem.Trim() == "" || strItem.Length == 10)
                {
                    line[12] = "9999";
                }

                strItem = line[13] as string;//「仕入.名称／仕入得意先」
                // Only an empty name gets the placeholder here; a name of spaces is kept.
                if (strItem == "")
                {
                    line[13] = "名称未設定";
                }

                strItem = line[2] as string;//「仕入.入力日付」
                if (Util.C_Util.IsDate(strItem) == false)
                {
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[2] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }
            }
            else
            {
                //マスタ方向により分岐指定で受け取るコードが変わるため
                if (objDM.IniMasterDirection == 0)
                {
                    //商品コード
                    C_DBCDHS_Uri_RecManager MngRec = C_DBCDHS_Uri_RecManager.Instance;
                    C_DBCDHS_Uri_Rec RtnRec = MngRec.getInfoFromProp("SyohinCode");
                    if (RtnRec != null)
                    {
                        if (RtnRec.Bcno != 24)
                        {
                            strItem = line[RtnRec.Bcno].ToString();
                        }
                    }
                }
                else
                {
                    switch (objDM.IniRegisterCode)
                    {
                        //商品コード
                        case 0:
                            strItem = line[27].ToString();
                            break;

                        //商品名称
                        case 1:
                            strItem = line[28].ToString();
                            break;

                        //バーコード基準
                        case 2:
                            strItem = line[30].ToString();
                            break;
                        default:
                            break;
                    }

                }


                // For rows whose field 4 is nonzero, a name that is blank after trimming gets the
                // placeholder. A name over 36 bytes is cut to 36, as in sales.
                strItem = line[25] as string;//「仕入.品名」
                if (strItem.Trim() == "")
                {
                    line[25] = "名称未設定";
                }
                //商品名の文字数が０以外で、かつ３６バイト以上であれば商品名３６バイトで切る
                if (36 < Util.C_Util.LenB(strItem))
                {
                    line[25] = Util.C_Util.MidB(line[25].ToString(), 0, 36);
                }


                //課税対象額
                strItem = line[38] as string;
                // Fields 38, 39, 40 and 48 must be numeric, and field 49 must be one of "0", "1"
                // or "2", as for sales.
                if (Util.C_Util.IsNumeric(strItem) == false)
                {
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[38] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }

                //非課税対象額
                strItem = line[39] as string;
                if (Util.C_Util.IsNumeric(strItem) == false)
                {
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[39] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }

                //税込金額
                strItem = line[40] as string;
                if (Util.C_Util.IsNumeric(strItem) == false)
                {
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[40] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }

                strItem = line[48] as string;
                if (Util.C_Util.IsNumeric(strItem) == false)
                {
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[48] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }

                strItem = line[49] as string;
                if (strItem != "0" && strItem != "1" && strItem != "2")
                {
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[49] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// 振替明細チェック処理
        /// </summary>
        /// <param name="lno">明細行数</param>
        /// <param name="line">明細行配列</param>
        /// <returns></returns>
        private bool chkFurParam(int lno, ref ArrayList line)
        {
            string sMeisai = "[振替]";
            string strItem;
            int intTypCd;

            // With transfer import off, the row is accepted unchecked and unchanged.
            if (objDM.IniFURIKAEMEISAI == false)
            {
                return true;
            }

            strItem = line[2] as string;//「振替.入力日付」
            if (Util.C_Util.IsDate(strItem) == false)
            {
                //値が不正なため取込を中止します
                string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[2] + " 内容：" + strItem);
                objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                objDM.EList.Add(sErrMsg);
                return false;
            }

            strItem = line[3] as string;//「振替.伝票番号」
            if (Util.C_Util.IsNumeric(strItem) == false)
            {
                //値が不正なため取込を中止します
                string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[3] + " 内容：" + strItem);
                objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                objDM.EList.Add(sErrMsg);
                return false;
            }

            strItem = line[4] as string;//「振替.枝番」
            if (Util.C_Util.IsNumeric(strItem) == false)
            {
                string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[4] + " 内容：" + strItem);
                objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                objDM.EList.Add(sErrMsg);
                return false;
            }


            intTypCd = Util.C_Util.ToIntDef(line[8].ToString(), 0);

            // Only code 22 is a valid transfer type.
            switch (intTypCd)
            {
                case 22:
                    //正常処理
                    break;

                default:
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[8] + " 内容：" + line[8]);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
            }

            strItem = line[4] as string;//「振替.枝番」
            if (Util.C_Util.ToIntDef(strItem, 0) == 0)
            {
                // For rows whose field 4 is 0, the fixed staff setting overrides field 11 when
                // set. There is no length cut or dummy fallback here.
                if (objDM.IniKoteiStaff != "")
                {
                    line[11] = objDM.IniKoteiStaff;
                }


                strItem = line[1] as string;
                // Field 1 must be numeric; it is also the last part of the grouping key.
                if (Util.C_Util.IsNumeric(strItem) == false)
                {
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[1] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }


                // Field 68 must be numeric for rows whose field 4 is 0.
                strItem = line[68] as string;
                if (Util.C_Util.IsNumeric(strItem) == false)
                {
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[68] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }
            }
            else
            {
                //マスタ方向により分岐指定で受け取るコードが変わるため
                if (objDM.IniMasterDirection == 0)
                {
                    //商品コード
                    C_DBCDHS_Uri_RecManager MngRec = C_DBCDHS_Uri_RecManager.Instance;
                    C_DBCDHS_Uri_Rec RtnRec = MngRec.getInfoFromProp("SyohinCode");
                    if (RtnRec != null)
                    {
                        if (RtnRec.Bcno != 24)
                        {
                            strItem = line[RtnRec.Bcno].ToString();
                        }
                    }
                }
                else
                {
                    switch (objDM.IniRegisterCode)
                    {
                        //商品コード
                        case 0:
                            strItem = line[27].ToString();
                            break;

                        //商品名称
                        case 1:
                            strItem = line[28].ToString();
                            break;

                        //バーコード基準
                        case 2:
                            strItem = line[30].ToString();
                            break;
                    }

                }
                strItem = line[25] as string;
                // For rows whose field 4 is nonzero, a blank name gets the placeholder. A name
                // over 36 bytes is cut from the original value.
                if (strItem.Trim() == "")
                {
                    line[25] = "名称未設定";
                }
                //商品名の文字数が０以外で、かつ３６バイト以上であれば商品名３６バイトで切る
                if (Util.C_Util.LenB(strItem) > 36)
                {
                    line[25] = Util.C_Util.MidB(strItem, 0, 36);
                }

                strItem = line[39] as string;
                // Field 39 is the only amount checked for transfer rows whose field 4 is nonzero.
                if (Util.C_Util.IsNumeric(strItem) == false)
                {
                    //値が不正なため取込を中止します
                    string sErrMsg = string.Format("{0}", sMeisai + " 値が不正なため取込を中止します 行：" + lno + " " + "エラー項目:" + C_Const.DtlItem[39] + " 内容：" + strItem);
                    objLog.Write(sErrMsg, (int)C_Const.MsgType.Error);
                    objDM.EList.Add(sErrMsg);
                    return false;
                }
            }

            return true;

        }

    }
}
