/*
 * Tracks, per shop, the name of the journal file whose import was stopped by an error. The name is
 * kept both in HS.INI under objDM.CDir and in a shared in-memory array of C_JnlErrInfo records.
 * SDErrInfoLoad fills the array from the SDFileName key of each shop section. SaveErrJnlInfo
 * records the current import file after an error and ClearErrJnlInfo blanks it, both using
 * objDM.StrCurTenpo as the section. getInfoFromTenpo then finds the entry for one shop.
 */
using System;
using Util;

namespace HSConv
{
    internal class C_JnlErrInfoManager
    {
        /// <summary>
        /// 単例パターン(Singleton pattern)による設計
        /// </summary>

        //単例の作成
        private static C_JnlErrInfoManager instance = null;

        // singleton
        public static C_JnlErrInfoManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_JnlErrInfoManager();
                }
                return instance;
            }
        }


        private C_JnlErrInfo[] objRec = null;

        /// <summary>
        /// intClassCnt is the new length and the entry takes the last slot; SDErrInfoLoad passes 1,
        /// 2, 3 in step with its loop.
        /// </summary>
        public void createUserClass(string pShopcode, string pSDFileName, int intClassCnt)
        {
            C_JnlErrInfo[] objNew = new C_JnlErrInfo[intClassCnt];
            /* 確保済みの要素をコピー */

            if (objRec != null)
            {
                Array.Copy(objRec, objNew, Math.Min(objRec.Length, objNew.Length));
            }

            /* 新しい要素を格納*/
            objNew[intClassCnt - 1] = new C_JnlErrInfo(pShopcode, pSDFileName);
            objRec = objNew;
        }

        /// <summary>
        /// Both references are taken once, when this singleton is first created, from the shared
        /// instances of C_DataManager and C_LogOutPut.
        /// </summary>
        private C_DataManager objDM = C_DataManager.Instance;
        C_LogOutPut objLog = C_LogOutPut.Instance;

        /// <summary>
        /// Section names are the shop codes from objDM in their index order, so entry k belongs to
        /// getShopCD(k); for three shops the counts passed are 1, 2 and 3. Existing entries are
        /// overwritten slot by slot rather than cleared first.
        /// </summary>
        public void SDErrInfoLoad()
        {

            C_INIFileClass clsINIFile = new C_INIFileClass(objDM.CDir + "\\HS.INI");
            int KanriCnt = 0;
            string KanriNo = "";
            string strData = "";

            // In this branch a single entry is kept under the fixed section "TVUSE" instead of one
            // per shop.
            if (objDM.IniTenpoVisorUse == true)
            {
                strData = clsINIFile.getKeystrValue("TVUSE", "SDFileName", "");
                createUserClass("TVUSE", strData, 1);
            }
            else
            {

                for (int i = 0; i < objDM.getShopCDCount(); i++)
                {
                    KanriCnt++;
                    KanriNo = objDM.getShopCD(i);
                    strData = clsINIFile.getKeystrValue(KanriNo, "SDFileName", "");
                    createUserClass(KanriNo, strData, KanriCnt);
                }
            }
            if (clsINIFile != null)
            {
                clsINIFile = null;
            }
        }

        /// <summary>
        /// The message is queued in objDM.EList and logged at error level before the INI write, so
        /// it is recorded even if writing the file throws. The file name is stored under the
        /// current shop's section, which is where SDErrInfoLoad reads it.
        /// </summary>
        public void SaveErrJnlInfo()
        {
            string strMsg = "";
            //エラージャーナル情報セット
            strMsg = string.Format("エラーのため取込処理を中断します。ファイル:{0} ", objDM.StrCurImpFileName);
            objDM.EList.Add(strMsg);
            objLog.Write(strMsg, stdLSLog.LOG_ERROR);
            C_INIFileClass clsINIFile = new C_INIFileClass(objDM.CDir + "\\HS.INI");
            clsINIFile.setKeyValue(objDM.StrCurTenpo, "SDFileName", objDM.StrCurImpFileName);
            if (clsINIFile != null)
            {
                clsINIFile = null;
            }
        }
        /// <summary>
        /// Writes an empty SDFileName under objDM.StrCurTenpo, overwriting whatever SaveErrJnlInfo
        /// stored there.
        /// </summary>
        public void ClearErrJnlInfo()
        {
            C_INIFileClass clsINIFile = new C_INIFileClass(objDM.CDir + "\\HS.INI");
            clsINIFile.setKeyValue(objDM.StrCurTenpo, "SDFileName", "");
            if (clsINIFile != null)
            {
                clsINIFile = null;
            }
        }

        public C_JnlErrInfo[] getAllInfo()
        {
            return objRec;
        }


        public int getCount()
        {
            if (objRec == null)
            {
                return 0;
            }
            else
            {
                return objRec.Length;
            }
        }

        public C_JnlErrInfo getInfo(int idx)
        {
            if (objRec == null)
            {
                return null;
            }
            return objRec[idx];
        }
        /// <summary>
        /// Matches strTenpo against each entry's Bc_scode and returns the first hit, or null. When
        /// the "TVUSE" branch loaded the table, the only entry is keyed "TVUSE".
        /// </summary>
        public C_JnlErrInfo getInfoFromTenpo(string strTenpo)
        {
            if (objRec == null)
            {
                return null;
            }
            else
            {
                for (int i = 0; i < objRec.Length; i++)
                {
                    if (objRec[i].Bc_scode == strTenpo)
                    {
                        return objRec[i];
                    }
                }
                return null;
            }
        }

    }

}
