/*
 * Converts between the shops' CSV files and the sales database in both directions. BCToHS loads
 * mapping tables through InitBCToHS; for each shop's Up folder, or one DOWNLOAD folder,
 * ImportSelectFile queues files with registered name heads and moves superseded ones into Bk.
 * ImportBase then checks, converts, backs up and deletes each queued file. HSToBC loads its own
 * tables and exports masters set to direction "1" over SQL Server. Steps share state through the
 * objDM singleton: current shop, file and error count, plus the EList message list.
 */
namespace HSConv
{
    using Util;
    using TORMETO.Pelrinix.Integration;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    internal class C_HBUtil
    {
        /// <summary>
        /// Members read through Instance are shared singletons, so what this class loads or sets in
        /// them stays visible to other code reading the same Instance; the C_Mst_ and C_Jnl_
        /// objects below are created anew for each C_HBUtil.
        /// </summary>
        private C_DataManager objDM = C_DataManager.Instance;
        private C_LogOutPut objLog = C_LogOutPut.Instance;
        private C_ConvMstManager objCVM = C_ConvMstManager.Instance;
        private C_ConvJnlManager objCVJ = C_ConvJnlManager.Instance;
        private C_Mst_Goods objGoods = new C_Mst_Goods();
        private C_Mst_Customer objCustomer = new C_Mst_Customer();
        private C_Mst_Supplier objSuppriler = new C_Mst_Supplier();
        private C_Mst_Staff objStaff = new C_Mst_Staff();
        private C_Mst_ShipTo objShipTo = new C_Mst_ShipTo();
        private C_Mst_Bunrui objBunrui = new C_Mst_Bunrui();
        private C_Jnl_Details objDetails = new C_Jnl_Details();
        private C_DBCDHS_Uri_RecManager objUDBCDHS = C_DBCDHS_Uri_RecManager.Instance;
        private C_DBCDHS_Sii_RecManager objSDBCDHS = C_DBCDHS_Sii_RecManager.Instance;
        private C_BCtoHS_RecManager objBCtoHS = C_BCtoHS_RecManager.Instance;
        private C_JnlErrInfoManager objJErr = C_JnlErrInfoManager.Instance;

        #region テーブルと設定値をBCとHSを入れ替えて読み込み
        public void InitBCToHS()
        {
            // BC→HS変換時の利用テーブルをロードする
            this.objCVM.clearAllInfo();

            // temp numbers only the masters that are actually registered, so their numbers stay
            // consecutive: if only SI and GM are set to "0", SI gets 1 and GM gets 2. A key whose
            // value is not the string "0" is skipped.
            int temp = 0;
            if ((string)this.objDM.HtMstDirection["BM"] == "0") this.objCVM.createUserClass("BM", false, -1, ++temp);                 // 部門
            if ((string)this.objDM.HtMstDirection["SI"] == "0") this.objCVM.createUserClass("SI", true, -1, ++temp);                 // 仕入先
            if ((string)this.objDM.HtMstDirection["SM"] == "0") this.objCVM.createUserClass("SM", true, -1, ++temp);                 // 担当者
            if ((string)this.objDM.HtMstDirection["MM"] == "0") this.objCVM.createUserClass("MM", false, -1, ++temp);                // 得意先
            if ((string)this.objDM.HtMstDirection["TM"] == "0") this.objCVM.createUserClass("TM", true, -1, ++temp);                 // 配送先
            if ((string)this.objDM.HtMstDirection["GM"] == "0") this.objCVM.createUserClass("GM", false, -1, ++temp);                // 商品
            // The journal side always has exactly the one SD entry, whatever the master settings
            // say.
            this.objCVJ.clearAllInfo();
            this.objCVJ.createUserClass("SD", false, -1, 1);			

            // 各種設定テーブルを読み込む
            ChgGenreTableLoad();
            BmnChgTableLoad();
            ChgMemTableLoad();
            ChgTokuiTableLoad();

            Sii_DBCDHSTableLoad();
            Uri_DBCDHSTableLoad();
            objJErr.SDErrInfoLoad();
            GoodsTableLoad();
        }
        #endregion

        #region 変換処理系メソッド
        public bool BCToHS(bool bJnl)
        {
            // bErr holds the result of the shop just processed; bErrAll collects every shop's
            // result in the per-shop branch.
            bool bErr = false;
            bool bErrAll = false;
            // The log line and the table load happen in both modes; bJnl only picks the message
            // and which manager ImportSelectFile and ImportBase use.
            this.objLog.Write(bJnl ? "◇◇明細 SYLALIX → 販売管理ソフトへの変換開始◇◇" : "◇◇マスタ SYLALIX → 販売管理ソフトへの変換開始◇◇", stdLSLog.LOG_INFO);

            // 設定から利用定義情報を読み込む
            // BC→HS変換時の利用テーブルをロードする
            InitBCToHS();

            string strCD;
            string strDir = "";

            if (!this.objDM.IniTenpoVisorUse)
            {//テンポバイザー使わないとき	
                // Each shop's files are read from its own Up folder under CDir, e.g. shop 0001
                // gives CDir + \0001\Up\. StrCurTenpo and GMDir are set before the import because
                // ImportSelectFile and ImportBase read them.
                for (int i = 0; i < this.objDM.getShopCDCount(); i++)
                {
                    try
                    {
                        strCD = this.objDM.getShopCD(i);
                        this.objDM.StrCurTenpo = strCD;
                        strDir = this.objDM.CDir + @"\" + strCD + @"\Up\";
					    

                        // GMディレクトリ更新
                        this.objDM.GMDir = strDir;
                        //ファイルインポート
                        bErr = !ImportSelectFile(strDir, bJnl);   /*明細、マスタ判別後*/

                    }
                    catch (Exception e)
                    {                      
                        // An exception from one shop is logged and counted as a failure, and the
                        // loop goes on with the next shop.
                        this.objLog.Write(string.Format("エラーが発生しました。[{0}]", e.Message), stdLSLog.LOG_ERROR);
                        bErr = true;
                    }
                    bErrAll |= bErr;
                    // ClearErrJnlInfo runs only after a clean journal import of this shop; a
                    // failed shop keeps the error information that chkErrFile and ChkSkipRecord
                    // read on the next run.
                    if (bJnl)
                    {
                        if (bErr == false)
                        {//明細取込だけ停止時不良情報クリア。マスタ修復時0000従業員移動があるかもしれないので、マスタはクリアしない
                            objJErr.ClearErrJnlInfo();
                        }
                    }
                }
            }
            else
            {
                // GMディレクトリ更新
                this.objDM.StrCurTenpo = "TVUSE";
                // With IniTenpoVisorUse set, one DOWNLOAD folder is read and StrCurTenpo holds the
                // fixed value TVUSE for error-record lookups. No catch surrounds this branch, so
                // an exception here leaves BCToHS.
                strDir = this.objDM.CDir + @"\DOWNLOAD\";
                this.objDM.GMDir = strDir;
                //ファイルインポート
                bErr = !ImportSelectFile(strDir, bJnl);   /*明細、マスタ判別後*/
                if (bJnl)
                {
                    if (bErr == false)
                    {//明細取込だけ停止時不良情報クリア。マスタ修復時0000従業員移動があるかもしれないので、マスタはクリアしない
                        objJErr.ClearErrJnlInfo();
                    }
                }
            }


            // Runs once, on strDir as left above, which in the per-shop branch is the last shop's
            // Up folder.
            MoveEmptyFile(strDir);				
            this.objLog.Write(bJnl ? "◆◆明細 SYLALIX → 販売管理ソフトへの変換終了◆◆" : "◆◆マスタ SYLALIX → 販売管理ソフトへの変換終了◆◆", stdLSLog.LOG_INFO);
            // Fails when any shop's ImportSelectFile failed.
            return (!(bErr || bErrAll));

        }
        //ディレクトリ内にある対象のファイルを順番に取り込む
        public bool ImportSelectFile(string dir, bool bJnl)
        {
            string fileCode = "";
            // These locals share names with the manager fields; the managers are reached through
            // this. and the looked-up entries through the bare names.
            C_ConvMst objCVM;
            C_ConvJnl objCVJ;
            bool errFlg = false;
            bool bnlkFlg = true;
            string strFNHead = "";
            bool lkRet = true;
            ArrayList strFileList = new ArrayList();
            try
            {
                int cnt = 0;
                // files stays null until a match is found, which the null check below uses for the
                // nothing-found case; Array.Resize on a null array creates it.
                string[] files = null;
                string filename;
                for (int j = 0; j < this.objCVM.getCount(); j++)
                {// マスタを対象とする
                    // Files for master and journal heads are both collected, whatever the mode.
                    // The lookup below decides which of them this run imports, and a file whose
                    // code the run's manager does not return is skipped.
                    IEnumerable<string> fileL = Directory.EnumerateFiles(dir, this.objCVM.getInfo(j).FileNameHead2 + "*.CSV"
                                            , SearchOption.TopDirectoryOnly);
                    foreach (string file in fileL)
                    {
                        cnt += 1;
                        Array.Resize<string>(ref files, cnt);
                        // files may list the same path twice if two heads match it; addArray later
                        // keeps one name in the queue.
                        files[cnt - 1] = file;
                    }
                }
                // 明細を対象とする
                for (int j = 0; j < this.objCVJ.getCount(); j++)
                {
                    IEnumerable<string> fileL = Directory.EnumerateFiles(dir, this.objCVJ.getInfo(j).FileNameHead2 + "*.CSV"
                                            , SearchOption.TopDirectoryOnly);

                    // 不良データ分チェック
                    foreach (string file in fileL)
                    {
                        // chkErrFile returns false only for a file older than the shop's recorded
                        // failed file; such a file is moved into Bk instead of being queued, and
                        // this happens in master runs too.
                        if(this.chkErrFile(file))
                        {
                            cnt += 1;
                            Array.Resize<string>(ref files, cnt);
                            files[cnt - 1] = file;
                        }
                        else
                        {

                            // Moving is a copy followed by a delete, first removing any earlier
                            // copy in Bk because File.Copy without overwrite throws when the
                            // target exists. dir must end with a separator, as the callers' paths
                            // do.
                            string fname = Path.GetFileName(file);
						
						    if (File.Exists(dir + @"Bk\" + fname))
						    {
					        File.Delete(dir + @"Bk\" + fname);
						    }
 

						    File.Copy(dir + fname, dir + @"Bk\" + fname);
						    File.Delete(dir + fname);

                            
                        }
                    }
                }


                if (files == null)
                {
                    this.objLog.Write(string.Format("変換対象のファイルが見つかりませんでした フォルダ:{0}", dir), stdLSLog.LOG_INFO);
                    return true;
                }

                filename = "";
                int xcnt = files.Count<string>();

                for (int i = 0; i < xcnt; i++)
                {
                    // ファイル名を取得
                    filename = Path.GetFileName(files[i]);

                    // The first two characters of the name select the conversion entry; a name
                    // shorter than two characters throws.
                    fileCode = filename.Substring(0, 2);

                    if (bJnl)
                    {  // 明細
                        // An entry that is not found sets lkRet to false so the file is skipped;
                        // otherwise bnlkFlg takes the entry's LastDateOnly setting.
                        objCVJ = this.objCVJ.getCVInfoFromCD(fileCode);
                        if (objCVJ == null)
                        {
                            lkRet = false;
                        }
                        else
                        {
                            bnlkFlg = objCVJ.LastDateOnly;
                        }
                    }
                    else
                    {//マスタ
                        objCVM = this.objCVM.getCVInfoFromCD(fileCode);
                        if (objCVM == null)
                        {
                            lkRet = false;
                        }
                        else
                        {
                            bnlkFlg = objCVM.LastDateOnly;
                        }
                    }

                    if (lkRet == true)
                    {
                        // With LastDateOnly only the newest file of a code is kept. For
                        // SD00000001.CSV and SD00000002.CSV the newest is SD00000002.CSV: the
                        // first pass moves SD00000001.CSV to Bk and queues SD00000002.CSV, and the
                        // second pass queues it again, which addArray ignores.
                        if (bnlkFlg == true)
                        {//日付で絞込
                            string lastFileName = GetfNewWriteFile(dir, fileCode + "*.CSV");
                            // 待避フォルダに移す
                            if (lastFileName != filename)
                            {
                                string fname = Path.GetFileName(files[i]);

                                if (File.Exists(dir + @"Bk\" + fname))
                                {
                                    File.Delete(dir + @"Bk\" + fname);
                                }
                                File.Copy(dir + fname, dir + @"Bk\" + fname);
                                File.Delete(dir + fname);
                                objLog.Write("より新しいファイルが存在するため削除します" + filename, stdLSLog.LOG_INFO);
                            }
                            this.addArray(ref strFileList, lastFileName);
                        }
                        else
                        {
                            this.addArray(ref strFileList, filename);
                        }
                    }
                    //復活
                    fileCode = "";
                    filename = "";
                    // Reset per file so a failed lookup does not carry over; bnlkFlg is read only
                    // when lkRet is true, so it needs no reset.
                    lkRet = true;
                }
                if (strFileList.Count != 0)
                {
                    this.objLog.Write(string.Format("変換対象のファイルが{0}件見つかりました フォルダ:{1}", strFileList.Count, dir), stdLSLog.LOG_INFO);
                    // The shop line goes into EList before any file message, so those messages
                    // follow their shop.
                    if (!this.objDM.IniTenpoVisorUse)
                        this.objDM.EList.Add("店舗:" + this.objDM.StrCurTenpo);

                    for (int i = 0; i < strFileList.Count; i++)
                    {
                        filename = strFileList[i].ToString();
                        // ファイルコードを取得
                        fileCode = filename.Substring(0, 2);
                        if (bJnl)
                        {
                            // This lookup cannot return null, because a name enters strFileList
                            // only after the same lookup succeeded.
                            objCVJ = this.objCVJ.getCVInfoFromCD(fileCode); //明細
                            strFNHead = objCVJ.FileNameHead2;
                        }
                        else
                        {
                            objCVM = this.objCVM.getCVInfoFromCD(fileCode); //マスタ
                            strFNHead = objCVM.FileNameHead2;
                        }
					
                        // エラーチェック
                        if (!ImportBase(dir + filename, strFNHead, bJnl))
                        {
                            errFlg = true;
						

                            // When the failed file left IntErrCount above zero, setting i to the
                            // count ends the loop and the remaining files wait for the next run;
                            // otherwise the next file is still tried.
                            if (this.objDM.IntErrCount > 0)
                            {
                                i = strFileList.Count;
                            }
                        }
                    }
                }
                else
                {
                    this.objLog.Write(string.Format("変換対象のファイルが見つかりませんでした フォルダ:{0}", dir), stdLSLog.LOG_INFO);
                    return true;
                }

            }
            finally
            {
            }
            // true when nothing was queued or every queued file imported.
            return (!errFlg);

        }
        //変換処理の本体(ImportTables使わなくなったので、意味はないのだが...)
        public bool ImportBase(string filePath, string idx, bool bJnl)
        {
            // Checks every line of one file, hands the whole file to the converter, then backs the
            // file up and deletes it. idx is the file name head used to pick the converter.
            // Returns false on a rejected line, a failed conversion or a file that cannot be
            // deleted after import.
            string readFile = Path.GetFileName(filePath);
            bool errFlg = false;
            bool tryFlg = true;
            string ErrMsg = string.Empty;
            C_CsvUtil objCsv = new C_CsvUtil();
            string[] BCmst;
            int retryCnt = 0;
            int totalLine = 0;

            // IntErrCount is reset per file and read after the converter runs; the current file
            // name is set first because ChkSkipRecord and the error messages read it.
            objDM.IntErrCount = 0;
            objDM.StrCurImpFilePath = filePath;
            objDM.StrCurImpFileName = readFile;

            string outLine = "";
            ArrayList data = new ArrayList();
            int readLine = 0;
            I_Conv objBC;
            // idx is the file name head used to find the file, so the same head selects its
            // converter.
            if (bJnl)
            {
                objBC = this.objCVJ.getJnlObj(idx);
            }
            else
            {
                objBC = this.objCVM.getMstObj(idx);
            }


            try
            {
                // shift-jisで読む
                System.Text.Encoding code = System.Text.Encoding.GetEncoding("shift_jis");
                // The whole file is read into memory at once, one array entry per line.
                BCmst = File.ReadAllLines(filePath, code);

                totalLine = BCmst.Length;
                // This method resets ImportLine and does not change it itself; the logged import
                // count is totalLine minus its value after the check loop.
                objDM.ImportLine = 0;
                string strLine = "";
                bool chkRec = false;
                if (totalLine > 0)
                {
                    objDM.EList.Add(readFile);
                    for (int j = 0; j < BCmst.Length; j++)
                    {
                        // DoEvents lets the window repaint and respond while a long file is
                        // checked.
                        System.Windows.Forms.Application.DoEvents();
                        // １行読み込む
                        readLine += 1;
                        strLine = BCmst[j];
                        data = objCsv.CsvToStrings(strLine);
                        // ここでレコード分解
                        // 取込済みのデータは取込まない
                        if (bJnl == true)
                        {
                            chkRec = ChkSkipRecord(objJErr.getInfoFromTenpo(objDM.StrCurTenpo), data);
                        }

                        if (chkRec == false)
                        {
                            // ParamCheck may change fields in data through ref; on success the
                            // line is rebuilt from data and written back into BCmst, so the
                            // converter receives the checked lines and not the raw text.
                            if (objBC.ParamCheck(readLine, ref data) == true)
                            {
                                outLine = "";
                                objCsv.StringsToCsv(data, ref outLine);
                                BCmst[j] = outLine;
                            }
                            else
                            {
                                // A rejected journal line saves the error information that
                                // chkErrFile and ChkSkipRecord read on the next run. The first
                                // rejected line stops the check, and the file is not converted.
                                if (bJnl)
                                {
                                    objJErr.SaveErrJnlInfo();
                                }
                                errFlg = true;
                                break;
                            }
                        }
                        data.Clear();
                    }

                    if (!errFlg)
                    {
                        this.objLog.Write(readFile + " 取り込み件数 : " + (totalLine - this.objDM.ImportLine) + "件", stdLSLog.LOG_INFO);
                        //HSに出力	
                        if (objBC.BCtoHS(BCmst, data) == true && objDM.IntErrCount == 0)
                        {
                            // The department goods master is rebuilt in GMDir after every file
                            // that converts, master or journal.
                            this.objGoods.MakeBumonGMst(this.objDM.GMDir);

                            // ファイル処理：バックアップ
                            string backupPath = filePath.Substring(0, filePath.Length - readFile.Length) + @"Bk\" + readFile;
                            try
                            {
                                if (File.Exists(backupPath))
                                {
                                    File.Delete(backupPath);
                                }
                                File.Copy(filePath, backupPath);
                            }
                            catch (Exception e)
                            {
                                // A failed backup is reported but does not fail the file; the
                                // delete below still runs.
                                string strMsg = "バックアップディレクトリへのファイル保存に失敗しました [" + readFile + "]";
                                this.objDM.EList.Add(strMsg);
                                this.objLog.Write(strMsg + " " + e.Message, stdLSLog.LOG_ERROR);
                            }

                            // ファイル処理：読み込んだファイルは削除

                            tryFlg = true;
                            retryCnt = 0;
                            // Makes up to four delete attempts back to back with no wait. If all
                            // of them fail, the file stays in the folder and the next scan finds
                            // it again, so the file counts as failed.
                            while (tryFlg)
                            {
                                try
                                {
                                    File.Delete(filePath);
                                    tryFlg = false;
                                }
                                catch
                                {
                                    if (retryCnt < 3)
                                    {
                                        retryCnt += 1;
                                    }
                                    else
                                    {
                                        this.objDM.EList.Add("削除に失敗しました ファイル:" + this.objDM.StrCurImpFileName);
                                        this.objLog.Write(string.Format("取込後のファイル削除に失敗しました ファイル:{0}", readFile), stdLSLog.LOG_ERROR);
                                        errFlg = true;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Converter failure leaves the file in place and returns false at
                            // once, with no backup or delete.
                            errFlg = true;
                            string strMsg2 = "エラーが発生したため取込を中止しました ファイル:" + this.objDM.StrCurImpFileName;
                            this.objLog.Write(strMsg2, stdLSLog.LOG_INFO);
                            this.objDM.EList.Add(strMsg2);		   
                            return (!errFlg);
                        }
                    }
                    else
                    {
                        // Reached when a line was rejected; the file stays in the folder.
                        errFlg = true;
                        string strMsg2 = "エラーが発生したため取込を中止しました ファイル:" + this.objDM.StrCurImpFileName;
                        this.objLog.Write(strMsg2, stdLSLog.LOG_ERROR);
                        this.objDM.EList.Add(strMsg2);

                        return (!errFlg);
                    }
                }
                else
                {
                    // An empty file is reported but counts as success and is not deleted here;
                    // MoveEmptyFile later moves a zero-length file to Bk.
                    this.objDM.EList.Add(readFile);
                    this.objDM.EList.Add("空ファイルです");
                }
            }
            catch (Exception e)
            {
                // An exception marks the file as failed.
                errFlg = true;
                Console.WriteLine(e.Message);
                string strMsg2 = "変換対象のファイル操作でエラーが発生しました ファイル:" + this.objDM.StrCurImpFileName;
                this.objLog.Write(strMsg2, stdLSLog.LOG_ERROR);
                this.objDM.EList.Add(strMsg2);
            }

            return (!errFlg);
        }
        #endregion

        # region 補足処理

        // 最新フォルダから名前順に最新のファイル名を取得する
        // ファイル名でソートをかけるにはソート用に新しく配列を作る必要がある
        public static string GetfNewWriteFile(string path, string filename)
        {
            // Returns the matching name whose characters 2 to 9 compare highest, or an empty
            // string when nothing matches; the first entry seeds the search and a tie keeps the
            // one already held.
            string rtfName = "";
            DirectoryInfo dInfo = new DirectoryInfo(path);
            FileInfo[] fInfo = dInfo.GetFiles(filename);
            if (fInfo.Length != 0)
            {
                // ソート用配列
                Dictionary<string, string> sortAry = new Dictionary<string, string>();
                // ソート用配列にフォルダ内のファイルを格納
                foreach (FileInfo fi in fInfo)
                {
                    // Every matched name must be at least ten characters long or Substring throws.
                    // For SD00000003.CSV and SD00000010.CSV the keys are 00000003 and 00000010,
                    // and the second wins.
                    sortAry.Add(fi.Name, fi.Name.Substring(2, 8));
                }

                bool bFirst = true;
                string dialog = "";
                foreach (KeyValuePair<string, string> kvp in sortAry)
                {
                    if (bFirst) { dialog = kvp.Value; rtfName = kvp.Key; bFirst = false; }

                    int r = 0;
                    // 世代管理名は昇順にソート、日付は降順なのでこの形←→
                    r = dialog.CompareTo(kvp.Value);

                    if (r < 0) { rtfName = kvp.Key; dialog = kvp.Value; }
                    else if (r == 0) { continue; }

                }
            }
            else { return rtfName; }

            return rtfName;
        }

        /// <summary>
        /// Appends strValue unless an equal string is already listed, so a name queued twice is
        /// imported once; the check is a linear scan.
        /// </summary>
        private void addArray(ref ArrayList aryFileList, string strValue)
        {
            for (int i = 0; i < aryFileList.Count; i++)
            {
                if (strValue == aryFileList[i].ToString()) { return; }
            }
            aryFileList.Add(strValue);
        }

        #endregion

        #region テーブルのロードメソッド
        private bool KessaiTableLoad()
        {
            return true;
        }
        /// <summary>
        /// ジャンルのデータベースからデータを取得
        /// </summary>
        /// <returns></returns>
        private bool ChgGenreTableLoad()
        {
            // Loads ChgGenre into the shared manager only while it is empty, so the first
            // successful call serves later runs. A missing database or failed query shows a
            // message box and calls Application.Exit, which asks the message loops to close and
            // returns, so false still goes back to the caller.
            C_SQLiteUtil cSQ = new C_SQLiteUtil();
            SQLiteDataReader sqlr;
            C_ChgGenreManager objMCG = C_ChgGenreManager.Instance;

            string strDiv;
            string gnr;
            string temp;
            string zeritu;
            string con;

            bool connect = true;

            if (objMCG.getCount() == 0)
            {
                // The database file name is picked from C_Const.SQLiteDBName by the IniUsOP
                // setting and resolved under CDir.
                connect = cSQ.ConnectSQLite(this.objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (!connect)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。"
                        , C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }

                String sql = "SELECT * FROM ChgGenre ORDER BY hsdiv;";
                sqlr = cSQ.getRecord(sql);

                if (sqlr == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }

                int cnt = 0;
                while (sqlr.Read())
                {
                    try
                    {
                        strDiv = "";			
                        gnr = "";
                        temp = "";
                        zeritu = "";
                        con = "";
                        // Columns are read only when the row has enough fields: under three leaves
                        // every value empty, and three or four leaves tax rate and tax flag empty,
                        // so a table without the tax columns still loads.
                        if(!(sqlr.FieldCount < 3))
                        {
                            strDiv = sqlr["hsdiv"].ToString();
                            gnr = sqlr["bcgenre"].ToString();
                            temp = sqlr["reserve"].ToString();						    
						}
						if(!(sqlr.FieldCount < 5))
						{
							zeritu = sqlr["taxrate"].ToString();
							con = sqlr["taxflag"].ToString();
						}
						// Entries are numbered from 1 in hsdiv order; cnt also advances after a
						// failed row, so numbers follow reader position.
						objMCG.createUserClass(strDiv, gnr, temp, zeritu, con, cnt + 1);

                    }
                    catch
                    {
                        sqlr.Close();
                    }
                    cnt += 1;
                }
                sqlr.Close();
                cSQ.CloseSQLite();

            }
            return true;
        }
        /// <summary>
        /// Loads ChgShiire once, like the genre loader, then appends one extra entry mapping 0 to
        /// 0, numbered one past the count. HSToBC is its only caller.
        /// </summary>
        private bool ChgShiireTableLoad()
        {
            C_SQLiteUtil cSQ = new C_SQLiteUtil();
            SQLiteDataReader sqlr;
            C_ChgShiireManager objMCG = C_ChgShiireManager.Instance;

            string bcDiv;
            string hsgn;
            string temp;
            bool connect = true;

            if (objMCG.getCount() == 0)
            {
                connect = cSQ.ConnectSQLite(this.objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (!connect)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。"
                        , C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }
                string sql = "SELECT * FROM ChgShiire ORDER BY hsshiire;";
                sqlr = cSQ.getRecord(sql);

                if (sqlr == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }

                int cnt = 0;
                while (sqlr.Read())
                {
                    try
                    {
                        // hsshiire is passed first and bcshiire second.
                        bcDiv = sqlr["hsshiire"].ToString();
                        hsgn = sqlr["bcshiire"].ToString();
                        temp = sqlr["reserve"].ToString();
                        objMCG.createUserClass(bcDiv, hsgn, temp, cnt + 1);
                    }
                    catch
                    {
                        sqlr.Close();
                    }
                    cnt += 1;
                }
                sqlr.Close();
                cSQ.CloseSQLite();
                objMCG.createUserClass("0", "0", "", objMCG.getCount() + 1);

            }
            return true;
        }
        /// <summary>
        /// Loads all six used columns of CngBmn, ordered by bc_scode, into C_BmnChgManager once.
        /// </summary>
        private bool BmnChgTableLoad()
        {
            C_SQLiteUtil cSQ = new C_SQLiteUtil();
            SQLiteDataReader sqlr;
            C_BmnChgManager objMCG = C_BmnChgManager.Instance;
            string scod;
            string bcod;
            string bmSelect;
            string sno;
            string member;
            string temp;
            bool connect = true;

            if (objMCG.getCount() == 0)
            {
                connect = cSQ.ConnectSQLite(this.objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (!connect)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。"
                        , C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }
                string sql = "SELECT * FROM CngBmn ORDER BY bc_scode;";
                sqlr = cSQ.getRecord(sql);


                if (sqlr == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }

                int cnt = 0;
                while (sqlr.Read())
                {
                    try
                    {
                        scod = sqlr["bc_scode"].ToString();
                        bcod = sqlr["hs_bcode"].ToString();
                        bmSelect = sqlr["hs_bmselect"].ToString();
                        sno = sqlr["hs_scode"].ToString();
                        member = sqlr["hs_memcode"].ToString();
                        temp = sqlr["reserve"].ToString();
                        objMCG.createUserClass(scod, bcod, bmSelect, sno, member, temp, cnt + 1);
                    }
                    catch
                    {
                        sqlr.Close();
                    }
                    cnt += 1;
                }
                sqlr.Close();
                cSQ.CloseSQLite();
            }
            return true;
        }
        /// <summary>
        /// Reads the same CngBmn table as BmnChgTableLoad but keeps only bc_scode and hs_memcode,
        /// for C_ChgMemManager.
        /// </summary>
        private bool ChgMemTableLoad()
        {
            C_SQLiteUtil cSQ = new C_SQLiteUtil();
            SQLiteDataReader sqlr;
            C_ChgMemManager objMCG = C_ChgMemManager.Instance;

            string scod;
            string hsmemcod;
            string temp;
            bool connect = true;

            if (objMCG.getCount() == 0)
            {
                connect = cSQ.ConnectSQLite(this.objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (!connect)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。"
                        , C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }

                string sql = "SELECT * FROM CngBmn ORDER BY bc_scode;";
                sqlr = cSQ.getRecord(sql);

                if (sqlr == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }

                int cnt = 0;
                while (sqlr.Read())
                {
                    try
                    {
                        scod = sqlr["bc_scode"].ToString();
                        hsmemcod = sqlr["hs_memcode"].ToString();
                        temp = sqlr["reserve"].ToString();
                        objMCG.createUserClass(scod, hsmemcod, temp, cnt + 1);
                    }
                    catch
                    {
                        sqlr.Close();
                    }
                    cnt += 1;
                }
                sqlr.Close();
                cSQ.CloseSQLite();

            }
            return true;
        }
        /// <summary>
        /// Does nothing unless IniMemCodeChg is set. After the ChgTokui rows it adds identity
        /// mappings: the two codes from settings when not empty, then each member code that
        /// getBCTokFromHsTok does not already map, e.g. member code 123 with no ChgTokui row gets
        /// 123 to 123. Member codes must already be loaded, which both callers do by running
        /// ChgMemTableLoad first.
        /// </summary>
        private bool ChgTokuiTableLoad()
        {
            if (!objDM.IniMemCodeChg)
                return true;

            C_SQLiteUtil cSQ = new C_SQLiteUtil();
            SQLiteDataReader sqlr;
            C_ChgTokuiManager objMCG = C_ChgTokuiManager.Instance;

            string hstcod;
            string bctcod;
            string temp;
            bool connect = true;

            if (objMCG.getCount() == 0)
            {
                connect = cSQ.ConnectSQLite(this.objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (!connect)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。"
                        , C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }

                String sql = "SELECT * FROM ChgTokui ORDER BY hstokui;";
                sqlr = cSQ.getRecord(sql);

                if (sqlr == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }

                int cnt = 0;
                while (sqlr.Read())
                {
                    try
                    {
                        hstcod = sqlr["hstokui"].ToString();
                        bctcod = sqlr["bctokui"].ToString();
                        temp = sqlr["reserve"].ToString();
                        objMCG.createUserClass(hstcod, bctcod, temp, cnt + 1);
                    }
                    catch
                    {
                        sqlr.Close();
                    }

                    cnt++;
                }
                sqlr.Close();
                cSQ.CloseSQLite();
                #region 全社の会員の得意先設定対応
                C_ChgMemManager objCMM = C_ChgMemManager.Instance;
                string strCode = "";
                strCode = this.objDM.IniHSAllMemCode;
                // The two settings codes are added without checking for an existing mapping.
                if (strCode != "")
                {
                    objMCG.createUserClass(strCode, strCode, "", objMCG.getCount() + 1);
                }
                strCode = this.objDM.IniTaxFreeMemCode;
                if (strCode != "")
                {
                    objMCG.createUserClass(strCode, strCode, "", objMCG.getCount() + 1);
                }
                for (int i = 0; i < objCMM.getCount(); i++)
                {
                    strCode = objCMM.getInfo(i).Membercode;
                    if (strCode != "")
                    {
                        if (objMCG.getBCTokFromHsTok(strCode) == "")
                        {
                            objMCG.createUserClass(strCode, strCode, "", objMCG.getCount() + 1);
                        }
                    }
                }

                #endregion
            }
            return true;
        }
        // フッタ用テーブル検索
        private bool Uri_DBCDHSTableLoad()
        {
            // Reloads on every call, with no empty-manager check. Each D_BC row lists element
            // numbers in assigned_nos, e.g. "3,5"; each number is looked up in D_HS for item name,
            // type and detail, and the row is registered in objUDBCDHS with these parallel arrays.
            // Any failure returns false and stops loading, keeping the rows already registered.
            C_SQLiteUtil cSQ = new C_SQLiteUtil();
            SQLiteDataReader sqlr = null;
            SQLiteDataReader sqlrD = null;

            int cnt = 0;
            int cnt2 = 0;
            int cnt3;

            int[] uDCDNumArry = new int[1];
            string uDCDRcName;

            int endCnt;
            string[] tyArry = new string[1];
            string[] itArry = new string[1];
            string[] dArry = new string[1];

            bool connect = true;
            bool connect2 = true;

            // ローカルデータベース接続
            connect = cSQ.ConnectSQLite(this.objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
            // connect2 never changes, so only the first connection result decides this.
            if (!connect || !connect2)
            {
                MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。"
                    , C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return false;
            }

            // 主たるデータベースからデータを取得(条件なし、番号順リソート)
            String sql = "SELECT * FROM D_BC ORDER BY uno;";
            sqlr = cSQ.getRecord(sql);

            if (sqlr == null)
            {
                MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return false;
            }

            while (sqlr.Read())
            {
                try
                {
                    // cnt3 is the number of rows registered before this one and is passed as its
                    // position; cnt2 then becomes its 1-based number.
                    cnt3 = cnt2;
                    uDCDRcName = sqlr["name"].ToString().Trim();				// 行両値名の取得
                    string DCDNum = sqlr["assigned_nos"].ToString().Trim();	// 行要素の切出し
                    string[] ss = DCDNum.Split(',');							// 要素番号部分だけ切り出す
                    endCnt = ss.Length;											//ループ回数	
                    // After the previous row set these to null, Array.Resize creates fresh arrays
                    // of endCnt entries for each row.
                    Array.Resize<int>(ref uDCDNumArry, endCnt);					//集合体として配置するために配列を拡張 各要素が対応している
                    Array.Resize<string>(ref tyArry, endCnt);					//要素機能を配列に配置するために配列を拡張 要素番号と対応していることになる 例uDCDNumArry[0] = 1 , tyArry[0]
                    Array.Resize<string>(ref itArry, endCnt);					//各要素からitemname、type、detailを取得
                    Array.Resize<string>(ref dArry, endCnt);
                    for (int i = 0; i < ss.Length; i++)
                    {
                        try
                        {

                            String y = ss[i];						// カンマで切り出した先頭はから文字になる問題対応
                            // An empty piece ends the row: for "3,5," endCnt is 3 but only two
                            // elements are filled, and the third stays 0 and null.
                            if (y == "") break;						// 対応

                            uDCDNumArry[i] = y.ToIntDef(-1);

                            // 上記で配置した各要素をtyArry[i] = type , itArry[i] = itemname, dArry[i] = detail の形で確保
                            sql = "SELECT itemname,type,detail FROM D_HS WHERE uno =" + uDCDNumArry[i] + ";";

                            sqlrD = cSQ.getRecord(sql);
                            if (sqlrD == null)
                            {
                                MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]",
                                C_Const.SQLiteDBName[objDM.IniUsOP], sql), "エラー", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                                Application.Exit();
                                return false;
                            }
                            // If D_HS has no row for the number the entries stay null; if it has
                            // several, the last one read wins.
                            while (sqlrD.Read())
                            {
                                tyArry[i] = sqlrD["type"].ToString().Trim();
                                itArry[i] = sqlrD["itemname"].ToString().Trim();
                                dArry[i] = sqlrD["detail"].ToString().Trim();
                            }
                            sqlrD.Close();
                        }
                        catch
                        {
                            sqlrD.Close();
                            return false;
                        }
                    }

                    cnt2 += 1;

                    // 一連の操作によって取得された情報をインスタンスに登録する、登録がされているインスタンスは別の場所に配置されているグローバル的な
                    // 役割のクラスオブジェクトインスタンスに対して走査が行われる
                    this.objUDBCDHS.createUserClass(cnt3, uDCDRcName, endCnt, uDCDNumArry, itArry, tyArry, dArry, cnt2);
                    // Dropping the references makes the next row allocate new arrays, so the
                    // arrays passed for this row are not overwritten.
                    uDCDNumArry = null;
                    itArry = null;
                    tyArry = null;
                    dArry = null;
                    cnt++;
                }
                catch
                {
                    sqlr.Close();
                    return false;
                }
            }
            sqlr.Close();
            cSQ.CloseSQLite();
            return true;

        }
        // ヘッダ用テーブル検索
        private bool Sii_DBCDHSTableLoad()
        {
            // Same procedure as Uri_DBCDHSTableLoad over the same D_BC table, registering into
            // objSDBCDHS, except that D_HS rows with an empty sno are excluded and their elements
            // stay null.
            C_SQLiteUtil cSQ = new C_SQLiteUtil();
            SQLiteDataReader sqlr = null;
            SQLiteDataReader sqlrD = null;
            int cnt = 0;
            int cnt2 = 0;
            int cnt3;

            int[] sDCDNumArry = new int[1];
            string sDCDRcName;

            int endCnt;
            string[] tyArry = new string[1];
            string[] itArry = new string[1];
            string[] dArry = new string[1];
            bool connect = true;
            bool connect2 = true;

            connect = cSQ.ConnectSQLite(this.objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);

            if (!connect || !connect2)
            {
                MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。"
                    , C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return false;
            }

            String sql = "SELECT * FROM D_BC ORDER BY uno;";
            sqlr = cSQ.getRecord(sql);

            if (sqlr == null)
            {
                MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return false;
            }

            while (sqlr.Read())
            {
                try
                {
                    cnt3 = cnt2;
                    sDCDRcName = sqlr["name"].ToString().Trim();				// 行項値名の取得
                    string DCDNum = sqlr["assigned_nos"].ToString().Trim();	// 行要素の切出し
                    string[] ss = DCDNum.Split(',');
                    endCnt = ss.Length;
                    Array.Resize<int>(ref sDCDNumArry, endCnt);
                    Array.Resize<string>(ref tyArry, endCnt);
                    Array.Resize<string>(ref itArry, endCnt);
                    Array.Resize<string>(ref dArry, endCnt);
                    for (int i = 0; i < ss.Length; i++)
                    {
                        try
                        {
                            String y = ss[i];						// カンマで切り出した先頭はから文字になる問題対応
                            if (y == "") break;						// 対応
                            sDCDNumArry[i] = y.ToIntDef(-1);
                            sql = "SELECT itemname,type,detail FROM D_HS WHERE uno =" + sDCDNumArry[i] + " AND sno <> '';";
                            sqlrD = cSQ.getRecord(sql);
                            if (sqlrD == null)
                            {
                                MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]",
                                C_Const.SQLiteDBName[objDM.IniUsOP], sql), "エラー", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                                Application.Exit();
                                return false;
                            }

                            while (sqlrD.Read())
                            {
                                tyArry[i] = sqlrD["type"].ToString().Trim();
                                itArry[i] = sqlrD["itemname"].ToString().Trim();
                                dArry[i] = sqlrD["detail"].ToString().Trim();
                            }

                            sqlrD.Close();
                        }
                        catch
                        {
                            sqlrD.Close();
                            return false;
                        }
                    }

                    cnt2 += 1;
                    this.objSDBCDHS.createUserClass(cnt3, sDCDRcName, endCnt, sDCDNumArry, itArry, tyArry, dArry, cnt2);
                    sDCDNumArry = null;
                    itArry = null;
                    tyArry = null;
                    dArry = null;
                    cnt += 1;
                }
                catch
                {
                    sqlr.Close();
                    return false;
                }
            }
            sqlr.Close();
            cSQ.CloseSQLite();
            return true;

        }
        /// <summary>
        /// 不良対象ファイルかチェック
        /// </summary>
        private bool chkErrFile(string strFileName)
        {
            // 基本的には取り込むものとして扱う
            bool rtBool = true;
            // データベースから抽出
            C_JnlErrInfo objJ = this.objJErr.getInfoFromTenpo(this.objDM.StrCurTenpo);
            // nullの場合はすでに修復されている
            if (objJ == null)
            {
                rtBool = true;
                return rtBool;
            }
            if (objJ.Sd_file.Trim() == "")
            {
                rtBool = true;
                return rtBool;
            }
            // 不良ファイルか
            // ファイル日付チェック
            rtBool = ChkFileDate(objJ, strFileName);
            return rtBool;

        }
        /// <summary>
        /// Determine whether the given file name is the same or newer than the error file record.
        /// SDYYYYMMDD.CSV形式限定
        /// </summary>
        /// <param name="objJ"></param>
        /// <param name="chkFileName"></param>
        /// <returns></returns>
        public static bool ChkFileDate(C_JnlErrInfo objJ, string chkFileName)
		{
			// Compares characters 2 to 9 of both names. With recorded file SD00000005.CSV,
			// SD00000004.CSV gives false and is moved to Bk, while SD00000005.CSV and
			// SD00000006.CSV give true. Names shorter than ten characters throw.
			bool rtBool = true;

			string strFileName = System.IO.Path.GetFileName(chkFileName);

            string strFIleDateErr = objJ.Sd_file.Substring(2,8);
            string strFIleDate = strFileName.Substring(2,8);			
			
			int intR = 0;
			// 世代管理名は昇順にソート、日付は降順なのでこの形←→
			intR = strFIleDate.CompareTo(strFIleDateErr);
			
			if(intR < 0){rtBool = false; }
			else if(intR == 0){rtBool = true; }
			else{ rtBool = true; }

            return rtBool;
        }

        /// <summary>
        /// 取込中断ファイルからの再取込みをログに出力する
        /// true = スキップする
        /// false = スキップしない
        /// </summary>
        /// <param name="objJ"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public bool ChkSkipRecord(C_JnlErrInfo objJ, ArrayList line)
        {
            // Every path returns false, so no line is skipped; the only effect is one log line,
            // written the first time the file being imported is the recorded failed file.
            bool rtBool = false;
            if (objJ == null) { rtBool = false; return rtBool; }

            if (this.objDM.StrCurImpFileName != objJ.Sd_file) { rtBool = false; return rtBool; }

            if (this.objDM.StrCurImpFileName == objJ.Sd_file && bErrorRetryFile == false)
            {
                this.objLog.Write(string.Format("取込中断ファイルから再取込を行います。ファイル:{0} ", this.objDM.StrCurImpFileName), stdLSLog.LOG_INFO);
                bErrorRetryFile = true;
            }

            return rtBool;
        }
        /// <summary>
        /// Set once and never reset, so the restart message is logged at most once per C_HBUtil
        /// instance.
        /// </summary>
        bool bErrorRetryFile = false;

        // 商品登録用データベースロード
        private bool GoodsTableLoad()
        {
            // Clears and reloads the shared C_BCtoHS_RecManager on every call. Each G_BCtoHS row
            // names its elements in assigned_nos; each number is looked up in G_HStoBC for item
            // name and type. The row is appended at the position equal to the rows added before
            // it, which getItemCol later reports. A failed row closes the reader instead of
            // returning false.
            C_SQLiteUtil cSQ = new C_SQLiteUtil();
            SQLiteDataReader sqlr;
            SQLiteDataReader sqlrD;
            int cnt = 0;
            int cnt2 = 0;
            int cnt3;

            int[] sGDCDNumArry = new int[1];
            string sGDCDRcName;

            string[] tyArry = new string[1];
            string[] itArry = new string[1];
            bool connect = true;
            bool connect2 = true;

            connect = cSQ.ConnectSQLite(this.objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);

            if (!connect || !connect2)
            {
                MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。"
                    , C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return false;
            }

            this.objBCtoHS.clearAllInfo();
            String sql = "SELECT * FROM G_BCtoHS ORDER BY gno;";
            sqlr = cSQ.getRecord(sql);

            if (sqlr == null)
            {
                MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return false;
            }

            while (sqlr.Read())
            {
                try
                {
                    cnt3 = cnt2;
                    sGDCDRcName = sqlr["name"].ToString().Trim();				// 行項値名の取得
                    String DCDNum = (sqlr["assigned_nos"].ToString().Trim());	// 行要素の切出し
                    string[] ss = DCDNum.Split(',');
                    int endCnt = ss.Length;
                    Array.Resize<int>(ref sGDCDNumArry, endCnt);
                    Array.Resize<string>(ref tyArry, endCnt);
                    Array.Resize<string>(ref itArry, endCnt);

                    for (int i = 0; i < ss.Length; i++)
                    {
                        String y = ss[i];						// カンマで切り出した先頭はから文字になる問題対応
                        if (y == "") break;
                        sGDCDNumArry[i] = y.ToIntDef(-1);
                        // If G_HStoBC has no row for the number the entries stay null, so
                        // getItemCol cannot match them.
                        sql = "SELECT itemname,type FROM G_HStoBC WHERE gno =" + sGDCDNumArry[i] + ";";
                        sqlrD = cSQ.getRecord(sql);
                        if (sqlrD == null)
                        {
                            MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]",
                            C_Const.SQLiteDBName[objDM.IniUsOP], sql), "エラー", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                            Application.Exit();
                            return false;
                        }
                        while (sqlrD.Read())
                        {
                            tyArry[i] = sqlrD["type"].ToString().Trim();
                            itArry[i] = sqlrD["itemname"].ToString().Trim();
                        }
                        sqlrD.Close();
                    }

                    cnt2 += 1;
                    this.objBCtoHS.createUserClass(cnt3, sGDCDRcName, endCnt, sGDCDNumArry, itArry, tyArry, cnt2);
                    sGDCDNumArry = null;
                    itArry = null;
                    tyArry = null;
                    cnt += 1;
                }
                catch
                {
                    sqlr.Close();
                }
            }
            sqlr.Close();
            cSQ.CloseSQLite();
            return true;
        }

        /// <summary>
        /// 消費税商品登録用を読み込む
        /// </summary>
        /// <returns></returns>
        private bool GetGmstTableLoad()
        {
            // Loads once, while the manager is empty. The three tables are combined with a TNO
            // column of 1, 2 or 3 naming the source table. Rows need CondID above 0, and tables 2
            // and 3 also need CondID2 above 0. Results are ordered by TNO, and UNION drops rows
            // identical in every column.
            C_SQLiteUtil cSQ = new C_SQLiteUtil();
            SQLiteDataReader sqlr;
            C_GetGmstManager objMCM = C_GetGmstManager.Instance;

            int koumokuno;
            string koumokuname;
            string koumoColName;
            int CondID;
            string CondText;
            int CondID2;
            string temp;
            bool connect = true;
            if (objMCM.getCount() == 0)
            {
                connect = cSQ.ConnectSQLite(this.objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (!connect)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。"
                        , C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }
                String sql = "";
                sql = "SELECT *,1 AS TNO FROM GetGmst1 where CondID > 0 ";
                sql += "union SELECT *,2 AS TNO FROM GetGmst2 where CondID > 0 AND CondID2 > 0 ";
                sql += "union SELECT *,3 AS TNO FROM GetGmst3 where CondID > 0 AND CondID2 > 0 ";
                sql += "ORDER BY TNO ";

                sqlr = cSQ.getRecord(sql);

                if (sqlr == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], sql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }
                int cnt = 0;
                while (sqlr.Read())
                {
                    try
                    {

                        koumokuno = sqlr["koumokuno"].ToString().ToIntDef(0);
                        koumokuname = sqlr["koumokuname"].ToString();
                        koumoColName = sqlr["koumoColName"].ToString();
                        CondID = sqlr["CondID"].ToString().ToIntDef(0);
                        CondText = sqlr["CondText"].ToString();
                        CondID2 = sqlr["CondID2"].ToString().ToIntDef(0);
                        temp = sqlr["reserve"].ToString();
                        objMCM.createUserClass(koumokuno, koumokuname
                            , koumoColName, CondID, CondText, CondID2, temp, cnt + 1);
                    }
                    catch
                    {
                        sqlr.Close();
                    }
                    cnt += 1;
                }
                sqlr.Close();
                cSQ.CloseSQLite();
            }
            return true;
        }
        /// <summary>
        /// ケース商品コード設定あり時利用
        /// </summary>
        /// <returns></returns>
        private bool CaseGoodsTableLoad()
        {
            // Loaded by HSToBC only when IniUseSeqNum is not 0, and only while the manager is
            // empty. A failed query closes the connection and returns false without a message box.
            C_SQLiteUtil cSQ = new C_SQLiteUtil();
            SQLiteDataReader sqlr;
            C_CaseGoodsManager OBJMCG = C_CaseGoodsManager.Instance;
            string caseGCode;
            string goodsCode;
            string goodsName;
            int hstani;
            int itani;
            int hkti;
            bool connect = true;

            if (OBJMCG.getCount() == 0)
            {
                connect = cSQ.ConnectSQLite(this.objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (!connect)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。"
                        , C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return false;
                }

                String sql = "";
                sql = "SELECT * FROM CaseGCode ORDER BY ケース商品コード ";


                sqlr = cSQ.getRecord(sql);

                if (sqlr == null)
                {
                    cSQ.CloseSQLite();
                    return false;
                }
                int cnt = 0;
                while (sqlr.Read())
                {
                    try
                    {
                        caseGCode = sqlr["ケース商品コード"].ToString();
                        goodsCode = sqlr["商品コード"].ToString();
                        goodsName = sqlr["商品名"].ToString();
                        hstani = sqlr["入数"].ToString().ToIntDef(0);
                        itani = sqlr["単価"].ToString().ToIntDef(0);
                        hkti = sqlr["原価"].ToString().ToIntDef(0);

                        OBJMCG.createUserClass(caseGCode, goodsCode
                            , goodsName, hstani, itani, hkti, cnt + 1);
                    }
                    catch
                    {
                        sqlr.Close();
                    }
                    cnt += 1;
                }
                sqlr.Close();
                cSQ.CloseSQLite();
            }
            return true;
        }

        #endregion

        #region その他のプロシージャ
        /// <summary>
        /// ディレクトリ内検索しサイズが0のファイルを移動する
        /// 誤って作成された0KBファイルを問答無用で移動
        /// </summary>
        /// <param name="strDir"></param>
        private void MoveEmptyFile(string strDir)
        {
            // Every CSV that is zero length or whose name starts with GC or CG is moved into Bk,
            // replacing an earlier copy there. The log message is the same in both cases, and
            // strDir must end with a separator.
            FileInfo infFile;
            string fileName1 = "";

            // ディレクトリ内のヌルファイルを探す
            IEnumerable<string> emFiles = Directory.EnumerateFiles(strDir, "*.CSV"
                                            , SearchOption.TopDirectoryOnly);
            foreach (string eF in emFiles)
            {
                fileName1 = System.IO.Path.GetFileName(eF);
                infFile = new FileInfo(eF);
                if (infFile.Length == 0 || fileName1.Substring(0, 2) == "GC" || fileName1.Substring(0, 2) == "CG")
                {
                    if (File.Exists(strDir + @"Bk\" + fileName1))
                    {
                        File.Delete(strDir + @"Bk\" + fileName1);
                    }
                    File.Copy(strDir + fileName1, strDir + @"Bk\" + fileName1);
                    File.Delete(strDir + fileName1);
                    this.objLog.Write(string.Format("0KBのファイルをBKに移動しました ファイル:{0}", fileName1), stdLSLog.LOG_INFO);
                }
            }
        }
        #endregion

        #region HSToBC
        /// <summary>
        /// 展開処理のループ
        /// </summary>
        /// <returns></returns>
        public bool HSToBC()
        {
            // Loads the mapping tables and builds the list of shop codes. Over one SQL Server
            // connection it then exports each master set to direction "1" for those shops.
            bool bErr = false;
            this.objLog.Write("◇◇マスタ 販売管理ソフト → SYLALIXへの変換開始◇◇", stdLSLog.LOG_INFO);
            string strCD;
            string[] cds = new string[1];
            int cnt = 0;

            // テーブルロード
            ChgGenreTableLoad();
            // These loaders skip their work when already loaded, so a run after BCToHS reuses the
            // cached genre, member and customer tables.
            ChgShiireTableLoad();
            ChgMemTableLoad();
            ChgTokuiTableLoad();
            GetGmstTableLoad();
            if (this.objDM.IniUseSeqNum != 0)
            {
                this.CaseGoodsTableLoad();
            }
            // 店舗コードの一覧を作成
            if (!this.objDM.IniTenpoVisorUse)
            {
                for (int i = 0; i < this.objDM.getShopCDCount(); i++)
                {
                    try
                    {
                        cnt += 1;
                        strCD = this.objDM.getShopCD(i);
                        this.objLog.Write("出力対象店舗コード:" + strCD, stdLSLog.LOG_INFO);
                        // cds grows by one entry per shop; with IniTenpoVisorUse the list is the
                        // single code 0000.
                        Array.Resize<string>(ref cds, cnt);
                        cds[cnt - 1] = strCD;
                    }
                    finally
                    {
                    }

                }
            }
            else
            {

                cds[0] = "0000";

            }

            // データベースに接続
            C_SQLServerUtil objSS = new C_SQLServerUtil();
            bool connect;
            connect = objSS.Connect();
            // 接続エラー時の処理
            if (!connect)
            {
                // A failed connection returns before any export and leaves the message in EList.
                string strMsg;
                strMsg = "SQLServerへの接続で失敗しました。HSSetで設定を行ってください。";
                this.objLog.Write(strMsg, stdLSLog.LOG_ERROR);
                this.objDM.EList.Add(strMsg);
                return false;
            }


            // マスタ取込み
            // Each export returns true when it exported its rows, so any false one fails the whole run.
            if ((string)this.objDM.HtMstDirection["SI"] == "1") bErr |= !this.objSuppriler.getMstSiire(objSS, cds);
            if ((string)this.objDM.HtMstDirection["MM"] == "1") bErr |= !this.objCustomer.getMstTokui(objSS, cds);
            if ((string)this.objDM.HtMstDirection["TM"] == "1") bErr |= !this.objShipTo.getMstNounyu(objSS, cds);
            if ((string)this.objDM.HtMstDirection["GM"] == "1") bErr |= !this.objGoods.getMstShohin(objSS, cds);

            // データベースの切断
            objSS.Close();
            objSS = null;

            this.objLog.Write("◆◆マスタ 販売管理ソフト → SYLALIXへの変換終了◆◆", stdLSLog.LOG_INFO);

            return (!bErr);

        }
        #endregion
    }
}
