/*
 * Holds the fixed values the converter shares: screen states and their prompts, the settings
 * database file names, the column layout and headings of the sales-detail (SD) file with its
 * required columns, and the numeric codes for log levels, message types, slip kinds, tax rounding
 * and product-category columns. DtlItem is built when the type is initialised, from 80 literal
 * headings plus the eDetail names for positions 80 to 131. eDetail and DtlItem must therefore keep
 * the same order. reqCol and reqColNM are parallel arrays and must change together.
 */
using System;
using System.Linq;

namespace HSConv
{
    /// <summary>
    /// 定数定義
    /// </summary>
    static class C_Const
    {
        #region 画面ステータス
        /// <summary>
        /// 画面の状態。None から Notice の順で範囲チェックされる。
        /// </summary>
        public enum eStatus
        {
            /// <summary>
            /// Values 0 to 3 follow declaration order, and the range check in the summary relies on
            /// that order, so a new state belongs in sequence.
            /// </summary>
            Status_None,        // 待機中
            Status_DBConnect,   // 販管接続中
            Status_MKFolder,    // フォルダ作成中
            Status_Notice       // 連携処理中
        }

        /// <summary>
        /// ステータス表示文字列
        /// </summary>
        public static string StatusStr(eStatus s)
        {
            // Status_None, and any value outside the enum, falls to the default F10 prompt.
            switch (s)
            {
                case eStatus.Status_DBConnect:
                    return "販管に接続しています。";
                case eStatus.Status_MKFolder:
                    return "フォルダを作成しています。";
                case eStatus.Status_Notice:
                    return "販管連携中です。\r\nしばらくお待ちください。";
                default:
                    return "F10キーで販管連携を開始します。";
            }
        }
        #endregion

        /// <summary>
        /// 設定DB（SQLite）のファイル名。UseSalesOP（0:TORMETO API、1:HBODDSLib）で選び、CDirの後ろに付ける。
        /// </summary>
        public static readonly string[] SQLiteDBName = { "\\HSConvP.db", "\\HSConv.db" };

        #region SD（売上明細）項目
        /// <summary>
        /// SDファイルの列。見出し行の比較とエラー表示に使う DtlItem と同じ並び（0〜131）。
        /// </summary>
        public enum eDetail
        {
            /// <summary>
            /// 132 members numbered 0 to 131 by position. The names at positions 71, 72 and 75 lack
            /// the full-width parentheses that the matching DtlItem headings have, so a name and a
            /// heading cannot be compared as text there.
            /// </summary>
            会社コード, 店舗コード, 日付, 伝票no, 明細no, 処理区分, 処理名称, 時分,
            処理種別１, 処理種別２, 処理番号, 担当者コード, 顧客コード, 顧客名, 性別, 年齢,
            会員ランク, 地区, 加算ポイント, 使用ポイント, 喪失ポイント, 手入力ポイント, カードポイント, 預かりポイント,
            商品コード, 商品名, 商品名サブ, ＪＡＮ, インストアコード, バーコード, 型番１, 型番２,
            カテゴリ１, カテゴリ２, カテゴリ３, カテゴリ４, カテゴリ５, カテゴリ６, 単価, 数量,
            合計金額, 粗利金額, 定価, 仕入値, 税抜金額, 税込金額, 現在庫, 移動平均金額,
            原価, 税種別, 受取現金, 単価修正, 受取現金種別, 仕入先, 仕入先名, メーカー,
            メーカー名, サブジャンル, サブジャンル名, カードno, カード会社no, カード内容, カード金額, クレジット,
            リボ, 外税税金, 内税税金, 預かり金, 移動先, 切出日時, 更新日時, 免税額一般品,
            免税額消耗品, ミックス数量, ミックス金額, 免税額明細, 免税区分, 値引理由コード, 単品値引額, 商品メモコード,
            予備80, 予備81, 予備82, 予備83, 予備84, 予備85, 予備86, 予備87, 予備88, 予備89,
            予備90, 予備91, 予備92, 予備93, 予備94, 予備95, 予備96, 予備97, 予備98, 予備99,
            予備100, 予備101, 予備102, 予備103, 予備104, 予備105, 予備106, 予備107, 予備108, 予備109,
            /// <summary>
            /// 税率 sits at position 118 among the spare columns, so DtlItem[118] is 税率 while its
            /// neighbours are 予備 names.
            /// </summary>
            予備110, 予備111, 予備112, 予備113, 予備114, 予備115, 予備116, 予備117, 税率, 予備119,
            予備120, 予備121, 予備122, 予備123, 予備124, 予備125, 予備126, 予備127, 予備128, 予備129,
            予備130, 予備131
        }

