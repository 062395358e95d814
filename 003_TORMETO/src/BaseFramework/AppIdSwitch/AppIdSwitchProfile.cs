/*
 * Holds one switchable connection setting: a display name, a Guid that identifies it, the database
 * server type, the SQL Server host and instance, and the SaaS user selection. DatabaseInstanceName
 * joins the host and instance into one "server\instance" string and splits it back apart.
 * DisplayServerText builds a list label from the server type. Clone copies the values into a new
 * profile and passes the host and instance through DatabaseInstanceName.
 */
using System;

namespace TORMETO.BaseFramework.AppIdSwitch
{
    /// <summary>
    /// 切替用接続設定を保持するクラスです。
    /// </summary>
    public class AppIdSwitchProfile : ICloneable
    {
        /// <summary>
        /// 製品標準のデータベースインスタンス名を取得します。
        /// </summary>
        public const string DefaultSQLInstanceName = "PCADB";

        /// <summary>
        /// 接続設定のデータベース種別を取得または設定します。
        /// </summary>
        public DatabaseServerType DatabaseServerType { get; set; }

        /// <summary>
        /// 接続設定の切替用のGuidを取得または設定します。
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        
        /// <summary>
        /// 接続設定の切替用の名前を取得または設定します。
        /// </summary>
        public string Name { get; set; } = "デフォルト";

        /// <summary>
        /// 接続設定のサーバー名を取得または設定します。
        /// </summary>
        public string SQLServerName { get; set; } = Environment.MachineName;

        /// <summary>
        /// 接続設定のインスタンス名を取得または設定します。
        /// </summary>
        public string SQLInstanceName { get; set; } = AppIdSwitchProfile.DefaultSQLInstanceName;

        /// <summary>
        /// データベースサーバーのインスタンス名を取得または設定します。
        /// </summary>
        public string DatabaseInstanceName
        {
            get
            {
                // With SQLServerName "SRV" and SQLInstanceName "PCADB" this yields "SRV\PCADB"; an
                // empty or null instance yields just "SRV".
                return string.IsNullOrEmpty(this.SQLInstanceName) ? this.SQLServerName : this.SQLServerName + "\\" + this.SQLInstanceName;
            }
            set
            {
                // Empty segments are dropped, so "\PCADB" gives one segment and sets the server to
                // "PCADB" with no instance. Zero segments, or more than two as in "A\B\C", leave
                // both properties unchanged, and a null value throws on Split.
                var nodes = value.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (nodes.Length == 2)
                {
                    this.SQLServerName = nodes[0];
                    this.SQLInstanceName = nodes[1];
                }
                else if (nodes.Length == 1)
                {
                    this.SQLServerName = nodes[0];
                    this.SQLInstanceName = string.Empty;
                }

            }
        }
        /// <summary>
        /// SaaS接続時に対象ユーザー区分が共有か個別かを取得または設定します。
        /// </summary>
        public AppIdSwitchProfileSaaSwitchType SaaSwitchType { get; set; }

        /// <summary>
        /// SaaS接続時の個別ユーザー区分に表示する名称を取得または設定します。
        /// </summary>
        public string SaaSwitchGuidString { get; set; }

        /// <summary>
        /// SaaS接続時の個別ユーザー区分に対する内容を取得または設定します。
        /// </summary>
        public string SaaSwitchName { get; set; }

        /// <summary>
        /// 切替用の設定に対して、一覧表示等で使用する表示名を取得します。
        /// </summary>
        public string DisplayServerText
        {
            get
            {
                switch (this.DatabaseServerType)
                {
                    case DatabaseServerType.SQLServer:
                        return "SQL Server（" + this.DatabaseInstanceName + "）";
                    case DatabaseServerType.SaaS:
                        // A SaaS profile without a name, such as a shared one read by
                        // AppIdSwitchProfileIO, shows only "クラウド".
                        return string.IsNullOrEmpty(this.SaaSwitchName)
                            ? "クラウド"
                            : "クラウド（" + this.SaaSwitchName + "）";
                    // Any value other than SQLServer or SaaS is labeled "不明".
                    default: return "不明";
                }
            }
        }

        /// <summary>
        /// 自身を複製した新しいインスタンスを返却します。
        /// </summary>
        /// <returns>自身を複製した<see cref="AppIdSwitchProfile"/></returns>
        public object Clone()
        {
            // The Guid is copied, so the clone saves to the same profile directory. The host and
            // instance pass through the DatabaseInstanceName setter. When both are empty, the
            // joined string is empty and yields no segment, so the clone keeps its own initial
            // machine name and PCADB.
            return new AppIdSwitchProfile
            {
                Name = this.Name,
                Guid = this.Guid,
                DatabaseInstanceName = this.DatabaseInstanceName,
                DatabaseServerType = this.DatabaseServerType,
                SaaSwitchType = this.SaaSwitchType,
                SaaSwitchGuidString = this.SaaSwitchGuidString,
                SaaSwitchName = this.SaaSwitchName,
            };
        }
    }
}
