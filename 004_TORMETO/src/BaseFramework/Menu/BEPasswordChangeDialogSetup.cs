using System;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// パスワード変更ダイアログの設定情報を管理するクラス
    /// </summary>
    public class BEPasswordChangeDialogSetup
    {
        /// <summary>
        /// ユーザーIdを取得/設定する
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// ユーザー名を取得/設定する
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// パスワードを取得/設定する
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// パスワードを変更するコールバック・メソッド
        /// </summary>
        public Func<string, string, bool> PasswordChangeRequest;

        /// <summary>
        /// パスワードの最小文字数を取得/設定する
        /// </summary>
        public short PasswordMinimumLength { get; set; }

        /// <summary>
        /// パスワードの複雑さの種類を設定する
        /// </summary>
        public PasswordComplexTypes PasswordComplexTypes { get; set; }
    }
}
