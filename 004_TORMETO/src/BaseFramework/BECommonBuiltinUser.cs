/*
 * Extends the system user with a data-area user ID and builds a caller identifier in which this
 * built-in user replaces the caller's credentials. CreateCallerId parses an existing identifier
 * into key/value settings and rejects input that already carries Backup keys. It then moves the
 * original identity into those Backup keys and writes this user's ID and a password hash derived
 * from the inherited Password and Salt. Finally it serializes the settings back to a string.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// データベース処理のアドインが呼び出す組み込みユーザー情報を表すビジネスエンティティクラス
    /// </summary>
    [System.SerializableAttribute()]
    public class BECommonBuiltinUser : BECommonSystemUser
    {
        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public BECommonBuiltinUser()
        {
        }

        /// <summary>
        /// 指定したアプリケーション識別IDを用いて新しいインスタンスを作成します。
        /// </summary>
        /// <param name="appId">アプリケーション識別ID</param>
        public BECommonBuiltinUser(string appId)
            : base(appId)
        {
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// データ領域ユーザーId
        /// </summary>
        public int AreaUserId { get; set; }
        #endregion

        #region 静的メソッド
        /// <summary>
        /// 組み込みユーザーの呼び出し元識別IDを作成して返します。
        /// </summary>
        /// <param name="originalCallerId">作成の元となる呼び出し元識別ID</param>
        /// <param name="appAlias">アプリケーション別名</param>
        /// <param name="dataArea">データ領域名</param>
        /// <returns>呼び出し元識別ID</returns>
        /// <exception cref="System.ArgumentNullException">originalCallerId が null 参照の場合</exception>
        /// <exception cref="System.ArgumentNullException">dataArea が null 参照の場合</exception>
        /// <exception cref="System.ArgumentNullException">appAlias が null 参照の場合</exception>
        /// <exception cref="System.InvalidOperationException">originalCallerId が CreateCallerId で作成した値の場合</exception>
        internal string CreateCallerId(string originalCallerId, string dataArea, string appAlias)
        {
            // IsNullOrEmpty is used, so an empty string is rejected with ArgumentNullException in
            // the same way as null.
            if (String.IsNullOrEmpty(originalCallerId))
            {
                throw new ArgumentNullException("originalCallerId");
            }
            if (String.IsNullOrEmpty(dataArea))
            {
                throw new ArgumentNullException("dataArea");
            }
            if (String.IsNullOrEmpty(appAlias))
            {
                throw new ArgumentNullException("appAlias");
            }

            CallerIdSettings callerIdSetting = CallerIdSettings.Parse(originalCallerId);

            // Either Backup key marks an identifier already produced by CreateCallerId. Converting
            // it again would overwrite the identity saved the first time.
            if (callerIdSetting.ContainsKey("BackupLogOnId") || callerIdSetting.ContainsKey("BackupAdhocUserId"))
            {
                throw new InvalidOperationException("originalCallerId に CreateCallerId で作成した値を指定できません。");
            }

            // 統合認証ユーザーの場合
            if (callerIdSetting.ContainsKey("LogOnId"))
            {
                // ログオン ID をバックアップに移し、新しくログオンした情報に書き換える
                callerIdSetting["BackupLogOnId"] = callerIdSetting["LogOnId"];
                // LogOnId is removed after being copied, so the result no longer carries it. The
                // data area and alias are then set to the requested values rather than compared.
                callerIdSetting.RemoveKey("LogOnId");
                // 切り替え後のアプリケーション別名、データ領域名の値を設定
                callerIdSetting["AdhocDataArea"] = dataArea;
                callerIdSetting["AppAlias"] = appAlias;
            }
            // 一般アカウントまたは統合認証を切り替えたユーザーの場合
            else
            {
                // 切り替え後のデータ領域名、アプリケーション別名の値がもとと変わっている場合はエラー
                if (dataArea != callerIdSetting["AdhocDataArea"])
                {
                    // Without a LogOnId the caller is already bound to a data area and alias, so
                    // both must equal the current values. The string != comparison is ordinal and
                    // case-sensitive, so 'Area1' against 'area1' throws here.
                    throw new InvalidOperationException("組み込みユーザーの呼び出し元識別ID" +
                        "として指定されたデータ領域 '" + dataArea + "' は、現在選択しているデータ領域 '" +
                        callerIdSetting["AdhocDataArea"] + "' とは異なります。");
                }
                if (appAlias != callerIdSetting["AppAlias"])
                {
                    throw new InvalidOperationException("組み込みユーザーの呼び出し元識別ID" +
                        "として指定されたアプリケーション別名 '" + appAlias + "' は、現在の状態 '" +
                        callerIdSetting["AppAlias"] + "' とは異なります。");
                }
                // 統合認証を切り替えた場合
                bool prevAdhocIntegratedSecurity;
                // TryParse accepts 'True' or 'false' in any letter case. A value such as 'yes'
                // fails to parse and takes the else branch, so the stored AdhocUserId is backed up
                // instead of the current Windows account name.
                if (Boolean.TryParse(callerIdSetting["AdhocIntegratedSecurity"], out prevAdhocIntegratedSecurity) == true
                    && prevAdhocIntegratedSecurity != false)
                {
                    // Windows ユーザーをバックアップに移し、現状の Windows ユーザー名に書き換える
                    callerIdSetting["BackupAdhocUserId"] = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                }
                // 一般アカウントになったユーザーの場合
                else
                {
                    // ユーザー ID をバックアップに移す
                    callerIdSetting["BackupAdhocUserId"] = callerIdSetting["AdhocUserId"];
                }
            }
            // 常に統合認証を false
            callerIdSetting["AdhocIntegratedSecurity"] = Boolean.FalseString;

            // Windows ユーザーを組み込みユーザーで上書き
            callerIdSetting["AdhocUserId"] = this.UserId;
            // Whichever branch ran, the Adhoc entries now carry this user's ID and hashed password
            // with integrated security off, replacing the earlier credentials in the serialized
            // string.
            callerIdSetting["AdhocPassword"] =  StringTool.ConvertToPasswordHash(this.Password, this.Salt);

            return callerIdSetting.ToString();
        } 
        #endregion
    }
}
