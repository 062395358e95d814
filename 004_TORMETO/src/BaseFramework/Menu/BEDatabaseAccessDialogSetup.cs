using System;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// データベースへのアクセスを確認するダイアログの設定情報を管理するクラス
    /// </summary>
    public class BEDatabaseAccessDialogSetup
    {
        /// <summary>
        /// データベースへのアクセスを確認するメソッド
        /// </summary>
        public Func<string, bool, string, string, string> TestDatabaseAccess { get; set; }
    }
}
