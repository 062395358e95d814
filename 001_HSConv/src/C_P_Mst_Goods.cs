using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Util;
using System.Text;
using TORMETO.ApplicationIntegration;
using MSXML2;

namespace HSConv
{
  /// <summary>
  /// 商品マスタコンバートクラス
  /// The GM file has no fixed layout: G_BCtoHS holds one row per GM column (row order = column
  /// order, name = column heading) and lists the MasterSms items (G_HStoBC itemname, type) that
  /// the column carries. Import, department goods and export all use that one layout.
  /// </summary>
  class C_P_Mst_Goods : I_P_Conv
  {
    private C_DataManager objDM = C_DataManager.Instance;
    private C_LogOutPut objLog = C_LogOutPut.Instance;
    private C_CsvUtil objCSV = new C_CsvUtil();
    private C_BCtoHS_RecManager objBCtoHS = C_BCtoHS_RecManager.Instance;
    private C_ChgGenreManager objChgGenre = C_ChgGenreManager.Instance;

    /// <summary>
    /// Filled by ExistCheck for an existing product and reset before each row; for a new product
    /// SyohinCode is set from the CSV and Kosinbi stays empty.
    /// </summary>
    private string SyohinCode;
    private string Kosinbi;

    /// <summary>
    /// コンバートメソッド
    /// </summary>
    /// <param name="file">取込ファイル行</param>
    /// <param name="line">配列</param>
    /// <returns>true:正常 false:異常</returns>
    public bool BCtoHS(string[] file, ArrayList line)
    {
      return GoodsMasterBCtoHS(file, line);
    }

    /// <summary>
    /// パラメータ解析
    /// </summary>
    /// <param name="lno">行</param>
    /// <param name="line">配列</param>
    /// <returns>true:正常 false:異常</returns>
    public bool ParamCheck(int lno, ref ArrayList line)
    {
      return GoodsParamCheck(lno, ref line);
    }

