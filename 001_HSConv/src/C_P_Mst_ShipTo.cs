/*
 * Moves warehouse master records ("MasterSoko") between CSV text and the integration application
 * reached through objDM.TormetoApp. On import, ShipToParamCheck validates each parsed row and
 * counts header rows. ShipToMasterBCtoHS then looks up each code with ExistCheck, which fills the
 * shared SokoCode and Kosinbi fields, and sends a one-record XML to Create or Modify. On export,
 * getMstNounyu fetches every record and writes those updated after the stored TM_GetDate to one
 * Shift_JIS CSV per shop code. It saves the new time and file sequence to the INI file only when
 * every selected record was written. Import errors are logged, added to objDM.EList and end the
 * import at the failing row.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Collections;
using System.Windows.Forms;

using TORMETO.ApplicationIntegration;
using Util;
using System.IO;

namespace HSConv
{
    class C_P_Mst_ShipTo : I_P_Conv
    {
        /// <summary>
        /// Header names in column order. A row whose first field equals StoItem[0] is treated as
        /// the header row and skipped by both import methods, and the export writes these same nine
        /// names as its header line.
        /// </summary>
        private string[] StoItem = { "会社コード", "店舗コード", "店舗名", "店舗略称", "住所", "ＴＥＬ", "ＦＡＸ", "郵便番号", "切出日時" };
        /// <summary>
        /// Per-row state shared with ExistCheck. Both fields are cleared before each lookup, and
        /// ExistCheck overwrites them with the stored record's values when the code exists, so they
        /// are only meaningful after that call.
        /// </summary>
        private string SokoCode;
        private string Kosinbi;
        private C_DataManager objDM = C_DataManager.Instance;
        private C_LogOutPut objLog = C_LogOutPut.Instance;
        private C_CsvUtil objCSV = new C_CsvUtil();

        public bool BCtoHS(string[] file, ArrayList line)
        {
            return ShipToMasterBCtoHS(file, line);
        }

        public bool ParamCheck(int lno, ref ArrayList line)
        {
            return ShipToParamCheck(lno, ref line);
        }

        /// <summary>
        /// Imports each raw CSV line in order, creating records whose code is not found and
        /// modifying those that are. The line argument is only a scratch variable, since each row
        /// is re-parsed from file. The first failure returns false after earlier rows were already
        /// sent; full success logs the created and updated counts.
        /// </summary>
        public bool ShipToMasterBCtoHS(string[] file, ArrayList line)
        {
            bool blnExist = true;
            // inti counts the data rows handled so far, so inti + 1 in messages is the 1-based
            // position of the failing data row. Header rows leave through continue before the
            // increment and are not counted.
            int inti = 0, intIns = 0, intUpd = 0, intTemp;
            string errMSG;
            string strXmlIn = "";

            for (int intj = 0; intj < file.Length; intj++)
            {
                try
                {
                    // Lets the WinForms message loop run between rows so the window stays
                    // responsive during a long import.
                    System.Windows.Forms.Application.DoEvents();

                    string tmpLine = "";

                    strXmlIn = "";
                    blnExist = true;

                    tmpLine = file[intj];
                    line = new ArrayList(objCSV.CsvToStrings(tmpLine));

                    //項目名行読み飛ばし
                    if (line[0].ToString() == StoItem[0]) { continue; }

                    //必要な項目を取得
                    string tmpstr1 = line[1] as string;
                    // Column 1 is converted to an integer with -1 passed as the default.
                    // intTemp.ToString() is what gets looked up and sent, so the code goes out as
                    // plain decimal text with no leading zeros.
                    intTemp = C_Util.ToIntDef(tmpstr1, -1);

                    string tmpstr2 = line[2] as string;
                    // Cleared here so a value left by the previous row's ExistCheck cannot leak
                    // into this row's XML.
                    SokoCode = "";
                    Kosinbi = "";

                    // For an existing code, ExistCheck replaces SokoCode with the stored code and
                    // sets Kosinbi, so the Modify request carries the stored Kosinbi. For a new
                    // code Kosinbi stays empty and its element is omitted.
                    blnExist = ExistCheck(intTemp.ToString());
                    //倉庫コードが存在しない場合は取込値をセットする
                    if (blnExist == false)
                    {
                        SokoCode = intTemp.ToString();
                    }


                    // Builds XML of the form ArrayOfBEMasterSoko/BEMasterSoko. SokoCode is always
                    // present, while SokoMei and Kosinbi appear only when non-empty. For a new
                    // code 12 named Name the result is
                    // <ArrayOfBEMasterSoko><BEMasterSoko><SokoCode>12</SokoCode><SokoMei>Name</SokoMei></BEMasterSoko></ArrayOfBEMasterSoko>.
                    MSXML2.DOMDocument60 doc = new MSXML2.DOMDocument60();

                    //ルート要素の作成
                    MSXML2.IXMLDOMNode xrootnode = doc.createElement("ArrayOfBEMasterSoko");

                    MSXML2.IXMLDOMNode xnode = doc.createElement("BEMasterSoko");

                    MSXML2.IXMLDOMNode xnode2 = doc.createElement("SokoCode");
                    xnode2.text = SokoCode;
                    xnode.appendChild(xnode2);

                    if (tmpstr2 != "")
                    {
                        xnode2 = doc.createElement("SokoMei");
                        xnode2.text = tmpstr2;
                        xnode.appendChild(xnode2);
                    }

                    if (Kosinbi != "")
                    {
                        xnode2 = doc.createElement("Kosinbi");
                        xnode2.text = Kosinbi;
                        xnode.appendChild(xnode2);
                    }


                    xrootnode.appendChild(xnode);
                    doc.appendChild(xrootnode);
                    strXmlIn = doc.xml;

                    if (blnExist == false)
                    {
                        IIntegratedResult intRes = null;
                        try
                        {
                            intRes = objDM.TormetoApp.Create("MasterSoko", strXmlIn);
                            // Counted as soon as Create returns. A non-success status returns
                            // false below, so the count is only reported when every row succeeded.
                            intIns = intIns + 1;
                        }
                        catch (Exception ex)
                        {
                            errMSG = (inti + 1).ToString() + "件目でエラーが発生しました eMsg=" +ex.Message + " ファイル:" + objDM.StrCurImpFileName;
                            objLog.Write(errMSG, LogMsgType.Error);
                            objDM.EList.Add(errMSG);
                            objDM.IntErrCount = objDM.IntErrCount + 1;
                            return false;
                        }

                        if (intRes.Status == IntegratedStatus.Success)
                        {
                            //// 作成成功
                            //// ※必要に応じて取得することが可能: intRes.BusinessValue
                        }
                        else
                        {
                            //// 作成失敗

                            // エラーメッセージの出力
                            Console.WriteLine(intRes.ErrorMessage);
                            // The business value of a failed result is loaded as a result list,
                            // replacing the request XML in doc, and the ErrorMessage of its first
                            // entry goes to the log and error list.
                            doc.loadXML(intRes.BusinessValue);
                            MSXML2.IXMLDOMNodeList nodeList = doc.selectNodes("ArrayOfBEPelrinixIntegrationResultOfBEMasterSoko/BEPelrinixIntegrationResultOfBEMasterSoko");
                            errMSG = (inti + 1).ToString() + "件目でエラーが発生しました eMsg=" + nodeList[0].selectSingleNode("ErrorMessage").text + " ファイル:" + objDM.StrCurImpFileName;
                            objLog.Write(errMSG, LogMsgType.Error);
                            objDM.EList.Add(errMSG);
                            objDM.IntErrCount = objDM.IntErrCount + 1;

                            return false;
                        }
                    }
                    else
                    {
                        IIntegratedResult intRes = null;
                        try
                        {
                            intRes = objDM.TormetoApp.Modify("MasterSoko", strXmlIn);
                            intUpd = intUpd + 1;
                        }
                        catch (Exception ex)
                        {
                            errMSG = (inti + 1).ToString() + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
                            objLog.Write(errMSG, LogMsgType.Error);
                            objDM.EList.Add(errMSG);
                            objDM.IntErrCount = objDM.IntErrCount + 1;

                            return false;
                        }

                        if (intRes.Status == IntegratedStatus.Success)
                        {
                            //// 更新成功
                            //// ※必要に応じて取得することが可能: intRes.BusinessValue
                        }
                        else
                        {
                            //// 更新失敗

                            // エラーメッセージの出力
                            Console.WriteLine(intRes.ErrorMessage);
                            // Same error extraction as the Create path, applied to the Modify
                            // result.
                            doc.loadXML(intRes.BusinessValue);
                            MSXML2.IXMLDOMNodeList nodeList = doc.selectNodes("ArrayOfBEPelrinixIntegrationResultOfBEMasterSoko/BEPelrinixIntegrationResultOfBEMasterSoko");
                            errMSG = (inti + 1).ToString() + "件目でエラーが発生しました eMsg=" + nodeList[0].selectSingleNode("ErrorMessage").text + " ファイル:" + objDM.StrCurImpFileName;
                            objLog.Write(errMSG, LogMsgType.Error);
                            objDM.EList.Add(errMSG);
                            objDM.IntErrCount = objDM.IntErrCount + 1;

                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures outside the two integration calls, such as a row with fewer
                    // than three columns or an exception from the ExistCheck lookup, and ends the
                    // import the same way.
                    errMSG = (inti + 1).ToString() + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
                    objLog.Write(errMSG, LogMsgType.Error);
                    objDM.EList.Add(errMSG);
                    objDM.IntErrCount = objDM.IntErrCount + 1;
                    return false;
                }

                inti++;
            }

            // Reached only when every row succeeded.
            errMSG = string.Format("取込完了 新規：{0}件  更新：{1}件", intIns, intUpd);
            objLog.Write(errMSG, LogMsgType.Normal);
            objDM.EList.Add(errMSG);

            return true;
        }

        /// <summary>
        /// Validates one parsed row before import, using lno as the line number shown in messages.
        /// Header rows return true and advance objDM.ImportLine. Invalid data writes an error,
        /// increments IntErrCount and returns false.
        /// </summary>
        public bool ShipToParamCheck(int lno, ref ArrayList line)
        {
            string tmpstr = "";
            int tmpInt = 0;

            tmpstr = line[0] as string;
            if (tmpstr != StoItem[0])
            {
                // The full column count is checked only when lno equals ImportLine. That value is
                // the first data line, because each header row advances it. Sto_Num is 9. Other
                // rows must at least hold every column read below.
                if ((line.Count < (int)eShipTo.Sto_Num && lno == objDM.ImportLine) || line.Count <= (int)eShipTo.Sto_SName)
                {
                    string errMSG = string.Format("項目数が不正なため取込を中止します 項目数:{0}", line.Count) + " ファイル:" + objDM.StrCurImpFileName;
                    objLog.Write(errMSG, LogMsgType.Error);
                    objDM.EList.Add(errMSG);
                    objDM.IntErrCount++;
                    return false;
                }
            }
            else
            {
                objDM.ImportLine++;
                return true;
            }

            // The store code must be at most four characters and parse as an int. For example,
            // "0012" passes, "12345" fails on length and "12A" fails on parsing.
            tmpstr = line[(int)eShipTo.Sto_SCode] as string;
            if (4 < tmpstr.Length || int.TryParse(tmpstr, out tmpInt) == false)
            {
                string errMSG = string.Format("値が不正なため取込を中止します 行：{0} {1} 内容：{2}", lno, "エラー項目:" + StoItem[(int)eShipTo.Sto_SCode], line[(int)eShipTo.Sto_SCode]) + " ファイル:" + objDM.StrCurImpFileName;
                objLog.Write(errMSG, LogMsgType.Error);
                objDM.EList.Add(errMSG);
                objDM.IntErrCount++;
                return false;
            }

            tmpstr = line[(int)eShipTo.Sto_SName] as string;
            if (tmpstr == "")
            {
                string errMSG = string.Format("値が不正なため取込を中止します 行：{0} {1} 内容：{2}", lno, "エラー項目:" + StoItem[(int)eShipTo.Sto_SName], "値が空です") + " 倉庫コード:" + line[1].ToString() + " ファイル:" + objDM.StrCurImpFileName;
                objLog.Write(errMSG, LogMsgType.Error);
                objDM.EList.Add(errMSG);
                objDM.IntErrCount++;
                return false;
            }
            else
            {
                // A name longer than 30 by C_Util.LenB is cut with C_Util.MidB to 30. The
                // shortened value is written back into the caller's list.
                if (30 < C_Util.LenB(tmpstr))
                {
                    line[(int)eShipTo.Sto_SName] = C_Util.MidB(tmpstr, 0, 30);
                }
            }

            return true;
        }

        /// <summary>
        /// Exports warehouse records changed since the stored TM_GetDate to one new "TM" CSV per
        /// entry in shopCode. Returns true when Find succeeded and returned at least one record,
        /// even if the files are deleted afterwards. Returns false on a Find exception or an empty
        /// or failed result, and in that case no file is written.
        /// </summary>
        public bool getMstNounyu( string[] shopCode)
        {
            IIntegratedResult resFind = null;
            MSXML2.IXMLDOMNodeList xnodelist = null;

            MSXML2.DOMDocument60 doc = new MSXML2.DOMDocument60();

            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            StreamWriter[] sw = new StreamWriter[1];

            int MaxValue = 0;
            string[] cols = new string[9];
            int colmax = 9;
            string sb;

            bool flg = false;
            int errMax = 0;
            bool bkFlg = false;
            string[] newFile = new string[1];
            string files = "";
            string outMsg = "";

            try
            {
                resFind = objDM.TormetoApp.Find("MasterSoko");
            }
            catch (Exception ex)
            {
                string errMSG = "エラーが発生しました eMsg=" + ex.Message;
                objLog.Write(errMSG, LogMsgType.Error);
                objDM.EList.Add(errMSG);
                return false;
            }


            // An empty result arrives as the exact text "<ArrayOfBEMasterSoko />", so it is
            // compared as a string before any parsing.
            if (resFind.Status == IntegratedStatus.Success && resFind.BusinessValue != "<ArrayOfBEMasterSoko />")
            {

                // One file name and one writer per shop code, in the same order as shopCode.
                Array.Resize(ref newFile, shopCode.Length);
                Array.Resize(ref sw, shopCode.Length);
                Array.Resize(ref newFile, shopCode.Length);

                doc.loadXML(resFind.BusinessValue);

                if (doc.firstChild.hasChildNodes())
                {
                    xnodelist = doc.selectNodes("ArrayOfBEMasterSoko/BEMasterSoko");
                }

                for (int i = 0; i < shopCode.Length; i++)
                {
                    string path;
                    // Without IniTenpoVisorUse each shop gets its own Down folder under CDir; with
                    // it, every shop's file goes to the shared TRANS folder.
                    if (objDM.IniTenpoVisorUse == false)
                    {
                        path = objDM.CDir + "\\" + shopCode[i] + "\\Down\\";
                    }
                    else
                    {
                        path = objDM.CDir + "\\TRANS\\";
                    }

                    // C_Util.getFileName builds the name from the "TM" prefix, the folder and
                    // IniTMCsvRenban. After the loop, files holds the last shop's name, which
                    // later supplies the TM_Renban value saved to the INI file.
                    files = C_Util.getFileName("TM", path, objDM.IniTMCsvRenban);
                    newFile[i] = files;
                    if (!File.Exists(newFile[i]))
                    {
                        // Both branches open the file for appending in Shift_JIS.
                        sw[i] = new StreamWriter(files, true, enc);
                    }
                    else
                    {
                        sw[i] = new StreamWriter(files, true, enc);
                    }

                    // ヘッダー情報を書き込みPCAPOS側の倉庫名称を更新される
                    sw[i].WriteLine("\"会社コード\",\"店舗コード\",\"店舗名\",\"店舗略称\",\"住所\",\"ＴＥＬ\",\"ＦＡＸ\",\"郵便番号\",\"切出日時\"");
                }

                for (int intj = 0; intj < xnodelist.length; intj++)
                {
                    System.Windows.Forms.Application.DoEvents();

                    cols = new string[9];
                    cols[0] = "";
                    cols[1] = "";
                    cols[2] = "";
                    cols[3] = "";
                    cols[4] = "";
                    cols[5] = "";
                    cols[6] = "";
                    cols[7] = "";
                    cols[8] = "";
                    // The record's Kosinbi is reformatted as "yyyy-MM-dd HH:mm:ss.fff", the same
                    // format saved to TM_GETDATE. When IniTM_GetDate holds that format, the
                    // zero-padded strings compare in time order, so ret < 0 selects records
                    // updated after the last complete export.
                    DateTime kosinbi = DateTime.Parse(xnodelist[intj].selectSingleNode("Kosinbi").text);
                    //取得した更新日付を判定する。
                    int ret = objDM.IniTM_GetDate.CompareTo(kosinbi.ToString("yyyy-MM-dd HH:mm:ss.fff"));

                    if (ret < 0)
                    {
                        // The start message is logged only while MaxValue is 1. That happens when
                        // a newer record is reached after exactly one row has been written, so a
                        // run that writes a single row does not log it.
                        if (MaxValue == 1)
                        {
                            outMsg = string.Format("{0}の抽出処理開始 ", "倉庫マスタ");
                            objDM.EList.Add(outMsg);
                            objLog.Write(outMsg, LogMsgType.Normal);
                        }

                        // Only company, code and name are filled; the other six columns are
                        // written as empty quoted fields.
                        cols[0] = objDM.IniCompany; //会社コード
                        cols[1] = xnodelist[intj].selectSingleNode("SokoCode").text;
                        cols[2] = xnodelist[intj].selectSingleNode("SokoMei").text;


                        errMax = 0;
                        // Validation failures are logged but do not stop the loop. They set bkFlg
                        // instead, which later discards every file from this run.
                        if (C_Util.CheckSuji(cols[1], "4") == false)
                        {
                            string errMSG = string.Format("倉庫マスタ 値が不正です。{0} [{1}]", "SokoCode(倉庫コード)", cols[1]);
                            objLog.Write(errMSG, LogMsgType.Error);
                            objDM.EList.Add(errMSG);
                            errMax++;
                        }

                        if (cols[2] == "")
                        {
                            string errMSG = string.Format("倉庫マスタ 値が不正です。{0} [{1}]", "SokoMei(倉庫名称)", cols[2]) +
                                            " 倉庫コード [" + cols[1] + "]";
                            objLog.Write(errMSG, LogMsgType.Error);
                            objDM.EList.Add(errMSG);
                            errMax++;
                        }
                        else
                        {
                            // Names longer than 20 by Length are cut with C_Util.SubstringB to 20.
                            if (cols[2].Length > 20)
                            {
                                cols[2] = C_Util.SubstringB(cols[2], 0, 20);
                            }
                        }

                        if (errMax == 0)
                        {
                            // Each valid record goes to every shop's file as nine quoted fields
                            // joined by eight commas. With cols[0] to cols[2] set to C, 12 and
                            // Name, the line is "C","12","Name","","","","","","". MaxValue counts
                            // records, not lines across files.
                            for (int i = 0; i < shopCode.Length; i++)
                            {
                                sb = "";
                                for (int intm = 0; intm < colmax; intm++)
                                {
                                    // Ｔxtファイルを出力する為に、項目に引用符をつける
                                    sb += "\"" + cols[intm] + "\"";
                                    if (intm != colmax - 1)
                                    {
                                        sb += ",";
                                    }
                                }
                                sw[i].WriteLine(sb);
                            }
                            MaxValue++;
                        }
                        else
                        {
                            bkFlg = true;
                        }
                    }
                }

                // Disposing closes and flushes each writer before any of the files may be deleted
                // below.
                for (int i = 0; i < shopCode.Length; i++)
                {
                    sw[i].Dispose();
                }

                flg = true;
            }

            // If any selected record failed validation, or none was written, every file created in
            // this run is deleted and the reported count becomes zero, so shops receive either all
            // changes or nothing.
            if (bkFlg || MaxValue == 0)
            {
                MaxValue = 0;
                for (int i = 0; i < newFile.Length; i++)
                {
                    if (newFile[i] != null)
                    {
                        System.IO.File.Delete(newFile[i]);
                    }
                }
            }

            outMsg = string.Format("{0}の抽出完了:{1}件", "倉庫マスタ", MaxValue);
            objDM.EList.Add(outMsg);
            objLog.Write(outMsg, LogMsgType.Normal);

            // The INI file is updated only after a complete export. TM_GETDATE moves to the
            // current time, so the next run selects only records changed after it, and TM_Renban
            // comes from the last file name.
            if (MaxValue > 0 && !bkFlg)
            {
                C_INIFileClass objIni = new C_INIFileClass(objDM.CDir + "\\HS.INI");
                DateTime GetDate = System.DateTime.Now;
                objIni.setKeyValue("HSMST", "TM_GETDATE", GetDate.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                objIni.setKeyValue("CSV", "TM_Renban", C_Util.getCsvRenbanFromFileName(files).ToString());
                objIni = null;
            }

            return flg;
        }

        /// <summary>
        /// Looks up a warehouse by code. A reply of exactly "&lt;ArrayOfBEMasterSoko /&gt;" means
        /// not found and returns false without touching the fields. Otherwise the first matching
        /// record's SokoCode and Kosinbi are copied into the shared fields and true is returned.
        /// </summary>
        private bool ExistCheck(string code)
        {
            IIntegratedResult resFind = objDM.TormetoApp.Find("MasterSoko?Code=" + code);

            //指定のコードは存在しない場合は処理を中止する
            if (resFind.BusinessValue == "<ArrayOfBEMasterSoko />")
            {
                return false;
            }
            else
            {
                MSXML2.DOMDocument60 doc = new MSXML2.DOMDocument60();
                doc.loadXML(resFind.BusinessValue);
                MSXML2.IXMLDOMNodeList nodeList = doc.selectNodes("ArrayOfBEMasterSoko/BEMasterSoko");
                SokoCode = nodeList[0].selectSingleNode("SokoCode").text;
                Kosinbi = nodeList[0].selectSingleNode("Kosinbi").text;
                return true;
            }

        }

        /// <summary>
        /// Column positions within a parsed row, in the same order as StoItem; the int casts index
        /// both line and StoItem.
        /// </summary>
        private enum eShipTo
        {
            Sto_CCode,     //会社コード
            Sto_SCode,     //店舗コード
            Sto_SName,     //店舗名
            Sto_Ryaku,     //店舗略称
            Sto_Address,   //住所
            Sto_Tel,       //ＴＥＬ
            Sto_Fax,       //ＦＡＸ
            Sto_ZCode,     //郵便番号
            Sto_ODate,     //切出日時

            Sto_Num,    //項目の数
        }
    }
}