        /// <summary>
        /// SDファイルの見出し。0〜79はsdtableの列名、80以降はeDetailの名前。
        /// </summary>
        public static readonly string[] DtlItem = new string[] {
            "会社コード", "店舗コード", "日付", "伝票no", "明細no", "処理区分", "処理名称", "時分",
            "処理種別１", "処理種別２", "処理番号", "担当者コード", "顧客コード", "顧客名", "性別", "年齢",
            "会員ランク", "地区", "加算ポイント", "使用ポイント", "喪失ポイント", "手入力ポイント", "カードポイント", "預かりポイント",
            "商品コード", "商品名", "商品名サブ", "ＪＡＮ", "インストアコード", "バーコード", "型番１", "型番２",
            "カテゴリ１", "カテゴリ２", "カテゴリ３", "カテゴリ４", "カテゴリ５", "カテゴリ６", "単価", "数量",
            "合計金額", "粗利金額", "定価", "仕入値", "税抜金額", "税込金額", "現在庫", "移動平均金額",
            "原価", "税種別", "受取現金", "単価修正", "受取現金種別", "仕入先", "仕入先名", "メーカー",
            "メーカー名", "サブジャンル", "サブジャンル名", "カードno", "カード会社no", "カード内容", "カード金額", "クレジット",
            "リボ", "外税税金", "内税税金", "預かり金", "移動先", "切出日時", "更新日時", "免税額（一般品）",
            "免税額（消耗品）", "ミックス数量", "ミックス金額", "免税額（明細）", "免税区分", "値引理由コード", "単品値引額", "商品メモコード"
        }.Concat(Enumerable.Range(80, 52).Select(i => Enum.GetName(typeof(eDetail), i))).ToArray();

        /// <summary>
        /// 必須項目（eDetailの名前）と、その表示名
        /// </summary>
        public static readonly string[] reqCol = {
            nameof(eDetail.会社コード), nameof(eDetail.店舗コード), nameof(eDetail.日付), nameof(eDetail.伝票no),
            nameof(eDetail.明細no), nameof(eDetail.処理種別１), nameof(eDetail.商品コード), nameof(eDetail.単価),
            nameof(eDetail.数量), nameof(eDetail.合計金額), nameof(eDetail.原価), nameof(eDetail.税種別)
        };
        /// <summary>
        /// Each entry is the heading at the position of the reqCol member with the same index. For
        /// example, reqCol[5] is 処理種別１ at position 8, and reqColNM[5] is DtlItem[8].
        /// </summary>
        public static readonly string[] reqColNM = {
            DtlItem[0], DtlItem[1], DtlItem[2], DtlItem[3],
            DtlItem[4], DtlItem[8], DtlItem[24], DtlItem[38],
            DtlItem[39], DtlItem[40], DtlItem[48], DtlItem[49]
        };
        #endregion

        /// <summary>
        /// ログ・メッセージレベル（C_LogOutPut.Write の errLevel）
        /// </summary>
        public enum MsgType
        {
            /// <summary>
            /// The numbers match stdLSLog and LogMsgType: 0 for information and 2 for error, with
            /// no value 1 here.
            /// </summary>
            Information = 0,
            Error = 2
        }

        /// <summary>
        /// 処理種別１（SD列8）の伝票種類
        /// </summary>
        public enum eKind
        {
            uriage = 1,         // 売上
            siire = 2,          // 仕入
            hanpShii = 3,       // 返品（仕入）
            hanpUri = 10,       // 返品（売上）
            furikae = 22,       // 振替
            nyukin = 35,        // 入金
            ryoshuNyukin = 37,
            hakouNyukin = 38,
            nyukinSousai = 39,
            /// <summary>
            /// Eight consecutive kinds, numbered 40 to 47.
            /// </summary>
            m_u1 = 40, m_u2 = 41, m_u3 = 42, m_u4 = 43, m_u5 = 44, m_u6 = 45, m_u7 = 46, m_u8 = 47,
            uriYou = 48,
            simUri = 50,
            m_4 = 71,
            zanUri = 72
        }
    }

    /// <summary>
    /// ログレベル
    /// </summary>
    static class stdLSLog
    {
        public const int LOG_INFO = 0;
        /// <summary>
        /// The warning level has no counterpart in MsgType or LogMsgType.
        /// </summary>
        public const int LOG_WARN = 1;
        public const int LOG_ERROR = 2;
    }

    /// <summary>
    /// ログメッセージ種別
    /// </summary>
    static class LogMsgType
    {
        public const int Normal = 0;
        public const int Error = 2;
    }

    /// <summary>
    /// 消費税端数処理（Bcpos.INI TAXFRACTION を読み替えた値）
    /// </summary>
    enum E_TaxFraction
    {
        /// <summary>
        /// C_Mst_Customer adds 1 to this value when IniUsOP is 1, so it writes 1 to 3 instead of 0
        /// to 2.
        /// </summary>
        tfRoundOff = 0,     // 切捨て
        tfRounding = 1,     // 四捨五入
        tfRoundUp = 2       // 切上げ
    }

    /// <summary>
    /// 商品区分（部門）出力ファイルの列
    /// </summary>
    enum eSyohinKubun
    {
        /// <summary>
        /// 棚番No is 8 and 原価率 is set explicitly to 11, so positions 9 and 10 have no member. 税率
        /// follows at 12 and 軽減税率対象 at 13.
        /// </summary>
        会社コード = 0, 店舗コード, 商品区分, 商品区分名, 単価単位キー, ポイント付加, ポイント加算率, 予備1, 棚番No,
        原価率 = 11, 税率, 軽減税率対象
    }
}