    /// <summary>
    /// 商品マスタコンバート
    /// </summary>
    /// <param name="file">取込ファイル行</param>
    /// <param name="line">配列</param>
    /// <returns>true:正常 false:異常</returns>
    public bool GoodsMasterBCtoHS(string[] file, ArrayList line)
    {
      int cntall = 0;
      int cntadd = 0;
      int cntupdate = 0;
      int colCnt = getColCount();
      string kubunItem = "SyohinKubun" + (objDM.IniHSDiv + 1);
      for (int h = 0; h < file.Length; h++)
      {
        try
        {
          System.Windows.Forms.Application.DoEvents();
          string Params = "";
          bool sts = true;
          line = new ArrayList(objCSV.CsvToStrings(file[h]));
          // Header row is skipped without being counted.
          if (line[0].ToString() == "会社コード") continue;

          DOMDocument60 doc = (DOMDocument60)new DOMDocument60();
          IXMLDOMNode root;
          IXMLDOMNode node;
          IXMLDOMNode child;
          IIntegratedResult results = null;
          IXMLDOMNodeList cellist = null;
          // 以下は商品が存在しなければ登録、存在すれば修正
          SyohinCode = "";
          Kosinbi = "";
          string val_Code = getItemValue(line, "SyohinCode");
          sts = ExistCheck(val_Code);
          if (sts == false)  // 存在しない　新規
          {
            SyohinCode = val_Code;
          }
          root = doc.createElement("ArrayOfBEMasterSms");
          node = doc.createElement("BEMasterSms");

          child = doc.createElement("SyohinCode");
          child.text = SyohinCode;  //商品コード
          node.appendChild(child);

          // Every other mapped item is sent from its column. Empty columns are left out, so on
          // update the package keeps what it holds.
          for (int c = 0; c < colCnt && c < line.Count; c++)
          {
            C_BCtoHS_Rec rec = objBCtoHS.getInfo(c);
            string val = line[c] as string;
            if (string.IsNullOrEmpty(val)) continue;
            for (int k = 0; k < rec.length; k++)
            {
              if (string.IsNullOrEmpty(rec.item[k]) || rec.item[k] == "SyohinCode") continue;
              string w_val = val;
              // Type "0" is numeric: the text is read as a whole number, and text that is not one
              // becomes 0.
              if (rec.type[k] == "0")
              {
                w_val = C_Util.ToIntDef(val, 0).ToString();
              }
              // The register's department goes to the category slot chosen by HSDiv, converted
              // back through ChgGenre when a genre row maps it.
              if (rec.item[k] == kubunItem)
              {
                string hsdiv = objChgGenre.getBunruiFromGenre(w_val);
                if (!string.IsNullOrEmpty(hsdiv)) w_val = hsdiv;
              }
              child = doc.createElement(rec.item[k]);
              child.text = w_val;
              node.appendChild(child);
            }
          }

          // Kosinbi is only set for existing products, tying the Modify to that version.
          if (Kosinbi != "")
          {
            child = doc.createElement("Kosinbi");
            child.text = Kosinbi;
            node.appendChild(child);
          }
          root.appendChild(node);
          doc.appendChild(root);
          Params = doc.xml;
          try
          {
            if (sts == false)
            {
              // 存在しない場合は登録
              results = objDM.TormetoApp.Create("MasterSms", Params);
            }
            else
            {
              // 存在する場合は修正
              results = objDM.TormetoApp.Modify("MasterSms", Params);
            }
          }
          catch (Exception ex)
          {
            string strLogMsg = (cntall + 1) + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
            objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
            objDM.EList.Add(strLogMsg);
            objDM.IntErrCount++;
            return false;
          }
          if (results.Status != IntegratedStatus.Success)
          {
            Console.WriteLine(results.ErrorMessage);
            doc.loadXML(results.BusinessValue);
            cellist = doc.selectNodes(@"ArrayOfBEPelrinixIntegrationResultOfBEMasterSms/BEPelrinixIntegrationResultOfBEMasterSms");
            string strLogMsg = (cntall + 1) + "件目でエラーが発生しました eMsg=" + cellist[0].selectSingleNode("ErrorMessage").text + " ファイル:" + objDM.StrCurImpFileName;
            objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
            objDM.EList.Add(strLogMsg);
            objDM.IntErrCount++;
            return false;
          }
          if (sts == false) cntadd++; else cntupdate++;
        }
        catch (Exception ex)
        {
          string strLogMsg = (cntall + 1) + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
          objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
          objDM.EList.Add(strLogMsg);
          objDM.IntErrCount++;
          return false;
        }
        cntall++;    // カウントアップ
      }
      string msg = string.Format("取込完了 新規：{0}件  更新：{1}件", cntadd, cntupdate);
      objLog.Write(msg, stdLSLog.LOG_INFO);
      objDM.EList.Add(msg);
      return true;
    }

    /// <summary>
    /// 商品パラメータチェック
    /// </summary>
    /// <param name="lno">行</param>
    /// <param name="line">CSVパラメータ配列</param>
    /// <returns>bool</returns>
    public bool GoodsParamCheck(int lno, ref ArrayList line)
    {
      // ヘッダー行のみ通過
      if (line[0] as string == "会社コード")
      {
        objDM.ImportLine += 1;
        return true;
      }
      int col = objBCtoHS.getItemCol("SyohinCode");
      // Without a column for the product code no row can be registered.
      if (col < 0)
      {
        string strLogMsg = "商品コードの取込設定がないため取込を中止します ファイル:" + objDM.StrCurImpFileName;
        objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
        objDM.EList.Add(strLogMsg);
        objDM.IntErrCount++;
        return false;
      }
      //商品コードチェック 必須、20桁
      string val = col < line.Count ? line[col] as string : "";
      if (val == "" || val.Length > 20)
      {
        string strLogMsg = string.Format("値が不正なため取込を中止します 行：{0} {1} 内容：{2}", lno, "エラー項目:" + objBCtoHS.getInfo(col).name, val) + " ファイル:" + objDM.StrCurImpFileName;
        objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
        objDM.EList.Add(strLogMsg);
        objDM.IntErrCount++;
        return false;
      }
      //商品名 未入力は「商品名未入力」、36バイト
      col = objBCtoHS.getItemCol("SyohinMei");
      if (0 <= col && col < line.Count)
      {
        val = line[col] as string;
        if (val == "")
        {
          line[col] = "商品名未入力";
        }
        else if (C_Util.LenB(val) > 36)
        {
          line[col] = C_Util.MidB(val, 0, 36);
        }
      }
      return true;
    }

