/*
 * Converts CSV files in both directions between register export files and the sales system, using
 * lookup tables loaded from a SQLite settings database into shared singleton managers. BCToHS
 * first calls InitBCToHS to register the file kinds and fill those managers. It then walks each
 * shop's upload folder, or one download folder, through ImportSelectFile, which picks files by
 * their two-character prefix and the newest date embedded in the name. Each picked file goes to
 * ImportBase, which validates every line, converts the file, backs it up to Bk and deletes it.
 * HSToBC loads its own tables and has the master helpers export for the listed shops. The current
 * shop, folders, error count and messages pass through C_DataManager, so the order in which they
 * are set matters.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;


namespace HSConv
{
    /// <summary>
    /// Holds no conversion state of its own beyond bErrorRetryFile; the tables, error counts and
    /// current-file details live in the singletons below, so two instances of this class share
    /// them.
    /// </summary>
    class C_P_HBUtil
    {
        /// <summary>
        /// objDM carries the run settings and the per-file state that the methods here set and
        /// read: current shop, directories, current import file, IntErrCount, ImportLine and the
        /// message list EList. objCVM and objCVJ hold the registered master and detail file kinds.
        /// </summary>
        private C_DataManager objDM = C_DataManager.Instance;
        private C_LogOutPut objLog = C_LogOutPut.Instance;
        private C_P_ConvMstManager objCVM = C_P_ConvMstManager.Instance;
        private C_P_ConvJnlManager objCVJ = C_P_ConvJnlManager.Instance;
        /// <summary>
        /// Per-instance helpers; objGoods, objCustomer, objSuppriler and objShipTo do the exports
        /// in HSToBC, and objGoods also builds a group master in ImportBase after each converted
        /// file.
        /// </summary>
        private C_P_Mst_Goods objGoods = new C_P_Mst_Goods();
        private C_P_Mst_Customer objCustomer = new C_P_Mst_Customer();
        private C_P_Mst_Supplier objSuppriler = new C_P_Mst_Supplier();
        private C_P_Mst_Staff objStaff = new C_P_Mst_Staff();
        private C_P_Mst_ShipTo objShipTo = new C_P_Mst_ShipTo();
        private C_P_Mst_Bumon objBunrui = new C_P_Mst_Bumon();
        private C_P_Jnl_Details objDetails = new C_P_Jnl_Details();
        /// <summary>
        /// Filled by Sii_DBCDHSTableLoad, Uri_DBCDHSTableLoad and GoodsTableLoad; objJErr holds the
        /// saved detail-import error per shop, which chkErrFile and ChkSkipRecord query.
        /// </summary>
        private C_DBCDHS_Uri_RecManager objUDBCDHS = C_DBCDHS_Uri_RecManager.Instance;
        private C_DBCDHS_Sii_RecManager objSDBCDHS = C_DBCDHS_Sii_RecManager.Instance;
        private C_BCtoHS_RecManager objBCtoHS = C_BCtoHS_RecManager.Instance;
        private C_JnlErrInfoManager objJErr = C_JnlErrInfoManager.Instance;

        /// <summary>
        /// Instance flag read and set only in ChkSkipRecord, so a new C_P_HBUtil starts with it
        /// false and the retry message can appear again.
        /// </summary>
        private bool bErrorRetryFile = false;   // エラー明細取込ファイルの再取込か

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void InitBCToHS()
        {
            // Clearing first lets every run start from an empty kind list. A kind is registered
            // only when its direction entry is the string "0"; a missing key gives null from the
            // Hashtable, which does not equal "0", so that kind is skipped.
            objCVM.clearAllInfo();

            // i numbers the registered kinds consecutively, leaving no gaps for kinds that were
            // skipped. For example, if only SI and MM are "0", SI gets 1 and MM gets 2.
            int i = 0;
            if ((string)objDM.HtMstDirection["BM"] == "0") objCVM.createUserClass("BM", false, -1, i += 1);
            if ((string)objDM.HtMstDirection["SI"] == "0") objCVM.createUserClass("SI", true, -1, i += 1);
            if ((string)objDM.HtMstDirection["SM"] == "0") objCVM.createUserClass("SM", true, -1, i += 1);
            if ((string)objDM.HtMstDirection["MM"] == "0") objCVM.createUserClass("MM", false, -1, i += 1);
            if ((string)objDM.HtMstDirection["TM"] == "0") objCVM.createUserClass("TM", true, -1, i += 1);
            if ((string)objDM.HtMstDirection["GM"] == "0") objCVM.createUserClass("GM", false, -1, i += 1);
            

            // The detail side is cleared and then given the single kind SD, whatever the direction
            // settings are.
            objCVJ.clearAllInfo();
            objCVJ.createUserClass("SD", false, -1, 1);

            //各変換テーブル情報・エラー情報の読み込み
            ChgGenreTableLoad();    // ジャンル区分テーブル
            // Most loaders skip their SQLite read when their manager already holds rows. The two
            // register-system loaders and GoodsTableLoad read the database on every call.
            BmnChgTableLoad();      // 部門テーブル
            // Must run before ChgTokuiTableLoad, which copies member codes out of the member
            // manager this call fills.
            ChgMemTableLoad();      // 会員テーブル
            ChgTokuiTableLoad();    // 取引先テーブル
            ChgKessaiTableLoad();   // 決済名テーブル
            ChgKessai_2TableLoad();   // 決済名テーブル
            Sii_DBCDHSTableLoad();  // レジ系 一時仕入テーブル
            Uri_DBCDHSTableLoad();  // レジ系 一時売上テーブル
            // The saved detail errors loaded here are what chkErrFile consults in ImportSelectFile
            // before any detail file is picked.
            objJErr.SDErrInfoLoad();    // 仕入エラー情報テーブル
            GoodsTableLoad();           // 商品取込設定テーブル
        }

        //-------------------------
        // 拡張メソッド
        //-------------------------
        /// <summary>
        /// BC-HS 変換ガイド
        /// </summary>
        /// <param name="bJnl">明細かどうか</param>
        /// <returns>結果</returns>
        public bool BCToHS(bool bJnl)
        {
            // errflg holds the result of the shop just processed and errflgAll collects the
            // results of all shops; the method reports failure when either is set.
            bool errflg = false;
            bool errflgAll = false;

            objLog.Write(bJnl ? "◇◇明細 SYLALIX → 販売管理ソフトへの変換開始◇◇" : "◇◇マスタ SYLALIX → 販売管理ソフトへの変換開始◇◇", stdLSLog.LOG_INFO);

            //Classの初期化処理
            //各変換テーブル情報・エラー情報の読み込み
            InitBCToHS();
            string strTenpoTmp;
            string strDir = "";
            // Without IniTenpoVisorUse, each configured shop code gets its own folder
            // CDir\<shop>\Up\. The trailing separator is needed because ImportSelectFile appends
            // file names and "Bk\\" straight onto it.
            if (!objDM.IniTenpoVisorUse)
            {
                for (int i = 0; i < objDM.getShopCDCount(); i++)
                {
                    try
                    {
                        strTenpoTmp = objDM.getShopCD(i);
                        // StrCurTenpo and GMDir must be set before ImportSelectFile runs.
                        // chkErrFile and ChkSkipRecord look up the saved error by StrCurTenpo, and
                        // ImportBase passes GMDir to MakeBumonGMst.
                        objDM.StrCurTenpo = strTenpoTmp;
                        strDir = objDM.CDir + "\\" + strTenpoTmp + "\\Up\\";
                        objDM.GMDir = strDir;
                        //商品配信ファイルを作成する
                        errflg = !ImportSelectFile(strDir, bJnl);
                    }
                    catch (Exception ex)
                    {
                        // An exception for one shop is logged, the shop counts as failed and the
                        // loop moves on to the next shop.
                        objLog.Write(string.Format("エラーが発生しました。[{0}]", ex.Message), stdLSLog.LOG_ERROR);
                        errflg = true;
                    }
                    errflgAll |= errflg;
                    // ClearErrJnlInfo is called only after a detail import for the shop had no
                    // errors. After a failure the saved error is kept for chkErrFile to use on the
                    // next run.
                    if (bJnl && !errflg)
                    {
                        objJErr.ClearErrJnlInfo();
                    }
                }
            }
            else
            {
                // With IniTenpoVisorUse there is one folder, CDir\DOWNLOAD\, handled under the
                // fixed shop key TVUSE, so any saved error for it is looked up under that key.
                objDM.StrCurTenpo = "TVUSE";
                strDir = objDM.CDir + "\\DOWNLOAD\\";
                objDM.GMDir = strDir;
                // Unlike the per-shop loop, this call has no try/catch around it, so an exception
                // from it leaves BCToHS without writing the end message.
                errflg = !ImportSelectFile(strDir, bJnl);
                if (bJnl && !errflg)
                {
                    objJErr.ClearErrJnlInfo();
                }
            }
            // strDir still holds the last folder built above, so the sweep of empty and GC/CG
            // files runs on that folder after all imports are done.
            MoveEmptyFile(strDir);
            objLog.Write(bJnl ? "◆◆明細 SYLALIX → 販売管理ソフトへの変換終了◆◆" : "◆◆マスタ SYLALIX → 販売管理ソフトへの変換終了◆◆", stdLSLog.LOG_INFO);

            // Fails when any shop's ImportSelectFile failed.
            return !(errflg || errflgAll);
        }

        /// <summary>
        /// 対象となるファイルを選択し、取込を行います
        /// </summary>
        /// <param name="dir">[I] ディレクトリ</param>
        /// <param name="bJnl">[I] 明細フラグ</param>
        /// <returns>成功失敗</returns>
        public bool ImportSelectFile(string dir, bool bJnl)
        {
            string fileCD; //読み込み対象ファイル
            C_ConvMst cvM;
            C_ConvJnl cvJ; //変換情報インスタンス
            // isErr records whether any attempted file failed. bCheck and bLastDateOnly are set
            // for each candidate file, and bCheck is reset at the end of each pass.
            bool isErr = false;
            bool bCheck = true;         // チェック対象か
            bool bLastDateOnly = true;              // 最新ファイルのみ取込むか
            string strReNamePath = "";              // リネーム先ファイル
            // Holds the distinct bare names of the files that will actually be imported, in the
            // order they were first chosen.
            ArrayList aryProFileName = new ArrayList();

            try
            {
                int myExt = 0;                  //検索ファイルの数
                string[] ProList = null;        //検索ファイルを格納
                string tmp;
                //変換情報から対象ファイルを取得する
                for (int i = 0; i < objCVM.getCount(); i++)
                {
                    // Collects every top-level file whose name starts with a registered master
                    // prefix, whatever bJnl is. The filter for master or detail mode comes later,
                    // through the conversion lookup.
                    var strFileList = Directory.EnumerateFiles(dir, objCVM.getInfo(i).FileNameHead2 + "*.CSV", SearchOption.TopDirectoryOnly);
                    foreach (string fileRead in strFileList)
                    {
                        myExt = myExt + 1;
                        Array.Resize(ref ProList, myExt);       //変換対象ファイルを配列に格納
                        ProList[myExt - 1] = fileRead;
                    }
                }
                // Detail files are collected the same way, but a file older than the shop's saved
                // error file is moved to Bk instead of being imported.
                for (int i = 0; i < objCVJ.getCount(); i++)
                {
                    var strFileList = Directory.EnumerateFiles(dir, objCVJ.getInfo(i).FileNameHead2 + "*.CSV", SearchOption.TopDirectoryOnly);
                    foreach (string fileRead in strFileList)
                    {
                        //エラー明細より古いファイルは取り込まずBkへ退避する
                        if (chkErrFile(fileRead))
                        {
                            myExt = myExt + 1;
                            Array.Resize(ref ProList, myExt);
                            ProList[myExt - 1] = fileRead;
                        }
                        else
                        {
                            // The move is a copy followed by a delete and replaces any file of the
                            // same name in Bk. The Bk subfolder must already exist; otherwise
                            // File.Copy throws and, with no catch here, the exception goes to the
                            // caller.
                            string file = Path.GetFileName(fileRead);
                            if (File.Exists(dir + "Bk\\" + file)) File.Delete(dir + "Bk\\" + file);
                            File.Copy(dir + file, dir + "Bk\\" + file);
                            File.Delete(dir + file);
                        }
                    }
                }

                // Finding no file of any kind counts as success, not as an error.
                if (ProList == null)
                {
                    objLog.Write(string.Format("変換対象のファイルが見つかりませんでした フォルダ:{0}", dir), stdLSLog.LOG_INFO);
                    return true;
                }
                tmp = "";
                for (int i = 0; i < ProList.Count(); i++)
                {
                    tmp = Path.GetFileName(ProList[i]);
                    // The first two characters of the name choose the conversion entry for the
                    // current mode.
                    fileCD = tmp.Substring(0, 2);
                    if (bJnl)
                    {
                        //フラグ管理
                        cvJ = objCVJ.getCVInfoFromCD(fileCD);

                        // When the current mode has no entry for the prefix, bCheck stays false,
                        // so the file is neither imported nor moved and stays in the folder.
                        if (cvJ == null)
                        {
                            bCheck = false;
                        }
                        else
                        {
                            bLastDateOnly = cvJ.LastDateOnly;
                        }
                    }
                    else
                    {
                        //フラグ管理
                        cvM = objCVM.getCVInfoFromCD(fileCD);
                        if (cvM == null)
                        {
                            bCheck = false;
                        }
                        else
                        {
                            bLastDateOnly = cvM.LastDateOnly;
                        }
                    }
                    if (bCheck)
                    {
                        //最新ファイルのみ取込む設定の場合、同種ファイルの最新ファイルだけ見る
                        if (bLastDateOnly)
                        {
                            // Example: with AB00000005.CSV and AB00000012.CSV both listed, the
                            // first pass gets AB00000012.CSV back, moves AB00000005.CSV to Bk and
                            // adds the newer name. The second pass finds the names equal and adds
                            // it again, and addArray drops the duplicate.
                            string HikakuFileName = GetfNewWriteFile(dir, fileCD + "*.CSV"); //ファイル名から分類で検索した同種ファイルの最新ファイル名
                            //ファイル名から分類で検索した同種ファイルの最新ファイル名と、検索対象ファイルの比較
                            if (HikakuFileName != tmp)
                            {
                                //より新しいファイルが存在する：古いファイルを退避
                                if (File.Exists(dir + "Bk\\" + tmp)) File.Delete(dir + "Bk\\" + tmp);
                                File.Copy(dir + tmp, dir + "Bk\\" + tmp);
                                File.Delete(dir + tmp);
                                objLog.Write("より新しいファイルが存在するため削除します" + tmp, stdLSLog.LOG_INFO);
                            }
                            // The newest name is added even on a pass where the current file was
                            // the one moved, which is how a kind with several files ends up
                            // importing only its newest.
                            addArray(ref aryProFileName, HikakuFileName); //処理ファイル配列に入れる。
                        }
                        else
                        {
                            // Without LastDateOnly, every listed file of this kind is imported, in
                            // listing order.
                            addArray(ref aryProFileName, tmp);//Readファイルで見つかったファイル名から処理ファイル配列に入れる。
                        }
                    }
                    //初期化
                    fileCD = "";
                    tmp = "";
                    bCheck = true;

                }


                if (aryProFileName.Count != 0)
                {
                    objLog.Write(string.Format("変換対象のファイルが{0}件見つかりました フォルダ:{1}", aryProFileName.Count, dir), stdLSLog.LOG_INFO);
                    // A shop header goes into EList before the per-file messages that ImportBase
                    // adds; in IniTenpoVisorUse mode there is only one folder, so no header is
                    // added.
                    if (!objDM.IniTenpoVisorUse) objDM.EList.Add("店舗:" + objDM.StrCurTenpo);

                    for (int i = 0; i < aryProFileName.Count; i++)
                    {
                        tmp = aryProFileName[i].ToString();
                        fileCD = tmp.Substring(0, 2);
                        if (bJnl)
                        {
                            // The entry is looked up again from the name. Its FileNameHead2, not
                            // the two-character code, is what ImportBase passes to getJnlObj or
                            // getMstObj.
                            cvJ = objCVJ.getCVInfoFromCD(fileCD);
                            strReNamePath = cvJ.FileNameHead2;
                        }
                        else
                        {
                            cvM = objCVM.getCVInfoFromCD(fileCD);
                            strReNamePath = cvM.FileNameHead2;
                        }

                        // ImportBase resets IntErrCount for each file, so the value read below
                        // belongs to the file that just failed.
                        if (!ImportBase(dir + tmp, strReNamePath, bJnl))
                        {

                            //2012/01/16 オーバーフロー対策 ここから---------------------
                            isErr = true;
                            // A failure that counted errors ends the loop by moving i past the
                            // end, which leaves the remaining files for another run. A failure
                            // with IntErrCount still 0, such as an exception or a file that could
                            // not be deleted, moves on to the next file.
                            if (objDM.IntErrCount > 0)
                            {
                                i = aryProFileName.Count;
                            }
                            //2012/01/16 オーバーフロー対策 ここまで---------------------

                        }
                    }
                }
                else
                {
                    objLog.Write(string.Format("変換対象のファイルが見つかりませんでした フォルダ:{0}", dir), stdLSLog.LOG_INFO);
                    return true;
                }
            }
            finally
            {
            }
            // True only when every attempted file succeeded.
            return !isErr;
        }

        /// <summary>
        /// 引数で受けたファイルパスを変換
        /// </summary>
        /// <param name="filePath">[I]変換元ファイルのフルパス</param>
        /// <param name="idx">[I]定型ファイルの冒頭2文字 カンマ繋ぎで</param>
        /// <param name="bJnl">[I] 明細フラグ</param>
        /// <returns>処理成功可否</returns>
        public bool ImportBase(string filePath, string idx, bool bJnl)
        {

            // tmp is the bare file name, used in messages and to build the Bk path.
            string tmp = Path.GetFileName(filePath);
            bool isErr = false; //ループ脱出フラグ

            C_CsvUtil objCsv = new C_CsvUtil(); //CSV出力用クラス
            string[] lines;
            int allCnt = 0; //全件件数

            //エラーカウント処理
            objDM.IntErrCount = 0;

            //カレントインポートファイル情報をデータマネージャーに保持
            objDM.StrCurImpFilePath = filePath;
            // IntErrCount is reset and the current path and name are published before any
            // conversion call, because the converters and ChkSkipRecord read them from the data
            // manager.
            objDM.StrCurImpFileName = tmp;

            ArrayList line = new ArrayList();
            int lineCnt = 0;
            I_P_Conv conv;
            // idx is a FileNameHead2 value. The detail or master manager turns it into the
            // converter object that checks and writes the data.
            if (bJnl)
            {
                conv = objCVJ.getJnlObj(idx);
            }
            else
            {
                conv = objCVM.getMstObj(idx);
            }
            try
            {
                // The whole file is read as Shift_JIS and kept in memory, so each checked line can
                // be written back into the same array before conversion.
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");
                //ファイル読込
                lines = System.IO.File.ReadAllLines(filePath, enc);
                allCnt = lines.Length; //全件件数をセット
                //エラー件数を 0 で初期化
                objDM.ImportLine = 0;
                string strbuf = "";
                bool bChkSkip = false;
                // A file with no lines skips checking, conversion, backup and deletion and still
                // returns success. A 0-byte file stays in the folder until MoveEmptyFile moves it
                // to Bk.
                if (allCnt > 0)
                {
                    objDM.EList.Add(tmp);

                    for (int i = 0; i < lines.Length; i++)
                    {
                        // Application.DoEvents lets the window handle its messages between lines,
                        // so the form keeps responding during long files.
                        Application.DoEvents();
                        lineCnt++;
                        strbuf = lines[i];
                        // lineCnt counts from 1 and is the line number that ParamCheck receives.
                        line = objCsv.CsvToStrings(strbuf);
                        //取込ファイルとログファイルの情報で取込位置を特定
                        if (bJnl)
                        {
                            // bChkSkip stays false for master imports. ChkSkipRecord, as shown,
                            // always returns false, so every line is checked. A null error record
                            // for the shop means there is nothing to skip.
                            bChkSkip = ChkSkipRecord(objJErr.getInfoFromTenpo(objDM.StrCurTenpo), line);
                        }
                        if (!bChkSkip)
                        {
                            // ParamCheck may change the fields through the ref list. The accepted
                            // fields are turned back into a CSV line that replaces the original
                            // text, so BCtoHS later converts the checked values.
                            if (conv.ParamCheck(lineCnt, ref line))
                            {
                                strbuf = "";
                                objCsv.StringsToCsv(line, ref strbuf);
                                lines[i] = strbuf;
                            }
                            else
                            {
                                //取込中エラー時は明細取込エラーログ出力
                                if (bJnl)
                                {
                                    // The first rejected line stops the checks. For a detail file,
                                    // objJErr, which chkErrFile and ChkSkipRecord query later, is
                                    // first told to save the error.
                                    objJErr.SaveErrJnlInfo();
                                }
                                isErr = true;
                                break;
                            }
                        }
                        // The same ArrayList is reused for every line, so it is cleared here; it
                        // is also empty when BCtoHS receives it below.
                        line.Clear();
                    }
                    if (!isErr)
                    {
                        objLog.Write(tmp + " 取り込み件数 : " + (allCnt - objDM.ImportLine) + "件", stdLSLog.LOG_INFO);
                        // The file counts as converted only when BCtoHS returns true and
                        // IntErrCount is still 0 afterwards.
                        if (conv.BCtoHS(lines, line) && objDM.IntErrCount == 0)
                        {
                            // MakeBumonGMst runs after each converted file, using the folder that
                            // BCToHS stored in GMDir.
                            objGoods.MakeBumonGMst(objDM.GMDir);
                            //CSVファイルをバックアップフォルダに格納
                            string bkFile = filePath.Substring(0, (filePath.Length - tmp.Length)) + "Bk\\" + tmp;
                            try
                            {
                                if (File.Exists(bkFile))
                                {
                                    File.Delete(bkFile);
                                }
                                File.Copy(filePath, bkFile);
                            }
                            catch (Exception ex)
                            {
                                // A failed backup is reported in EList and the log, but the source
                                // file is still deleted below and the file still counts as
                                // imported.
                                string str = String.Format("バックアップディレクトリへのファイル保存に失敗しました [{0}]", tmp);
                                objDM.EList.Add(str);
                                objLog.Write(str + " " + ex.Message, stdLSLog.LOG_ERROR);
                            }

                            //ファイル削除
                            bool delFlg = true;
                            int delCt = 0;

                            // The delete is tried up to four times with no wait between attempts.
                            // On the last failure the file is left in place, so the next run sees
                            // it again, and the file counts as failed.
                            do
                            {
                                try
                                {
                                    File.Delete(filePath);
                                    delFlg = false;
                                }
                                catch
                                {
                                    if (delCt < 3)
                                    {
                                        delCt += 1;
                                    }
                                    else
                                    {
                                        objDM.EList.Add("削除に失敗しました ファイル:" + objDM.StrCurImpFileName);
                                        objLog.Write(string.Format("取込後のファイル削除に失敗しました ファイル:{0}", tmp), stdLSLog.LOG_ERROR);
                                        isErr = true;
                                        break;
                                    }
                                }
                            } while (delFlg);
                        }
                        else
                        {
                            // When conversion fails or errors were counted, the source file is
                            // left in place and false is returned at once.
                            isErr = true;
                            string msg = "エラーが発生したため取込を中止しました ファイル:" + objDM.StrCurImpFileName;
                            objLog.Write(msg, stdLSLog.LOG_INFO);
                            objDM.EList.Add(msg);
                            return !isErr;
                        }
                    }
                    else
                    {
                        // When a line fails its check, the source file is left in place, so the
                        // next run reads it again from its first line.
                        isErr = true;
                        string msg = "エラーが発生したため取込を中止しました ファイル:" + objDM.StrCurImpFileName;
                        objLog.Write(msg, stdLSLog.LOG_ERROR);
                        objDM.EList.Add(msg);
                        return !isErr;
                    }

                }
                else
                {
                    // The name and an empty-file note go into EList, and the method goes on to
                    // return true.
                    objDM.EList.Add(tmp);
                    objDM.EList.Add("空ファイルです");
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading or converting is logged and the file is reported as
                // a failure to the caller.
                isErr = true;
                Console.WriteLine(ex.Message);
                // The exception text goes only to the console; the log and EList get a fixed
                // message naming the current file.
                string msg = "変換対象のファイル操作でエラーが発生しました ファイル:" + objDM.StrCurImpFileName;
                objLog.Write(msg, stdLSLog.LOG_ERROR);
                objDM.EList.Add(msg);
            }
            return !isErr;
        }


        /// <summary>
        /// HS-BC 変換ガイド
        /// </summary>
        /// <returns></returns>
        public bool HSToBC()
        {
            bool isErr = false;
            objLog.Write("◇◇マスタ 販売管理ソフト → SYLALIXへの変換開始◇◇", stdLSLog.LOG_INFO);
            string s;
            string[] tenpo = new string[1];
            int tt = 0;

            //GetMstグループ情報の読み込み
            ChgGenreTableLoad();
            //変換テーブル情報の読み込み
            ChgShiireTableLoad();
            ChgMemTableLoad();
            ChgTokuiTableLoad();
            GetGmstTableLoad();

            //店舗コードリストの更新
            if (!objDM.IniTenpoVisorUse)
            {
                // Shop codes are copied into tenpo, which grows by one slot per shop; with no shop
                // codes it keeps its one null slot.
                int i = 0; //ループカウンタ
                while (i < objDM.getShopCDCount())
                {
                    try
                    {
                        tt += 1;
                        s = objDM.getShopCD(i);
                        objLog.Write("出力対象店舗コード" + ":" + s, stdLSLog.LOG_INFO);
                        Array.Resize(ref tenpo, tt);     //変換対象店舗を配列に格納
                        tenpo[tt - 1] = s;
                    }
                    finally
                    {
                    }
                    i++;
                }
            }
            else
            {
                // In IniTenpoVisorUse mode, every export gets the single shop code "0000".
                tenpo[0] = "0000";
            }

            // Only kinds whose direction is "1" (sales system to register) are exported. Each
            // export returns true when it exported its rows, so any false one fails the whole run.
            if ((string)objDM.HtMstDirection["SI"] == "1") isErr |= !objSuppriler.getMstSiire(tenpo);
            if ((string)objDM.HtMstDirection["MM"] == "1") isErr |= !(objCustomer.getMstTokui(tenpo));
            if ((string)objDM.HtMstDirection["TM"] == "1") isErr |= !(objShipTo.getMstNounyu(tenpo));
            if ((string)objDM.HtMstDirection["GM"] == "1") isErr |= !(objGoods.getMstShohin(tenpo));

            objLog.Write("◆◆マスタ 販売管理ソフト → SYLALIXへの変換終了◆◆", stdLSLog.LOG_INFO);

            return !isErr;
        }

        /// <summary>
        /// 新規ファイル名を取得
        /// </summary>
        /// <param name="path">配置先パス</param>
        /// <param name="filename">ファイル名</param>
        /// <returns>名称</returns>
        public static string GetfNewWriteFile(string path, string filename)
        {
            // Returns the bare name of the matching file whose characters 3 to 10 sort highest, or
            // an empty string when nothing matches. Every matching name needs at least ten
            // characters, or Substring throws ArgumentOutOfRangeException.
            string upfname = "";
            //存在するファイル群から、日付情報（8byte）が新しいファイルを決定
            DirectoryInfo di = new DirectoryInfo(path);
            FileInfo[] fi = di.GetFiles(filename);
            //ファイル情報がある時だけ処理をする
            if (fi.Length > 0)
            {
                //ディクショナリを作る（固定ファイル名＋日付情報）
                Dictionary<string, string> dic = new Dictionary<string, string>();
                foreach (FileInfo fr in fi)
                {
                    // Names from one directory listing are distinct, so Add does not meet a
                    // repeated key.
                    dic.Add(fr.Name, fr.Name.Substring(2, 8));	//ファイル名の3文字目から8文字で日付情報
                }

                // The first entry seeds the maximum. It is then compared with itself, which gives
                // 0 and changes nothing.
                bool firstloop = true;
                string MaxDate = "";
                foreach (KeyValuePair<string, string> kvp in dic)
                {
                    //ループ含め、初回は比較しない
                    if (firstloop)
                    {
                        MaxDate = kvp.Value;
                        upfname = kvp.Key;
                        firstloop = false;
                    }
                    // 比較
                    // iIndexはintなので0が返ると同じ値、1が返ると大きい値,-1が返ると小さい値ということになります。
                    int iIndex = 0;
                    // The comparison is on text, so "00000012" beats "00000005" because the digit
                    // strings have equal length. When two keys are equal, the file met first is
                    // kept.
                    iIndex = MaxDate.CompareTo(kvp.Value);
                    if (iIndex < 0)
                    {
                        // 比較対象より大きい場合
                        upfname = kvp.Key;
                        MaxDate = kvp.Value;
                    }
                    else if (iIndex == 0)
                    {
                        // 比較対象と同じ時
                        continue;
                    }
                }
            }
            else
            {
                return upfname;
            }
            return upfname;
        }
        /// <summary>
        /// 配列にない時だけArrayListに格納
        /// </summary>
        /// <param name="aryFileList">[IO] 格納先</param>
        /// <param name="strValue">[I] 判定する文字列</param>
        private void addArray(ref ArrayList aryFileList, string strValue)
        {
            // Linear search by string value. A name already present leaves the list unchanged, so
            // each name appears once and keeps the position where it was first added.
            for (int i = 0; i < aryFileList.Count; i++)
            {
                if (strValue == aryFileList[i].ToString())
                {
                    return;
                }
            }
            aryFileList.Add(strValue);
        }

        /// <summary>
        /// ジャンル区分テーブル情報の読込
        /// </summary>
        /// <returns></returns>
        private bool ChgGenreTableLoad()
        {
            C_SQLiteUtil cSQLite = new C_SQLiteUtil();
            C_ChgGenreManager objChgGenreManager = C_ChgGenreManager.Instance;
            string sHsdiv, sBcgenre, sReserve1, sTaxrate, sTaxflag;
            bool bRet = true;

            // Reads only while the manager is empty, so later calls in the same process reuse the
            // rows already loaded.
            if (objChgGenreManager.getCount() == 0)
            {
                // The database path is CDir plus the name that IniUsOP picks from
                // C_Const.SQLiteDBName.
                bRet = cSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (bRet == false)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。", C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Application.Exit asks the message loop to close but does not stop this
                    // method, which returns false right after.
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                // クエリ文字列の作成
                string strSql = "SELECT * FROM ChgGenre ORDER BY hsdiv;";

                //クエリの実行
                SQLiteDataReader reader = cSQLite.getRecord(strSql);
                if (reader == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                // Row i gets index i + 1, so indexes count from 1 in reading order, which follows
                // hsdiv.
                int i = 0; //ループカウンタ
                while (reader.Read())
                {
                    try
                    {
                        sHsdiv = "";
                        sBcgenre = "";
                        sReserve1 = "";
                        sTaxrate = "";
                        sTaxflag = "";

                        // リーダーチェック
                        if (3 <= reader.FieldCount)
                        {
                            sHsdiv = reader["hsdiv"].ToString();
                            sBcgenre = reader["bcgenre"].ToString();
                            sReserve1 = reader["reserve"].ToString();
                        }
                        if (5 <= reader.FieldCount)
                        {
                            sTaxrate = reader["taxrate"].ToString();
                            sTaxflag = reader["taxflag"].ToString();
                        }
                        objChgGenreManager.createUserClass(sHsdiv, sBcgenre, sReserve1, sTaxrate, sTaxflag, i + 1);
                    }
                    catch
                    {
                        reader.Close();
                    }
                    i++;
                }
                reader.Close();
                cSQLite.CloseSQLite();
            }
            return true;

        }

        /// <summary>
        /// 仕入分類テーブル情報の読込
        /// </summary>
        /// <returns></returns>
        private bool ChgShiireTableLoad()
        {
            C_SQLiteUtil cSQLite = new C_SQLiteUtil();
            C_ChgShiireManager objChgShiireManager = C_ChgShiireManager.Instance;
            string sHsshiire, sBcshiire, sReserve;
            bool bRet = true;

            if (objChgShiireManager.getCount() == 0)
            {
                bRet = cSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (bRet == false)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。", C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                // クエリ文字列の作成
                string strSql = "SELECT * FROM ChgShiire ORDER BY hsshiire;";
                //クエリの実行
                SQLiteDataReader reader = cSQLite.getRecord(strSql);
                if (reader == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                int i = 0; //ループカウンタ
                while (reader.Read())
                {
                    try
                    {
                        // 2014/03/07 ST-0181 Ver5.4.0.2対応
                        sHsshiire = reader["hsshiire"].ToString();
                        sBcshiire = reader["bcshiire"].ToString();
                        sReserve = reader["reserve"].ToString();
                        objChgShiireManager.createUserClass(sHsshiire, sBcshiire, sReserve, i + 1);
                    }
                    catch
                    {
                        reader.Close();
                    }
                    i++;
                }
                reader.Close();

                cSQLite.CloseSQLite();

                // After the table rows, one extra entry mapping "0" to "0" with an empty reserve
                // is added at the next index. It is added only on the first load, inside the count
                // check.
                objChgShiireManager.createUserClass("0", "0", "", objChgShiireManager.getCount() + 1);
            }

            return true;
        }

        /// <summary>
        /// 部門チェンジテーブル情報の読込
        /// </summary>
        /// <returns>成功判定</returns>
        private bool BmnChgTableLoad()
        {
            C_SQLiteUtil cSQLite = new C_SQLiteUtil();
            C_BmnChgManager objBmnChgManager = C_BmnChgManager.Instance;
            string sBc_scode, sHs_bcode, sHs_bmselect, sHs_scode, sHs_memcode, sReserve;
            bool bRet = true;

            if (objBmnChgManager.getCount() == 0)
            {
                bRet = cSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (bRet == false)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。", C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                // クエリ文字列の作成
                string strSql = "SELECT * FROM CngBmn ORDER BY bc_scode;";

                //クエリの実行
                SQLiteDataReader reader = cSQLite.getRecord(strSql);
                if (reader == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                int i = 0; //ループカウンタ
                while (reader.Read())
                {
                    try
                    {
                        // Each CngBmn row is copied field by field. ChgMemTableLoad reads the same
                        // table but keeps only bc_scode, hs_memcode and reserve.
                        sBc_scode = reader["bc_scode"].ToString();
                        sHs_bcode = reader["hs_bcode"].ToString();
                        sHs_bmselect = reader["hs_bmselect"].ToString();
                        sHs_scode = reader["hs_scode"].ToString();
                        sHs_memcode = reader["hs_memcode"].ToString();
                        sReserve = reader["reserve"].ToString();

                        objBmnChgManager.createUserClass(sBc_scode, sHs_bcode, sHs_bmselect, sHs_scode, sHs_memcode, sReserve, i + 1);
                    }
                    catch
                    {
                        reader.Close();
                    }
                    i++;
                }
                reader.Close();
                cSQLite.CloseSQLite();
            }
            return true;
        }

        /// <summary>
        /// 会員別チェンジテーブル情報の読込
        /// </summary>
        /// <returns>成功判定</returns>
        private bool ChgMemTableLoad()
        {
            C_SQLiteUtil cSQLite = new C_SQLiteUtil();
            C_ChgMemManager objChgMemManager = C_ChgMemManager.Instance;
            string sChgBmn, sHsBmn, sReserve;
            bool bRet = true;

            if (objChgMemManager.getCount() == 0)
            {
                bRet = cSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (bRet == false)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。", C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                // クエリ文字列の作成
                string strSql = "SELECT * FROM CngBmn ORDER BY bc_scode;";

                //クエリの実行
                SQLiteDataReader reader = cSQLite.getRecord(strSql);
                if (reader == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                int i = 0; //ループカウンタ
                while (reader.Read())
                {
                    try
                    {
                        // Keys each entry on bc_scode and keeps hs_memcode and reserve as its
                        // values.
                        sChgBmn = reader["bc_scode"].ToString();
                        sHsBmn = reader["hs_memcode"].ToString();
                        sReserve = reader["reserve"].ToString();

                        objChgMemManager.createUserClass(sChgBmn, sHsBmn, sReserve, i + 1);
                    }
                    catch
                    {
                        reader.Close();
                    }
                    i++;
                }
                reader.Close();
                cSQLite.CloseSQLite();
            }
            return true;
        }

        /// <summary>
        /// 取引先別チェンジテーブル情報の読込
        /// </summary>
        /// <returns>成功判定</returns>
        private bool ChgTokuiTableLoad()
        {
            // When IniMemCodeChg is off, the method returns at once and leaves the customer
            // mapping manager as it is.
            if (!objDM.IniMemCodeChg) return true;

            C_SQLiteUtil cSQLite = new C_SQLiteUtil();
            C_ChgTokuiManager objChgTokui = C_ChgTokuiManager.Instance;
            string sBCToku, sHsToku, sReserve;
            bool bRet = true;

            if (objChgTokui.getCount() == 0)
            {
                bRet = cSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (bRet == false)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。", C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                // クエリ文字列の作成
                string strSql = "SELECT * FROM ChgTokui ORDER BY hstokui;";

                //クエリの実行
                SQLiteDataReader reader = cSQLite.getRecord(strSql);
                if (reader == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                int i = 0; //ループカウンタ
                while (reader.Read())
                {
                    try
                    {
                        sHsToku = reader["hstokui"].ToString();
                        sBCToku = reader["bctokui"].ToString();
                        sReserve = reader["reserve"].ToString();
                        // createUserClass receives hstokui before bctokui.
                        objChgTokui.createUserClass(sHsToku, sBCToku, sReserve, i + 1);
                    }
                    catch
                    {
                        reader.Close();
                    }
                    i++;
                }
                reader.Close();
                cSQLite.CloseSQLite();

                // The additions below happen only on the first load, inside the count check, and
                // each one maps a code to itself.
                C_ChgMemManager objChgMem = C_ChgMemManager.Instance;

                // 会員柔軟対応 2014/05/09 ST-02
                // 全件コード
                string strHSAllMemCode = "";
                strHSAllMemCode = objDM.IniHSAllMemCode;
                // An empty setting adds nothing; a non-empty one maps that code to itself at the
                // next index.
                if (strHSAllMemCode != "")
                {
                    objChgTokui.createUserClass(strHSAllMemCode, strHSAllMemCode, "", objChgTokui.getCount() + 1);
                }

                // 非課税コード
                string strTaxFreeMemCode = "";
                strTaxFreeMemCode = objDM.IniTaxFreeMemCode;
                if (strTaxFreeMemCode != "")
                {
                    objChgTokui.createUserClass(strTaxFreeMemCode, strTaxFreeMemCode, "", objChgTokui.getCount() + 1);
                }

                // Every non-empty member code from the member manager becomes a mapping to itself,
                // unless getBCTokFromHsTok already finds it. That skips codes present in ChgTokui
                // or added just above. The member manager must be filled before this point.
                for (int j = 0; j < objChgMem.getCount(); j++)
                {
                    strTaxFreeMemCode = objChgMem.getInfo(j).Membercode;
                    if (strTaxFreeMemCode != "")
                    {
                        if (objChgTokui.getBCTokFromHsTok(strTaxFreeMemCode) == "")
                        {
                            objChgTokui.createUserClass(strTaxFreeMemCode, strTaxFreeMemCode, "", objChgTokui.getCount() + 1);
                        }
                    }
                }
            }

            return true;
        }

        // 売上連携情報ファイルを入力/2009/11/06
        /// <summary>
        /// 一時売上テーブル情報の読込
        /// </summary>
        /// <returns></returns>
        private bool Uri_DBCDHSTableLoad()
        {
            // These five flags are cleared on every call and then set from the assigned_nos lists
            // read below.
            objDM.ProCodeassigned = false;
            objDM.CardComp = false;
            objDM.Tekiyou = false;
            objDM.Tekiyouassigned = false;
            objDM.BCTekiyou = -1;
            C_SQLiteUtil cSQLite = new C_SQLiteUtil();
            SQLiteDataReader reader = null;
            SQLiteDataReader reader1 = null;
            int Cnt = 0;
            int objCnt = 0;
            int j;
            int[] Code = new int[1];
            string sName, sAssigned_nos;
            int sUno;
            string[] sItemname = new string[1];
            string[] sDetail = new string[1];
            string[] sType = new string[1];
            bool bRet = true;
            bool bRet1 = true;

            // Unlike the master loaders, there is no count check here, so the D_BC table is read
            // on every call.
            bRet = cSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
            if (bRet == false || bRet1 == false)
            {
                MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。", C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Windows.Forms.Application.Exit();
                return false;
            }

            // クエリ文字列の作成
            string strSql = "SELECT * FROM D_BC ORDER BY uno;";

            // クエリの実行
            reader = cSQLite.getRecord(strSql);
            if (reader == null)
            {
                MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Windows.Forms.Application.Exit();
                return false;
            }

            // 読み込んだデータのセットを繰り返す
            while (reader.Read())
            {
                try
                {
                    int i = Cnt;
                    sName = reader["name"].ToString().Trim();
                    sAssigned_nos = reader["assigned_nos"].ToString().Trim();
                    // uno is parsed twice. sUno falls back to 0 and is compared with 61 below;
                    // intUno is trimmed first, falls back to -1 and is stored in BCTekiyou.
                    sUno = Util.C_Util.ToIntDef(reader["uno"].ToString(), 0);
                    string temp = reader["uno"].ToString().Trim();
                    int intUno = Util.C_Util.ToIntDef(temp, -1);

                    // assigned_nos is a comma-separated list of D_HS uno values. "3,5,,7" splits
                    // into four cells, and the empty third cell ends the loop, so positions 2 and
                    // 3 keep their defaults of 0 and null while the length passed on is still 4.
                    string[] Assigned_nos = sAssigned_nos.Split(',');
                    int Assigned_Len = Assigned_nos.Length;

                    Array.Resize(ref Code, Assigned_Len);
                    Array.Resize(ref sItemname, Assigned_Len);
                    Array.Resize(ref sType, Assigned_Len);
                    Array.Resize(ref sDetail, Assigned_Len);

                    for (j = 0; j < Assigned_nos.Length; j++)
                    {
                        try
                        {
                            string Cell = Assigned_nos[j];

                            // Cells are compared as strings. A "40" in any row sets
                            // ProCodeassigned, and a "38" sets Tekiyou and stores the row's uno in
                            // BCTekiyou, so the last row containing "38" decides BCTekiyou.
                            if (Cell == "40")
                            {
                                objDM.ProCodeassigned = true;
                            }

                            if (Cell == "38")
                            {
                                objDM.Tekiyou = true;
                                objDM.BCTekiyou = intUno;
                            }
                            if (Cell == "")
                            {
                                break;
                            }
                            // In the row whose uno is 61, each non-empty cell sets the two
                            // assigned flags again: "40" sets ProCodeassigned, "38" sets
                            // Tekiyouassigned, and any other value clears both. A later cell with
                            // another value therefore undoes an earlier match in that row.
                            if (sUno == 61 && Cell != "")
                            {
                                if (Cell == "40")
                                {
                                    objDM.ProCodeassigned = true;
                                }
                                else if (Cell == "38")
                                {
                                    objDM.Tekiyouassigned = true;
                                }
                                else
                                {
                                    objDM.ProCodeassigned = false;
                                    objDM.Tekiyouassigned = false;
                                }
                            }
                            

                            if (Cell == "38")
                            {
                                objDM.Tekiyou = true;
                            }

                            // A cell that is not a number becomes -1 and is still used in the D_HS
                            // query.
                            Code[j] = Util.C_Util.ToIntDef(Cell, -1);

                            // Code[j] is an int, so the SQL text built here contains only a number
                            // at that point.
                            strSql = "SELECT itemname,type,detail FROM D_HS WHERE uno =" + Code[j] + ";";

                            // クエリの実行
                            reader1 = cSQLite.getRecord(strSql);
                            if (reader1 == null)
                            {
                                MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                System.Windows.Forms.Application.Exit();
                                return false;
                            }

                            // When several D_HS rows share the uno, the last one read fills this
                            // position; when none does, the position keeps its default.
                            while (reader1.Read())
                            {
                                sType[j] = reader1["type"].ToString().Trim();
                                sItemname[j] = reader1["itemname"].ToString().Trim();
                                sDetail[j] = reader1["detail"].ToString().Trim();
                            }
                            reader1.Close();
                        }
                        catch
                        {
                            // Any exception while filling one position ends the whole load with
                            // false, keeping only the rows registered before it.
                            reader1.Close();
                            return false;
                        }
                    }
                    objCnt = objCnt + 1;
                    // i and objCnt are the row's position among registered rows, counted from 0
                    // and from 1.
                    objUDBCDHS.createUserClass(i, sName, Assigned_Len, Code, sItemname, sType, sDetail, objCnt);
                    // Setting the arrays to null makes the next row's Array.Resize allocate new
                    // arrays instead of reusing the ones just passed to createUserClass.
                    Code = null;
                    sItemname = null;
                    sType = null;
                    sDetail = null;
                    Cnt = Cnt + 1;
                }
                catch
                {
                    reader.Close();
                    return false;
                }
            }
            reader.Close();
            cSQLite.CloseSQLite();

            return true;
        }

        // 仕入連携情報ファイルを追加
        /// <summary>
        /// 一時仕入テーブル情報の読込
        /// </summary>
        /// <returns></returns>
        private bool Sii_DBCDHSTableLoad()
        {
            C_SQLiteUtil cSQLite = new C_SQLiteUtil();
            SQLiteDataReader reader = null;
            SQLiteDataReader reader1 = null;
            int Cnt = 0;
            int objCnt = 0;
            int j;
            int[] Code = new int[1];
            string sName, sAssigned_nos;
            string[] sItemname = new string[1];
            string[] sDetail = new string[1];
            string[] sType = new string[1];
            bool bRet = true;
            bool bRet1 = true;

            // Walks D_BC the same way as Uri_DBCDHSTableLoad, without the flag handling, and also
            // reads it on every call.
            bRet = cSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
            if (bRet == false || bRet1 == false)
            {
                MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。", C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Windows.Forms.Application.Exit();
                return false;
            }

            // クエリ文字列の作成
            string strSql = "SELECT * FROM D_BC ORDER BY uno;";

            // クエリの実行
            reader = cSQLite.getRecord(strSql);
            if (reader == null)
            {
                MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Windows.Forms.Application.Exit();
                return false;
            }

            // 読み込んだデータのセットを繰り返す
            while (reader.Read())
            {
                try
                {
                    int i = Cnt;
                    sName = reader["name"].ToString().Trim();
                    sAssigned_nos = reader["assigned_nos"].ToString().Trim();


                    string[] Assigned_nos = sAssigned_nos.Split(',');

                    int Assigned_Len = Assigned_nos.Length;

                    Array.Resize(ref Code, Assigned_Len);
                    Array.Resize(ref sItemname, Assigned_Len);
                    Array.Resize(ref sType, Assigned_Len);
                    Array.Resize(ref sDetail, Assigned_Len);

                    for (j = 0; j < Assigned_nos.Length; j++)
                    {
                        try
                        {
                            string Cell = Assigned_nos[j];

                            if (Cell == "")
                            {
                                break;
                            }

                            Code[j] = Util.C_Util.ToIntDef(Cell, -1);

                            // Unlike the sales query, this one also requires a non-empty sno, so a
                            // code whose D_HS rows all have an empty sno leaves its position at
                            // the default.
                            strSql = "SELECT itemname,type,detail FROM D_HS WHERE uno =" + Code[j] + " AND sno <> '';";

                            // クエリの実行
                            reader1 = cSQLite.getRecord(strSql);
                            if (reader1 == null)
                            {
                                MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                System.Windows.Forms.Application.Exit();
                                return false;
                            }

                            while (reader1.Read())
                            {
                                sType[j] = reader1["type"].ToString().Trim();
                                sItemname[j] = reader1["itemname"].ToString().Trim();
                                sDetail[j] = reader1["detail"].ToString().Trim();
                            }
                            reader1.Close();
                        }
                        catch
                        {
                            reader1.Close();
                            return false;
                        }
                    }

                    objCnt = objCnt + 1;

                    // 仕入伝票項目対応
                    cnvSiireDenItemName(ref sItemname);
                    // Item names have already been replaced with their purchase-side names by
                    // cnvSiireDenItemName before the row is registered.
                    objSDBCDHS.createUserClass(i, sName, Assigned_Len, Code, sItemname, sType, sDetail, objCnt);

                    // Cleared for the same reason as in Uri_DBCDHSTableLoad, so the next row gets
                    // new arrays.
                    Code = null;
                    sItemname = null;
                    sType = null;
                    sDetail = null;
                    Cnt = Cnt + 1;
                }
                catch
                {
                    reader.Close();
                    return false;
                }
            }
            reader.Close();

            cSQLite.CloseSQLite();

            return true;
        }

        //===【カーソル返品エラー対応】 認証エラーファイル確認待避 START

        /// <summary>
        /// エラーファイル名の確認
        /// </summary>
        /// <param name="strFileName">ファイル名</param>
        /// <returns>Boolean</returns>
        private bool chkErrFile(string strFileName)
        {
            // Returns true when the file may be imported. With no saved error for the current
            // shop, or a saved error with a blank Sd_file, every file passes; otherwise
            // ChkFileDate decides. StrCurTenpo must already name the shop whose folder is being
            // read.
            bool bReturn = true;

            //--変換情報の作成
            C_JnlErrInfo cUriErrInfo;

            // エラー明細情報インスタンスの生成（店舗で検索）
            cUriErrInfo = objJErr.getInfoFromTenpo(objDM.StrCurTenpo);
            if (cUriErrInfo == null)
            {
                bReturn = true;
                return bReturn;
            }


            if (cUriErrInfo.Sd_file.Trim() == "")
            {
                bReturn = true;
                return bReturn;
            }

            else
            {
                bReturn = ChkFileDate(cUriErrInfo, strFileName);
                return bReturn;
            }

        }

        /// <summary>
        /// エラーファイル名の確認
        /// </summary>
        /// <param name="objJ">エラー明細インスタンス</param>
        /// <param name="chkFileName">確認するファイル</param>
        /// <returns>Boolean</returns>
        public static bool ChkFileDate(C_JnlErrInfo objJ, string chkFileName)
        {
            // Compares characters 3 to 10 of both names as text and refuses the file only when its
            // part sorts before the saved error file's. Example: with SD00000010.CSV saved,
            // SD00000009.CSV gives false, while SD00000010.CSV and SD00000011.CSV give true. Both
            // names need at least ten characters.
            bool isRet = true;
            string jnlfile = Path.GetFileName(chkFileName);      // ファイル名の取得

            string Ename = objJ.Sd_file.Substring(2, 8);
            string Fname = jnlfile.Substring(2, 8);
            int iCmp = 0;
            iCmp = Fname.CompareTo(Ename);

            if (iCmp < 0)
            {
                // 比較対象より小さい場合
                isRet = false;
            }
            else if (iCmp == 0)
            {
                // 比較対象と同じ時
                isRet = true;
            }
            else
            {
                // 比較対象より大きい場合
                isRet = true;
            }

            return isRet;
        }

        /// <summary>
        /// ファイル名チェック
        /// </summary>
        /// <param name="objJ">エラー明細インスタンス</param>
        /// <param name="line">インポート中の行</param>
        /// <returns></returns>
        public bool ChkSkipRecord(C_JnlErrInfo objJ, ArrayList line)
        {
            // 返り値
            // true:スキップ対象、false：取込対象
            bool bResult = false;
            // A shop with no saved error has nothing to skip.
            if (objJ == null) return bResult;
            // Only the file named in the shop's saved error leads to the retry handling; any other
            // file returns here.
            if (objDM.StrCurImpFileName != objJ.Sd_file)
            {
                // 異なるファイルのため、チェック対象外
                bResult = false;
                return bResult;
            }

            // 再取込かのフラグチェック
            if (objDM.StrCurImpFileName == objJ.Sd_file)
            {
                // The retry message is logged once per instance, because the flag is set here and
                // never reset.
                if (bErrorRetryFile == false)
                {
                    objLog.Write(string.Format("取込中断ファイルから再取込を行います。ファイル:{0} ", objDM.StrCurImpFileName), stdLSLog.LOG_INFO);
                    bErrorRetryFile = true;
                }

            }

            return bResult;
        }
        //===【カーソル返品エラー対応】 ここまで

        // 2014/02/05/ST-0181 商品取込み設定条件（動的SQL対応） ここから---------------------
        /// <summary>
        /// 商品取込設定テーブル情報の読込
        /// </summary>
        /// <returns></returns>
        private bool GoodsTableLoad()
        {
            C_SQLiteUtil cSQLite = new C_SQLiteUtil();
            SQLiteDataReader reader = null;
            SQLiteDataReader reader1 = null;
            int Cnt = 0;
            int objCnt = 0;
            int j;
            int[] Code = new int[1];
            string sName, sAssigned_nos;
            string[] sItemname = new string[1];
            string[] sType = new string[1];
            bool bRet = true;
            bool bRet1 = true;

            bRet = cSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
            if (bRet == false || bRet1 == false)
            {
                MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。", C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Windows.Forms.Application.Exit();
                return false;
            }

            // The manager is cleared before reading, so every call rebuilds the G_BCtoHS rows
            // instead of adding to them.
            objBCtoHS.clearAllInfo();
            // クエリ文字列の作成
            string strSql = "SELECT * FROM G_BCtoHS ORDER BY gno;";

            // クエリの実行
            reader = cSQLite.getRecord(strSql);
            if (reader == null)
            {
                MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Windows.Forms.Application.Exit();
                return false;
            }

            // 読み込んだデータのセットを繰り返す
            while (reader.Read())
            {
                try
                {
                    int i = Cnt;
                    sName = reader["name"].ToString().Trim();
                    sAssigned_nos = reader["assigned_nos"].ToString().Trim();


                    // Each G_BCtoHS row lists G_HStoBC gno values separated by commas. An empty
                    // cell ends the row, and each listed gno supplies the type and itemname for
                    // its position.
                    string[] Assigned_nos = sAssigned_nos.Split(',');
                    int Assigned_Len = Assigned_nos.Length;

                    Array.Resize(ref Code, Assigned_Len);
                    Array.Resize(ref sItemname, Assigned_Len);
                    Array.Resize(ref sType, Assigned_Len);

                    for (j = 0; j < Assigned_nos.Length; j++)
                    {

                        string Cell = Assigned_nos[j];

                        if (Cell == "")
                        {
                            break;
                        }

                        Code[j] = Util.C_Util.ToIntDef(Cell, -1);

                        // Code[j] is an int, so only a number goes into the SQL text; when several
                        // rows match, the last one read fills the position.
                        strSql = "SELECT itemname,type FROM G_HStoBC WHERE gno =" + Code[j] + ";";

                        // クエリの実行
                        reader1 = cSQLite.getRecord(strSql);
                        if (reader1 == null)
                        {
                            MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            System.Windows.Forms.Application.Exit();
                            return false;
                        }
                        while (reader1.Read())
                        {
                            sType[j] = reader1["type"].ToString().Trim();
                            sItemname[j] = reader1["itemname"].ToString().Trim();
                        }
                        reader1.Close();
                    }
                    objCnt = objCnt + 1;

                    objBCtoHS.createUserClass(i, sName, Assigned_Len, Code, sItemname, sType, objCnt);

                    // Set to null so the next row's Array.Resize allocates new arrays rather than
                    // reusing those just registered.
                    Code = null;
                    sItemname = null;
                    sType = null;
                    Cnt = Cnt + 1;
                }
                catch
                {
                    reader.Close();
                }
            }
            reader.Close();
            cSQLite.CloseSQLite();
            return true;
        }
        // 2014/02/05/ST-0181 商品取込み設定条件（動的SQL対応） ここまで---------------------

        /// <summary>
        /// 仕入伝票項目 項目名変換
        /// </summary>
        /// <param name="itemname"></param>
        private void cnvSiireDenItemName(ref string[] itemname)
        {
            // 仕入伝票項目対応
            for (int i = 0; i < itemname.Length; i++)
            {
                // Renames sales-side item names to purchase-side names in place, so a position
                // holding TokuisakiCode comes out as ShiresakiCode. Null, empty and unlisted names
                // are left as they are.
                if (itemname[i] == null || itemname[i] == "")
                {
                }
                else if (itemname[i] == "Uriagebi")
                {
                    itemname[i] = "Shirebi";
                }
                else if (itemname[i] == "Seikyubi")
                {
                    itemname[i] = "Seisanbi";
                }
                else if (itemname[i] == "TokuisakiCode")
                {
                    itemname[i] = "ShiresakiCode";
                }
                else if (itemname[i] == "TokuisakiMei1")
                {
                    itemname[i] = "ShiresakiMei1";
                }
                else if (itemname[i] == "TokuisakiMei2")
                {
                    itemname[i] = "ShiresakiMei2";
                }
                else if (itemname[i] == "TokuisakiHojinBango")
                {
                    itemname[i] = "ShiresakiHojinBango";
                }
                else if (itemname[i] == "SyatenCode")
                {
                    itemname[i] = "ShiharaisakiCode";
                }
                else if (itemname[i] == "MitsumoriJuchuNo")
                {
                    itemname[i] = "ChumonNo";
                }
                else if (itemname[i] == "HyojunKakaku")
                {
                    itemname[i] = "HyojunShireTanka";
                }
                else if (itemname[i] == "SyokonKeisan")
                {
                    itemname[i] = "SyokanKeisan";
                }
                else if (itemname[i] == "UriageKomoku1")
                {
                    itemname[i] = "ShireKomoku1";
                }
                else if (itemname[i] == "UriageKomoku2")
                {
                    itemname[i] = "ShireKomoku2";
                }
                else if (itemname[i] == "UriageKomoku3")
                {
                    itemname[i] = "ShireKomoku3";
                }
                else if (itemname[i] == "SyukaShiji")
                {
                    itemname[i] = "NyukaShiji";
                }
                else if (itemname[i] == "JuchuHeaderId")
                {
                    itemname[i] = "HachuHeaderId";
                }
                else if (itemname[i] == "JuchuSequence")
                {
                    itemname[i] = "HachuSequence";
                }
                else if (itemname[i] == "NyukinzumiFlag")
                {
                    // 項目名称変更
                    itemname[i] = "ShiharaizumiFlag";
                }
                else
                {
                }
            }
        }

        // 代表コード24項目対応
        /// <summary>
        /// 決済名称テーブル情報の読込
        /// </summary>
        /// <returns></returns>
        private bool ChgKessaiTableLoad()
        {
            C_SQLiteUtil cSQLite = new C_SQLiteUtil();
            SQLiteDataReader reader = null;

            C_ChgKessaiManager objChgKessaiManager = C_ChgKessaiManager.Instance;
            string sBCKessai, sKessainame, sKessaicode, sReserve;
            bool bRet = true;

            // Everything below, including creating and seeding the table, happens only while the
            // manager is empty.
            if (objChgKessaiManager.getCount() == 0)
            {
                bRet = cSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (bRet == false)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。", C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                // ②ChgKessai
                string strSql = "";
                // Creates ChgKessai when the database lacks it, so the seed checks below also work
                // on a database without that table.
                strSql = "CREATE TABLE IF NOT EXISTS ChgKessai";
                strSql += "(";
                strSql += "bckessai INTEGER NOT NULL PRIMARY KEY, ";   // BC決済名   
                strSql += "kessainame CHAR(30), ";   					// 決済名
                strSql += "kessaicode CHAR(10), ";   					// 決済コード                
                strSql += "reserve CHAR(30)";
                strSql += ");";
                cSQLite.Exec(strSql);

                // 確認用
                strSql = "SELECT * FROM ChgKessai where bckessai = '9';";
                // Seeding is split into two blocks, each guarded by a lookup of one key. The first
                // block is inserted when key 9 is missing and the second when key 16 is missing,
                // so a database gets only the block it lacks.
                reader = cSQLite.getRecord(strSql);
                // A StepCount of 0 on the lookup is taken to mean the key is missing.
                if (reader.StepCount == 0)
                {
                    strSql = "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('9','WeChatPay','100');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('10','Alipay','110');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('11','Bitcoin(bitFlyer)','120');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('12','Bitcoin(bifFlyer)分返金','120');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('13','Bitcoin(Coincheck)','130');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('14','Bitcoin(Coincheck)分返金','130');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('15','d払い','140');";
                    cSQLite.Exec(strSql);
                }
                reader.Close();

                // 2014/03/07 ST-0181 Ver5.4.0.2対応 start
                strSql = "SELECT * FROM ChgKessai where bckessai = '16';";
                reader = cSQLite.getRecord(strSql);
                if (reader.StepCount == 0)
                {
                    reader.Close();
                    strSql = "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('16','PayPay','150');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('17','楽天ペイ','160');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('18','LINEPay','170');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('19','auPay','180');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('20','J-CoinPay','190');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('21','メルペイ','200');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('22','銀嶺QRコード','210');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('23','AlipayHK','220');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('24','KakaoPay','230');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('25','JKOPAY','240');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('26','VIA','250');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('27','LiiV','260');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('28','Touch’n Go','270');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('29','その他スマホ決済','280');";
                    strSql += "INSERT INTO ChgKessai (bckessai,kessainame,kessaicode) VALUES";
                    strSql += "('30','EZ-Link','290');";
                    cSQLite.Exec(strSql);
                }
                reader.Close();
                // 2014/03/07 ST-0181 Ver5.4.0.2対応 end

                strSql = "SELECT * FROM ChgKessai ORDER BY bckessai;";

                // The whole table, seeded rows and any other rows, is then loaded in bckessai
                // order with indexes counting from 1.
                reader = cSQLite.getRecord(strSql);
                if (reader == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                int i = 0; //ループカウンタ

                while (reader.Read())
                {
                    try
                    {
                        sBCKessai = reader["bckessai"].ToString();
                        sKessainame = reader["kessainame"].ToString();
                        sKessaicode = reader["kessaicode"].ToString();
                        sReserve = reader["reserve"].ToString();

                        objChgKessaiManager.createUserClass(sBCKessai, sKessainame, sKessaicode, sReserve, i + 1);
                    }
                    catch
                    {
                        reader.Close();
                    }
                    i++;
                }
                reader.Close();

                cSQLite.CloseSQLite();
            }

            return true;
        }

        /// <summary>
        /// 決済名称テーブル情報（非課税）の読込(UnZeiKess)
        /// </summary>
        /// <returns></returns>
        private bool ChgKessai_2TableLoad()
        {
            C_SQLiteUtil cSQLite = new C_SQLiteUtil();
            SQLiteDataReader reader = null;

            C_ChgKessaiManager objChgKessaiManager_2 = C_ChgKessaiManager.Instance;
            string sBCKessai, sKessainame, sKessaicode, sReserve;
            bool bRet = true;

            // Uses the same singleton as ChgKessaiTableLoad but its separate _2 count and create
            // methods, so the two tables fill separate lists in one manager. ChgKessai_2 is read
            // as it is, with no create or seed step.
            if (objChgKessaiManager_2.getCount_2() == 0)
            {
                bRet = cSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (bRet == false)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。", C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                string strSql = "";

                strSql = "SELECT * FROM ChgKessai_2 ORDER BY bckessai;";

                reader = cSQLite.getRecord(strSql);
                if (reader == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                int i = 0; //ループカウンタ

                while (reader.Read())
                {
                    try
                    {
                        sBCKessai = reader["bckessai"].ToString();
                        sKessainame = reader["kessainame"].ToString();
                        sKessaicode = reader["kessaicode"].ToString();
                        sReserve = reader["reserve"].ToString();

                        objChgKessaiManager_2.createUserClass_2(sBCKessai, sKessainame, sKessaicode, sReserve, i + 1);
                    }
                    catch
                    {
                        reader.Close();
                    }
                    i++;
                }
                reader.Close();

                cSQLite.CloseSQLite();
            }

            return true;
        }
        /// <summary>
        /// 商品マスタ条件変換テーブルの読込
        /// </summary>
        /// <returns></returns>
        private bool GetGmstTableLoad()
        {
            C_SQLiteUtil cSQLite = new C_SQLiteUtil();
            SQLiteDataReader reader = null;

            C_GetGmstManager objGetGmstManager = C_GetGmstManager.Instance;
            int no, condID, condID2;
            string koumokuNm, koumokuColNm, condText, reserve;
            bool bRet = true;

            if (objGetGmstManager.getCount() == 0)
            {
                bRet = cSQLite.ConnectSQLite(objDM.CDir + C_Const.SQLiteDBName[objDM.IniUsOP]);
                if (bRet == false)
                {
                    MessageBox.Show(string.Format("{0} がありません。HSSetで設定を行ってください。", C_Const.SQLiteDBName[objDM.IniUsOP]), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                // クエリ文字列の作成
                string strSql = "";
                // Combines three condition tables and tags each row with its table number in TNO.
                // Table 1 needs CondID > 0, and tables 2 and 3 also need CondID2 > 0. UNION drops
                // rows that match in every column, which can only happen within one table because
                // TNO differs between them, and ORDER BY TNO puts table 1 rows first.
                strSql = "SELECT *,1 AS TNO FROM GetGmst1 where CondID > 0 ";
                strSql += "union SELECT *,2 AS TNO FROM GetGmst2 where CondID > 0 AND CondID2 > 0 ";
                strSql += "union SELECT *,3 AS TNO FROM GetGmst3 where CondID > 0 AND CondID2 > 0 ORDER BY TNO; ";

                //クエリの実行
                reader = cSQLite.getRecord(strSql);
                if (reader == null)
                {
                    MessageBox.Show(string.Format("{0}が読み込めませんでした。\r\nSQL:[{1}]", C_Const.SQLiteDBName[objDM.IniUsOP], strSql), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

                int i = 0; //ループカウンタ
                while (reader.Read())
                {
                    try
                    {
                        // ToIntDef gets 0 as its default for each numeric column.
                        no = Util.C_Util.ToIntDef(reader["koumokuno"].ToString(), 0);
                        koumokuNm = reader["koumokuname"].ToString();
                        koumokuColNm = reader["koumoColName"].ToString();
                        condID = Util.C_Util.ToIntDef(reader["CondID"].ToString(), 0);
                        condText = reader["CondText"].ToString();
                        condID2 = Util.C_Util.ToIntDef(reader["CondID2"].ToString(), 0);
                        reserve = reader["reserve"].ToString();
                        objGetGmstManager.createUserClass(no, koumokuNm, koumokuColNm, condID, condText, condID2, reserve, i + 1);
                    }
                    catch
                    {
                        reader.Close();
                    }
                    i++;
                }
                reader.Close();
                cSQLite.CloseSQLite();
            }

            return true;
        }

        /// <summary>
        /// 空ファイル・対象外ファイルをBkへ移動
        /// </summary>
        /// <param name="strDir">[I] ディレクトリ</param>
        private void MoveEmptyFile(string strDir)
        {
            // Runs after the imports, over the top level of strDir. Every .CSV file that is 0
            // bytes long, or whose name starts with GC or CG whatever its size, is copied into Bk,
            // replacing a file of the same name there, and then deleted.
            string file = "";
            //フォルダ内のCSVファイルを列挙します。
            var arr = Directory.EnumerateFiles(strDir, "*.CSV", SearchOption.TopDirectoryOnly);
            foreach (string item in arr)
            {
                //ファイル名取得
                file = Path.GetFileName(item);
                FileInfo finfo = new FileInfo(item);
                //0KBのファイルか対象種別のファイル以外はスルー
                if (finfo.Length == 0 || (file.Substring(0, 2) == "GC" || file.Substring(0, 2) == "CG"))
                {
                    file = Path.GetFileName(item);
                    //退避フォルダにファイル有り
                    if (File.Exists(strDir + "Bk\\" + file)) File.Delete(strDir + "Bk\\" + file);
                    File.Copy(strDir + file, strDir + "Bk\\" + file);
                    File.Delete(strDir + file);
                    objLog.Write(string.Format("0KBのファイルをBKに移動しました ファイル:{0}", file), stdLSLog.LOG_INFO);
                }
            }
        }
   }
}
