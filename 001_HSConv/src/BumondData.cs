using System;
using MSXML2;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.Integration;

namespace HSConv
{
    /// <summary>
    /// 部門マスタクラス
    /// </summary>
    public struct BumondData
    {
        /// <summary>
        /// False when no matching department record was found; the other fields are then not
        /// meaningful.
        /// </summary>
        public Boolean Bmn_Exest;    // データ有無

        public String Bmn_CCode;     // 会社コード
        public String Bmn_SCode;     // システムコード
        public String Bmn_BmnCD;     // 部門コード
        public String Bmn_BmnNM;     // 部門名
        public String Bmn_BKana;     // フリガナ
        public String Bmn_Date;      // 登録日時
        public String Bmn_Kind;      // 曖昧キーワード
        public String Bmn_AsgKey;    // 展開指示キー
        public String Bmn_SZKind;    // 枝番管理
        public String Bmn_PFlag;     // 支払
        public String Bmn_RPint;     // 管理間隔
        /// <summary>
        /// Rates are kept as strings, as read, and need parsing before any arithmetic.
        /// </summary>
        public String Bmn_GRate;     // 一般税率
        public String Bmn_TRate;     // 軽減税率
        public String Bmn_TFlag;     // 顧客等税率
    }
}