    /// <summary>
    /// 部門商品マスタ作成
    /// After a BM import kept departments with an assignment key (BumonUriMst=YES), writes them as
    /// goods into a GM file of dir and sets MakeBMGM, so that F10 runs the master import once more
    /// and registers them: code = 部門割当キー, name = 部門名, category slot HSDiv = 部門コード.
    /// </summary>
    /// <param name="dir">取込フォルダ</param>
    public void MakeBumonGMst(string dir)
    {
      if (objDM.bumakecount == 0)
      {
        return;
      }
      int cnt = objDM.bumakecount;
      // Written once per BM import, whatever the outcome.
      objDM.bumakecount = 0;
      if (!objDM.IniBumonUriMst || (string)objDM.HtMstDirection["GM"] != "0")
      {
        return;
      }
      int colCnt = getColCount();
      if (objBCtoHS.getItemCol("SyohinCode") < 0)
      {
        string strLogMsg = "商品コードの取込設定がないため部門商品マスタを作成できません";
        objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
        objDM.EList.Add(strLogMsg);
        return;
      }
      Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
      string fname = C_Util.getFileName("GM", dir, 1);
      using (StreamWriter sw = new StreamWriter(fname, false, sjisEnc))
      {
        string[] arrCols = new string[colCnt];
        for (int c = 0; c < colCnt; c++)
        {
          arrCols[c] = objBCtoHS.getInfo(c).name;
        }
        sw.WriteLine(makeCsvLine(arrCols));
        for (int j = 0; j < cnt; j++)
        {
          if (!objDM.IniBumondData[j].Bmn_Exest) continue;
          Dictionary<string, string> dicItem = new Dictionary<string, string>();
          dicItem["SyohinCode"] = objDM.IniBumondData[j].Bmn_AsgKey;
          dicItem["SyohinMei"] = objDM.IniBumondData[j].Bmn_BmnNM;
          dicItem["SyohinKubun" + (objDM.IniHSDiv + 1)] = objDM.IniBumondData[j].Bmn_BmnCD;
          for (int c = 0; c < colCnt; c++)
          {
            C_BCtoHS_Rec rec = objBCtoHS.getInfo(c);
            arrCols[c] = rec.name == "会社コード" ? objDM.IniBumondData[j].Bmn_CCode : "";
            for (int k = 0; k < rec.length; k++)
            {
              if (rec.item[k] != null && dicItem.ContainsKey(rec.item[k]))
              {
                arrCols[c] = dicItem[rec.item[k]];
                break;
              }
            }
          }
          sw.WriteLine(makeCsvLine(arrCols));
        }
      }
      objDM.MakeBMGM = true;
      objLog.Write("部門商品マスタを作成しました ファイル:" + Path.GetFileName(fname), stdLSLog.LOG_INFO);
    }

