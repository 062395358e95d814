/*
 * Holds one shared list of record-extraction conditions and applies it in two ways: as an SQL
 * filter fragment and as a pass/fail test on XML nodes. Callers reach the list through Instance
 * and add conditions one at a time with createUserClass. They then either append
 * getNaiyouFromKoumokuNo to a query or call chkOutputTaisyou for each node. Both consumers treat a
 * condition as active only when its CondID is above zero, and both read CondID2 as the link to the
 * previous active condition, with 2 meaning OR. Because the list lives in the single instance,
 * conditions added by one caller are seen by every later caller. The class also builds a CREATE
 * TABLE statement for a ChgKessai table.
 */
using System;

namespace HSConv
{
    /// <summary>
    /// Keeps the condition records in objRec, an array that stays null until the first
    /// createUserClass call and is replaced by a new array on each call; every reader treats null
    /// as an empty list.
    /// </summary>
    class C_GetGmstManager

    {
        //レコード抽出条件情報の配列
        private C_GetGmst[] objRec;

        /// <summary>
        /// 唯一のインスタンスを取得
        /// </summary>
        private static C_GetGmstManager instance;//唯一のインスタンス
        /// <summary>
        /// The instance is created on first access and returned on every later access, so all
        /// callers share one objRec.
        /// </summary>
        public static C_GetGmstManager Instance//インスタンス取得
        {
            get
            {
                if (instance == null)
                {
                    instance = new C_GetGmstManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// 項目情報クラスの生成
        /// </summary>
        public void createUserClass(
            int pKoumokuno,
            String pKoumokuname,
            String pKoumoColName,
            int pCondID,
            String pCondText,
            int pCondID2,
            String pReserve,
            int intClassCnt
             )
        {

            //レコード抽出条件情報のクラスを格納する配列を作る
            C_GetGmst[] m_newStructs = new C_GetGmst[intClassCnt];

            //初期化中にリストの構造に影響する可能性があるので、以前の要素をコピー
            if (objRec != null)
            {
                // The new array has exactly intClassCnt slots and the new record goes in the last
                // one, so intClassCnt is the caller's running count starting at 1. Example: with
                // two records stored and intClassCnt 3, both are copied to slots 0 and 1 and the
                // new record lands in slot 2. Passing the current length overwrites the last
                // record, and a smaller count drops the records past the new end.
                Array.Copy(objRec, m_newStructs, Math.Min(objRec.Length, m_newStructs.Length));
            }
            //新しく生成したクラスを格納
            m_newStructs[intClassCnt -1] =
                new C_GetGmst(
                                                    pKoumokuno,                    //項目No.
                                                    pKoumokuname,              //項目名称
                                                    pKoumoColName,             //項目カラム名（編集）

                    pCondID, //抽出条件ID
                    pCondText, //抽出条件文字
                    pCondID2, //条件項目間の関係ID
                    pReserve //予備
                    );

            //レコード抽出条件情報の配列に戻す
            objRec = m_newStructs;
        }




        /// <summary>
        /// レコード抽出情報保持要素数を取得
        /// </summary>
        //レコード抽出情報保持要素数を取得
        public int getCount()
        {
            // Returns zero before any record has been added.
            if (objRec == null) return 0;
            return objRec.Length;
        }

        /// <summary>
        /// 指定した要素番号の情報クラスを取得
        /// </summary>
        public C_GetGmst getInfo(int idx)
        {
            // Returns null while no record exists; otherwise idx must lie between 0 and
            // getCount()-1, since the array index is not checked here.
            if (objRec == null) return null;
            return objRec[idx];
        }

        /// <summary>
        /// 項目Noから抽出条件情報を生成
        /// </summary>
        public String getNaiyouFromKoumokuNo()
        {
            // Returns an empty string when no condition is active. Otherwise the clause starts
            // with " AND (", so it is appended to an existing WHERE.
            String rs = "";
            String strCol = "";
            String strText = "";
            String strKan = "";

            // With no records the result is the empty string, so callers can append it without
            // checking.
            if (objRec == null) return rs;

            for (int i = 0; i < objRec.Length; i++)
            {
                strCol = objRec[i].KoumoColName;
                // Column names that already contain a table qualifier are used unchanged, and bare
                // names get one. BUN1 to BUN5 map to the CODE column of aliases F to J, and all
                // other names go to alias A. Example: "BUN3" becomes " H.CODE" and "NAME" becomes
                // " A.NAME"; the leading space keeps the name apart from the keyword before it.
                if (strCol.IndexOf(".") < 0)
                {
                    if (strCol == "BUN1")
                    {
                        strCol = " F.CODE";
                    }
                    else if (strCol == "BUN2")
                    {
                        strCol = " G.CODE";
                    }
                    else if (strCol == "BUN3")
                    {
                        strCol = " H.CODE";
                    }
                    else if (strCol == "BUN4")
                    {
                        strCol = " I.CODE";
                    }
                    else if (strCol == "BUN5")
                    {
                        strCol = " J.CODE";
                    }
                    else
                    {
                        strCol = " A." + strCol;
                    }
                }
                strText = objRec[i].CondText;
                // Single quotes are doubled so the condition text stays inside its SQL string
                // literal.
                if (strText != null) strText = strText.Replace("'", "''");
                // Records with CondID zero or below add nothing and do not affect the relation
                // chosen for the next active record.
                if (objRec[i].CondID > 0)
                {
                    if (objRec[i].CondID2 == 2)
                    {
                        strKan = " OR ";
                    }
                    else
                    {
                        strKan = " AND ";
                    }
                    // The first active condition opens the group, which is joined to the WHERE with
                    // AND whatever its relation. The closing parenthesis is appended at the end
                    // whenever the clause is not empty.
                    if (rs == "") strKan = " AND (";

                    // Cases 1 to 4 test contains, not contains, equals and not equals; for empty
                    // text they compare with the empty string instead of producing LIKE '%%'.
                    // Cases 5 and 6 are inclusive bounds against the text as a quoted literal. A
                    // CondID above 6 appends nothing, so the next active record still opens the
                    // group.
                    switch (objRec[i].CondID)
                    {
                        case 0:
                            rs = rs + "";
                            break;
                        case 1:
                            if (strText != "")
                            {
                                rs = rs + strKan + strCol + " LIKE '%" + strText + "%' ";
                            }
                            else
                            {
                                rs = rs + strKan + strCol + " = '' ";
                            }
                            break;
                        case 2:
                            if (strText != "")
                            {
                                rs = rs + strKan + strCol + " NOT LIKE '%" + strText + "%' ";
                            }
                            else
                            {
                                rs = rs + strKan + strCol + " <> '' ";
                            }
                            break;
                        case 3:
                            if (strText != "")
                            {
                                rs = rs + strKan + strCol + " = '" + strText + "' ";
                            }
                            else
                            {
                                rs = rs + strKan + strCol + " = '' ";
                            }
                            break;
                        case 4:
                            if (strText != "")
                            {
                                rs = rs + strKan + strCol + " <> '" + strText + "' ";
                            }
                            else
                            {
                                rs = rs + strKan + strCol + " <> '' ";
                            }
                            break;
                        case 5:
                            rs = rs + strKan + strCol + " >= '" + strText + "' ";
                            break;
                        case 6:
                            rs = rs + strKan + strCol + " <= '" + strText + "' ";
                            break;
                    }
                }

            }

            // Closes the group opened for the first active condition.
            if (rs != "") rs = rs + ")";
            // Example: a record NAME with CondID 1 and text ab, followed by BUN2 with CondID 3,
            // text x and CondID2 2, gives " AND ( A.NAME LIKE '%ab%'  OR  G.CODE = 'x' )". Inside
            // the parentheses the database applies its own precedence, with AND binding before OR.
            return rs;


        }

        /// <summary>
        /// 指定されたＸＭＬからの出力対象を決定
        /// </summary>
        public Boolean chkOutputTaisyou(MSXML2.IXMLDOMNode node)
        {
            Boolean blnFlg = true;
            String strCol = "";
            String strText = "";
            String strTextNode = "";

            // Without any records every node is selected for output.
            if (objRec == null) return true;

            int[] intKan;
            Boolean[] blnResults;
            // intKan and blnResults are indexed like objRec. Entries for inactive records keep 0
            // and false and are skipped by the fold below, which acts only on relations 1 and 2.
            intKan = new int[objRec.Length];
            blnResults = new Boolean[objRec.Length];

            for (int i = 0; i < objRec.Length; i++)
            {
                if (objRec[i].CondID > 0)
                {
                    strCol = objRec[i].KoumoColName;
                    strText = objRec[i].CondText;
                    // The column name is used as an XPath relative to the node. MSXML returns null
                    // when nothing matches, and a record without the element counts as empty text.
                    MSXML2.IXMLDOMNode colNode = node.selectSingleNode(strCol);
                    strTextNode = colNode == null ? "" : colNode.text;
                    intKan[i] = objRec[i].CondID2;

                    // An active record starts as passing, so a CondID above 6 never rejects the
                    // node.
                    blnResults[i] = true;
                    switch (objRec[i].CondID)
                    {
                        case 0:
                            blnResults[i] = true;
                            break;
                        case 1:
                            // Case 1 requires the node text to contain the condition text, and
                            // case 2 forbids it. With empty condition text IndexOf returns 0, so
                            // case 1 passes every node and case 2 rejects every node.
                            if (strTextNode.IndexOf(strText) == -1)
                            {
                                blnResults[i] = false;
                            }
                            break;
                        case 2:
                            if (strTextNode.IndexOf(strText) > -1)
                            {
                                blnResults[i] = false;
                            }
                            break;
                        case 3:
                            // When both values parse as dates, equality is checked on the
                            // formatted day, so times of day are ignored. Otherwise the raw
                            // strings must match exactly, including case and spacing.
                            if (Util.C_Util.IsDate(strTextNode) && Util.C_Util.IsDate(strText))
                            {
                                DateTime d1 = DateTime.Parse(strTextNode);
                                DateTime d2 = DateTime.Parse(strText);
                                String s1 = d1.ToString("yyyy/MM/dd");
                                String s2 = d2.ToString("yyyy/MM/dd");
                                if (s1 != s2)
                                {
                                    blnResults[i] = false;
                                }
                            }
                            else
                            {


                                if (strTextNode != strText)
                                {
                                    blnResults[i] = false;
                                }
                            }
                            break;
                        case 4:
                            // Same day-level comparison as case 3, with the outcome inverted: the
                            // node fails when the values match.
                            if (Util.C_Util.IsDate(strTextNode) && Util.C_Util.IsDate(strText))
                            {
                                DateTime d1 = DateTime.Parse(strTextNode);
                                DateTime d2 = DateTime.Parse(strText);
                                String s1 = d1.ToString("yyyy/MM/dd");
                                String s2 = d2.ToString("yyyy/MM/dd");
                                if (s1 == s2)
                                {
                                    blnResults[i] = false;
                                }
                            }
                            else
                            {


                                if (strTextNode == strText)
                                {
                                    blnResults[i] = false;
                                }
                            }
                            break;
                        case 5:
                            // Case 5 is an inclusive lower bound: the node fails only when its
                            // value is earlier or smaller. Dates are compared including their time
                            // of day. Other values are compared as the integers returned by
                            // Util.C_Util.ToIntDef, called with 0 as its second argument.
                            if (Util.C_Util.IsDate(strTextNode) && Util.C_Util.IsDate(strText))
                            {
                                DateTime d1 = DateTime.Parse(strTextNode);
                                DateTime d2 = DateTime.Parse(strText);
                                if (d1 < d2)
                                {
                                    blnResults[i] = false;
                                }
                            }
                            else
                            {

                                if (Util.C_Util.ToIntDef(strTextNode, 0) < Util.C_Util.ToIntDef(strText, 0))
                                {
                                    blnResults[i] = false;
                                }
                            }
                            break;
                        case 6:
                            // Case 6 mirrors case 5 as an inclusive upper bound: the node fails
                            // only when its value is later or larger.
                            if (Util.C_Util.IsDate(strTextNode) && Util.C_Util.IsDate(strText))
                            {
                                DateTime d1 = DateTime.Parse(strTextNode);
                                DateTime d2 = DateTime.Parse(strText);
                                if (d1 > d2)
                                {
                                    blnResults[i] = false;
                                }
                            }
                            else
                            {
                                if (Util.C_Util.ToIntDef(strTextNode, 0) > Util.C_Util.ToIntDef(strText, 0))
                                {
                                    blnResults[i] = false;
                                }
                            }
                            break;

                    }


                }

            }

            //AND/ORの解釈

            // The fold starts from the first active condition; with none active, every node passes.
            int intFirst = Array.FindIndex(objRec, r => r.CondID > 0);
            blnFlg = intFirst < 0 || blnResults[intFirst];

            // The fold runs strictly left to right with no precedence. Each later result is
            // combined with the running value by its own relation, 1 for AND and 2 for OR, and the
            // first active record's relation is not used. Example: results true, then false with
            // AND, then true with OR give (true AND false) OR true, which is true. An active
            // record whose relation is neither 1 nor 2 has its result ignored.
            for (int i = intFirst + 1; i < objRec.Length; i++)
            {
                if (intKan[i] == 1)
                {
                    //and
                    if (blnFlg == true && blnResults[i] == true)
                    {
                        blnFlg = true;
                    }
                    else
                    {
                        blnFlg = false;
                    }
                }
                else if (intKan[i] == 2)
                {
                    //or
                    if (blnFlg == true || blnResults[i] == true)
                    {
                        blnFlg = true;
                    }
                    else
                    {
                        blnFlg = false;
                    }
                }
            }


            return blnFlg;
        }

        /// <summary>
        /// 一時テーブル作成
        /// </summary>
        private void CreateTempTbl()
        {
            string DDL = "";

            // Builds a CREATE TABLE IF NOT EXISTS statement for ChgKessai in the local DDL string,
            // one column per fragment, with name, type and optional length separated by tabs.
            DDL = $"CREATE TABLE IF NOT EXISTS ChgKessai";
            DDL += $"(";
            DDL += $"BEVersion	INTEGER	,";
            DDL += $"SyohinCode	CHAR	(20),";
            DDL += $"SyohinMei	CHAR	(36),";
            DDL += $"SyohinCode2	CHAR	(20),";
            DDL += $"SyohinCode3	CHAR	(20),";
            DDL += $"SyohinKubun1	CHAR	(10),";
            DDL += $"SyohinKubun2	CHAR	(10),";
            DDL += $"SyohinKubun3	CHAR	(10),";
            DDL += $"SyohinKubun4	CHAR	(10),";
            DDL += $"SyohinKubun5	CHAR	(10),";
            DDL += $"Tani	CHAR	(4),";
            DDL += $"Irisu	INTEGER	,";
            DDL += $"KikakuKataban	CHAR	(36),";
            DDL += $"Color	CHAR	(7),";
            DDL += $"Size	CHAR	(5),";
            DDL += $"SokoCode	CHAR	(10),";
            DDL += $"SyuShiresaki	CHAR	(10),";
            DDL += $"HyojunKakaku	INTEGER	,";
            DDL += $"Genka	INTEGER	,";
            DDL += $"Baika1	INTEGER	,";
            DDL += $"Baika2	INTEGER	,";
            DDL += $"Baika3	INTEGER	,";
            DDL += $"Baika4	INTEGER	,";
            DDL += $"Baika5	INTEGER	,";
            DDL += $"ShireTanka	INTEGER	,";
            DDL += $"ZaikoTanka	INTEGER	,";
            DDL += $"SystemKubun	INTEGER	,";
            DDL += $"MasterKubun	INTEGER	,";
            DDL += $"ZaikoKanri	INTEGER	,";
            DDL += $"JissekiKanri	INTEGER	,";
            DDL += $"ZeiKubun	INTEGER	,";
            DDL += $"ZeikomiKubun	INTEGER	,";
            DDL += $"TankaKeta	INTEGER	,";
            DDL += $"SuryoKeta	INTEGER	,";
            DDL += $"SyohinKomoku1	INTEGER	,";
            DDL += $"SyohinKomoku2	INTEGER	,";
            DDL += $"SyohinKomoku3	INTEGER	,";
            DDL += $"UriageKeisan	INTEGER	,";
            DDL += $"ShireKeisan	INTEGER	,";
            DDL += $"ShiyoKubun	INTEGER	,";
            DDL += $"TorokuUser	INTEGER	,";
            DDL += $"TorokuProgram	CHAR	(36),";
            DDL += $"Torokubi	CHAR	(30),";
            DDL += $"KosinUser	INTEGER	,";
            DDL += $"KosinProgram	CHAR	(36),";
            DDL += $"Kosinbi	CHAR	(30),";
            DDL += $"SyohinYobiShort1	CHAR	(36),";
            DDL += $"SyohinYobiShort2	CHAR	(36),";
            DDL += $"SyohinYobiShort3	CHAR	(36),";
            DDL += $"SyohinYobiInt1	CHAR	(36),";
            DDL += $"SyohinYobiInt2	CHAR	(36),";
            DDL += $"SyohinYobiInt3	CHAR	(36),";
            DDL += $"SyohinYobiDecimal1	CHAR	(36),";
            DDL += $"SyohinYobiDecimal2	CHAR	(36),";
            DDL += $"SyohinYobiDecimal3	CHAR	(36),";
            DDL += $"SyohinYobiString1	CHAR	(36),";
            DDL += $"SyohinYobiString2	CHAR	(36),";
            DDL += $"SyohinYobiString3	CHAR	(36),";
            DDL += $"TankaTorokuUser	INTEGER	,";
            DDL += $"TankaTorokuProgram	CHAR	(36),";
            DDL += $"TankaTorokubi	CHAR	(36),";
            DDL += $"TankaKosinUser	INTEGER	,";
            DDL += $"TankaKosinProgram	CHAR	(36),";
            DDL += $"TankaKosinbi	CHAR	(36),";
            DDL += $"TankaYobiShort1	CHAR	(36),";
            DDL += $"TankaYobiInt1	CHAR	(36),";
            DDL += $"TankaYobiDecimal1	CHAR	(36),";
            DDL += $"IrisuKeta	INTEGER	,";
            DDL += $"HakosuKeta	INTEGER	,";
            DDL += $"SuryoHasu	INTEGER	,";
            DDL += $"YukoKikanKaishi	INTEGER	,";
            DDL += $"YukoKikanSyuryo	INTEGER	,";
            // Only the last column has no trailing comma, so a column added after it also needs a
            // comma added to this fragment.
            DDL += $"Comment	CHAR	(256)";
            DDL += $");";
        }
    }
}
