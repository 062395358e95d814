using System;
using System.Collections;
using System.Windows.Forms;

using Util;

namespace HSConv
{
    /// <summary>
    /// 担当者マスタインポート（販管 HBODDSLib 担当者 Tan）
    /// </summary>
    class C_Mst_Staff : I_Conv
    {
        #region 列挙
        private enum eTanto
        {
            Tan_CCode = 0,   // 会社コード
            Tan_TCode = 2,   // 担当者コード
            Tan_TName = 3,   // 担当者名
        }
        #endregion

        #region フィールド
        private string[] TanItem = new string[] { "会社コード", "店舗コード", "担当者コード", "担当者名", "種別" };

        // 共通
        C_DataManager objDM = C_DataManager.Instance;
        C_LogOutPut objLog = C_LogOutPut.Instance;
        C_CsvUtil objCSV = new C_CsvUtil();
        #endregion

        #region メソッド
        /// <summary>
        /// インターフェイスBCtoHS実装 CSVの取込
        /// </summary>
        public bool BCtoHS(string[] file, ArrayList line)
        {
            return StaffMasterBCtoHS(file, line);
        }

        /// <summary>
        /// インターフェイスParamCheck実装 読込メソッド
        /// The checks are those of the TORMETO staff import: the same CSV, the same rules.
        /// </summary>
        public bool ParamCheck(int lno, ref ArrayList line)
        {
            return new C_P_Mst_Staff().StaffParamCheck(lno, ref line);
        }

        /// <summary>
        /// POSレジ取込：担当者マスタのインポート
        /// A code that GetByCode does not find is added; a found one is updated. The first row
        /// that throws stops the file, and rows already written stay written.
        /// </summary>
        public bool StaffMasterBCtoHS(string[] file, ArrayList line)
        {
            bool res = true;
            int cnt = 0;
            int insertCnt = 0;
            int updateCnt = 0;
            int tcode;
            string tnm = "";
            string msg;

            for (int i = 0; i < file.Length; i++)
            {
                try
                {
                    Application.DoEvents();   // 強制終了できないため
                    res = true;

                    // 1行読込み
                    line = new ArrayList(objCSV.CsvToStrings(file[i]));
                    // ヘッダー行は読み飛ばす
                    if (line[0].ToString() == TanItem[(int)eTanto.Tan_CCode]) continue;

                    // 担当者コード（数値。先頭の0は落ちる）
                    tcode = C_Util.ToIntDef(line[(int)eTanto.Tan_TCode] as string, 0);
                    // 担当者名
                    tnm = line[(int)eTanto.Tan_TName] as string;

                    // マスタの存在チェック
                    try
                    {
                        objDM.HbOdds.Tan.ClearBuffer();
                        objDM.HbOdds.Tan.ClearJoken();
                        objDM.HbOdds.Tan.GetByCode(tcode);
                    }
                    catch (System.Exception)
                    {
                        objDM.HbOdds.Tan.ClearBuffer();
                        res = false;
                    }

                    // 新規の時だけコードをセットする
                    if (!res)
                    {
                        objDM.HbOdds.Tan.lCode = tcode;
                    }
                    // An empty name leaves the stored name unchanged.
                    if (tnm != "")
                    {
                        objDM.HbOdds.Tan.strNm1 = tnm;
                    }

                    if (!res)
                    {
                        //担当者マスタ追加
                        objDM.HbOdds.Tan.AddNew();
                        insertCnt++;
                    }
                    else
                    {
                        //担当者マスタ更新
                        objDM.HbOdds.Tan.Update();
                        updateCnt++;
                    }
                    objDM.HbOdds.Tan.ClearBuffer();
                }
                catch (System.Exception ex)
                {
                    msg = cnt + 1 + "件目でエラーが発生しました eMsg=" + ex.Message + " ファイル:" + objDM.StrCurImpFileName;
                    objLog.Write(msg, stdLSLog.LOG_ERROR);
                    objDM.EList.Add(msg);
                    objDM.IntErrCount += 1;
                    return false;
                }
                cnt++;
            }

            msg = string.Format("取込完了 新規：{0}件  更新：{1}件", insertCnt, updateCnt);
            objLog.Write(msg, stdLSLog.LOG_INFO);
            objDM.EList.Add(msg);

            return true;
        }
        #endregion
    }
}