    /// <summary>
    /// Exports products from the package to one GM CSV per shop code, or to the TRANS folder when
    /// the shop viewer option is on; returns true once the files were written, even if some
    /// records failed validation. GetGmst conditions choose the products that are output.
    /// </summary>
    public bool getMstShohin(string[] shopCode)
    {
      IIntegratedResult findRes = null;
      IXMLDOMNodeList cellist = null;
      DOMDocument60 doc = (DOMDocument60)new DOMDocument60();
      Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
      StreamWriter[] sw = new StreamWriter[shopCode.Length];
      string[] fName = new string[shopCode.Length];
      C_GetGmstManager objGetGmst = C_GetGmstManager.Instance;
      int colCnt = getColCount();
      string kubunItem = "SyohinKubun" + (objDM.IniHSDiv + 1);
      int i = 0;
      bool bResult = false;
      bool bErr = false;
      string strLogMsg = "";
      string fnamehead = "";

      // The GM layout comes from G_BCtoHS; without it there is nothing to write.
      if (objBCtoHS.getItemCol("SyohinCode") < 0)
      {
        strLogMsg = "商品コードの出力設定がないため商品マスタを出力できません";
        objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
        objDM.EList.Add(strLogMsg);
        return false;
      }

      try
      {
        // With a stored last-export time only products updated since then up to this run's start
        // are fetched; otherwise all products are.
        if (objDM.IniGM_GetDate != null && objDM.IniGM_GetDate != "")
        {
          findRes = objDM.TormetoApp.FindByCondition("MasterSms", funcMakeXmlShohinCondition());
        }
        else
        {
          findRes = objDM.TormetoApp.Find("MasterSms");
        }
      }
      catch (Exception ex)
      {
        string strLog = "エラーが発生しました eMsg=" + ex.Message;
        objLog.Write(strLog, stdLSLog.LOG_ERROR);
        objDM.EList.Add(strLog);
        return false;
      }
      if (findRes.Status == 0 && findRes.BusinessValue != "<ArrayOfBEMasterSms />")
      {
        strLogMsg = string.Format("{0}の抽出処理開始 ", "商品マスタ");
        objDM.EList.Add(strLogMsg);
        objLog.Write(strLogMsg, stdLSLog.LOG_INFO);

        doc.loadXML(findRes.BusinessValue);
        cellist = doc.selectNodes(@"ArrayOfBEMasterSms/BEMasterSms");
        string[] arrCols = new string[colCnt];
        //ファイルオープン
        for (int j = 0; j < shopCode.Length; j++)
        {
          string DataOutDirectory;
          if (!objDM.IniTenpoVisorUse)
          {
            DataOutDirectory = objDM.CDir + "\\" + shopCode[j] + "\\Down\\";
          }
          else
          {
            DataOutDirectory = objDM.CDir + "\\TRANS\\";
          }
          fnamehead = C_Util.getFileName("GM", DataOutDirectory, objDM.IniGMCsvRenban);
          fName[j] = fnamehead;
          sw[j] = new StreamWriter(fnamehead, true, sjisEnc);

          //ヘッダ
          if (!objDM.IniTenpoVisorUse)
          {
            for (int c = 0; c < colCnt; c++)
            {
              arrCols[c] = objBCtoHS.getInfo(c).name;
            }
            sw[j].WriteLine(makeCsvLine(arrCols));
          }
        }
        //レコード単位
        for (int j = 0; j < cellist.length; j++)
        {
          Application.DoEvents();
          if (!objGetGmst.chkOutputTaisyou(cellist[j]))
          {
            continue;
          }
          // Each column takes the first of its items that the record holds.
          for (int c = 0; c < colCnt; c++)
          {
            C_BCtoHS_Rec rec = objBCtoHS.getInfo(c);
            arrCols[c] = rec.name == "会社コード" ? objDM.IniCompany : "";
            for (int k = 0; k < rec.length; k++)
            {
              IXMLDOMNode nd = string.IsNullOrEmpty(rec.item[k]) ? null : cellist[j].selectSingleNode(rec.item[k]);
              if (nd == null) continue;
              arrCols[c] = nd.text;
              if (rec.type[k] == "0")
              {
                arrCols[c] = C_Util.ToDoubleDef(nd.text, 0).ToString();
              }
              // The category slot chosen by HSDiv goes out as the register's genre when ChgGenre
              // maps it.
              if (rec.item[k] == kubunItem)
              {
                string genre = objChgGenre.getGenreFromBunrui(arrCols[c]);
                if (!string.IsNullOrEmpty(genre)) arrCols[c] = genre;
              }
              break;
            }
          }

          //商品コード必須、20桁
          string code = cellist[j].selectSingleNode("SyohinCode").text;
          if (code == "" || code.Length > 20)
          {
            strLogMsg = string.Format("商品マスタ 値が不正です。{0} [{1}]", "SyohinCode(商品コード)", code);
            objLog.Write(strLogMsg, stdLSLog.LOG_ERROR);
            objDM.EList.Add(strLogMsg);
            bErr = true;
            continue;
          }
          for (int k = 0; k < shopCode.Length; k++)
          {
            sw[k].WriteLine(makeCsvLine(arrCols));
          }
          i++;
        }

        for (int j = 0; j < shopCode.Length; j++)
        {
          sw[j].Dispose();
        }
        bResult = true;
      }
      // Any invalid record discards all output files and reports 0 exported.
      if (bErr)
      {
        i = 0;
        for (int j = 0; j < fName.Length; j++)
        {
          if (fName[j] != null) File.Delete(fName[j]);
        }
      }
      strLogMsg = string.Format("{0}の抽出完了:{1}件", "商品マスタ", i);
      objDM.EList.Add(strLogMsg);
      objLog.Write(strLogMsg, stdLSLog.LOG_INFO);
      if (i > 0 && !bErr)
      {
        C_INIFileClass ini = new C_INIFileClass(objDM.CDir + "\\HS.INI");
        DateTime wdt = DateTime.Now;
        ini.setKeyValue("HSMST", "GM_GETDATE", wdt.ToString("yyyy-MM-dd HH:mm:ss.fff"));
        ini.setKeyValue("CSV", "GM_Renban", C_Util.getCsvRenbanFromFileName(fnamehead).ToString());
        ini = null;
      }

      return bResult;
    }

    /// <summary>
    /// 存在チェック
    /// </summary>
    /// <param name="code">コード</param>
    /// <returns>bool</returns>
    private bool ExistCheck(string code)
    {
      IIntegratedResult findRes = null;
      IXMLDOMNodeList cellist = null;
      DOMDocument60 doc = (DOMDocument60)new DOMDocument60();

      //商品コードをキーに検索
      findRes = objDM.TormetoApp.Find("MasterSms?Code=" + code);

      if (findRes.BusinessValue == "<ArrayOfBEMasterSms />")
      {
        // 検索結果が空
        return false;
      }
      doc.loadXML(findRes.BusinessValue);
      cellist = doc.selectNodes(@"ArrayOfBEMasterSms/BEMasterSms");
      SyohinCode = cellist[0].selectSingleNode("SyohinCode").text;
      Kosinbi = cellist[0].selectSingleNode("Kosinbi").text;
      return true;
    }

    private string funcMakeXmlShohinCondition()
    {
      DOMDocument60 doc = (DOMDocument60)new DOMDocument60();

      // 検索条件作成
      IXMLDOMNode rt = doc.createElement("BEMasterSmsCondition");

      // 更新日付
      IXMLDOMNode nd = doc.createElement("KosinbiFrom");
      DateTime dt = DateTime.Parse(objDM.IniGM_GetDate);
      nd.text = dt.ToString("yyyy-MM-ddTHH:mm:ss.fff");
      rt.appendChild(nd);

      nd = doc.createElement("KosinbiTo");
      nd.text = objDM.DtExecDateTime.ToString("yyyy-MM-ddTHH:mm:ss.fff");
      rt.appendChild(nd);

      doc.appendChild(rt);
      return doc.xml;
    }

    /// <summary>
    /// GMファイルの項目数
    /// </summary>
    private int getColCount()
    {
      return objBCtoHS.getCount();
    }

    /// <summary>
    /// 項目の値
    /// </summary>
    private string getItemValue(ArrayList line, string item)
    {
      int col = objBCtoHS.getItemCol(item);
      if (col < 0 || col >= line.Count) return "";
      return line[col] as string;
    }

    /// <summary>
    /// Every value in double quotes, comma separated, as the other master exports write them.
    /// </summary>
    private string makeCsvLine(string[] arrCols)
    {
      string w_line = "";
      for (int ii = 0; ii < arrCols.Length; ii++)
      {
        w_line = w_line + "\"" + arrCols[ii] + "\"";
        if (ii != arrCols.Length - 1)
        {
          w_line = w_line + ",";
        }
      }
      return w_line;
    }
  }
}
