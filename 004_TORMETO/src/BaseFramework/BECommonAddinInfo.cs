/*
 * Describes one installed common add-in: its identity, versions, status, configuration documents
 * and an optional script package. FromInstalledAddins builds these from an application's add-in
 * folders, reading each config XML through LoadXml and attaching a script when an install catalog
 * exists. It keeps only entities that pass Validate. ShouldDeploy decides whether the server
 * package must be sent against an AddinDeploySettings. PrepareDeploy marks the deploy item Invalid
 * and saves it. ApplyDeployItem later writes version, package size, hash and final status back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO;

namespace TORMETO.BaseFramework {
    /// <summary>
    /// 共通アドイン情報クラスです
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class BECommonAddinInfo : BusinessEntityBase, IBusinessEntityBase {

        /// <summary>
        /// 共通アドイン識別IDの最大バイト数です
        /// </summary>
        public const int IdLength = 32;

        /// <summary>
        /// アドイン名称の最大バイト数です
        /// </summary>
        public const int NameLength = 256;

        /// <summary>
        /// バージョンの最大バイト数です
        /// </summary>
        public const int VersionLength = 20;

        /// <summary>
        /// 予備領域の最大バイト数です
        /// </summary>
        public const int ReserveLength = 128;

        /// <summary>
        /// 共通アドイン識別ID
        /// </summary>
        [ToStringParameter]
        public string Id { get; set; }

        /// <summary>
        /// 共通アドイン名称
        /// </summary>
        [ToStringParameter]
        public string Name { get; set; }

        /// <summary>
        /// プロダクトバージョン
        /// </summary>
        [ToStringParameter]
        public string Version { get; set; }

        /// <summary>
        /// データバージョン
        /// </summary>
        [ToStringParameter]
        public string DataVersion { get; set; }

        /// <summary>
        /// インストール日
        /// </summary>
        public IntDate InstallDate { get; set; }

        /// <summary>
        /// 状態
        /// </summary>
        public AddinStatus Status { get; set; }

        /// <summary>
        /// 更新日付時間
        /// </summary>
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 設定リストを参照・設定します
        /// </summary>
        public List<BECommonAddinConfig> Configs { get; set; }

        /// <summary>
        /// スクリプト
        /// </summary>
        public BECommonAddinScript Script { get; set; }

        /// <summary>
        /// データインストールが必要かどうかを示す値を取得します。
        /// </summary>
        public bool HasData {
            // DataVersion is the only input; any non-empty value means data must be installed.
            get {
                // 運用データバージョンがnullならデータインストールは不要
                return !string.IsNullOrEmpty(DataVersion);
            }
        }

        /// <summary>
        /// テーブル定義インストールが必要かどうかを示す値を取得します。
        /// </summary>
        public bool HasTableDefs {
            get {
                // スクリプトがnullなら、テーブル定義インストールは不要
                if (Script == null) {
                    return false;
                }
                // スクリプトなら定義はScriptPackage、取得済みパッケージはScriptPackagePath、
                // いずれにも値があればテーブル定義インストールが必要
                return Script.HasTableDefs;
            }
        }

        /// <summary>
        /// 既定のコンストラクタです。
        /// </summary>
        public BECommonAddinInfo() {
            // Validate rejects an empty Configs list, so at least one config, one of them of type
            // Installer, must be added before the entity can be valid.
            this.Configs = new List<BECommonAddinConfig>();
        }

        /// <summary>
        /// 属性値のバリデーションを実施し、結果を返します。
        /// </summary>
        /// <returns>エラーがない場合はTrue、エラー項目があった場合はFalse</returns>
        public bool Validate() {
            // 共通アドインを一意に識別するＩＤが空の場合
            // 共通アドイン名称が空の場合
            // バージョン番号が空の場合
            // バージョン番号が #.# ではない場合
            // DBバージョン番号が空以外で、#.#ではない場合
            // アドイン設定情報がnull、または個数が0個の場合は検証エラー
            string pattern = @"^[0-9]+.[0-9]+$";
            // Configs is tested for null before Count, so the chain short-circuits safely. With
            // the pattern, a Version of "1.0" or "10.25" passes while "1" or "v1.0" fails.
            // DataVersion may be empty, but when set it must match the same pattern.
            if (string.IsNullOrEmpty(Id) ||
                string.IsNullOrEmpty(Name) ||
                string.IsNullOrEmpty(Version) ||
                !Regex.IsMatch(Version, pattern) ||
                (!string.IsNullOrEmpty(DataVersion) && !Regex.IsMatch(DataVersion, pattern)) ||
                Configs == null || Configs.Count == 0) {

                return false;
            }

            // 1つでも検証エラーがあったらエラー
            if (!Configs.TrueForAll(x=>x.Validate())) {
                // Each config must have non-empty text; TrueForAll returns false at the first
                // failing one.
                return false;
            }

            // アドインインストーラなしならエラー
            if (!Configs.Any(x => x.ConfigType == CustomConfigType.Installer)) {
                // Setting, Function and Service configs are optional here, but at least one config
                // of type Installer must exist.
                return false;
            }

            // スクリプトがあったら検証エラーがあったらエラー
            if (Script != null && !Script.Validate()) {
                // The script is optional; only a present one is validated.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 検証エラーメッセージを返します。
        /// </summary>
        public string GetInvalidMessage() {
            return string.Empty;
        }

        /// <summary>
        /// アドインプログラム情報からBEを生成します
        /// </summary>
        /// <param name="addin">アドインプログラム情報</param>
        /// <returns>生成したBE</returns>
        public static BECommonAddinInfo FromAddinProgramInfo(AddinProgramInfo addin) {
            // Only identity, versions and install date are copied. Configs stays the empty list
            // from the constructor, Script stays null, and Status is set to Available regardless
            // of the source.
            var @this = new BECommonAddinInfo {
                Id = addin.Id,
                Name = addin.Name,
                Version = addin.Version,
                DataVersion = addin.DataVersion,
                InstallDate = addin.InstallDate,
                Status = AddinStatus.Available,
            };

            return @this;
        }

        /// <summary>
        /// アプリケーションIDからインストールされたアドインのBE一覧を作成します
        /// </summary>
        /// <param name="appId">アプリケーションID</param>
        /// <returns>作成したBE一覧</returns>
        public static List<BECommonAddinInfo> FromInstalledAddins(string appId) {
            var addins = new List<BECommonAddinInfo>();

            foreach (AddinProgramInfo addin in CustomAddinTool.FindAddins(appId)) {
                BECommonAddinInfo be = FromAddinProgramInfo(addin);

                // 設定情報の読み込み
                foreach (CustomConfigType t in new[] { 
                            CustomConfigType.Installer,
                            CustomConfigType.Setting,
                            CustomConfigType.Function,
                            CustomConfigType.Service }) {

                    // 対象のXMLファイルが存在しない場合や不正な内容である場合は無視する
                    string value = LoadXml(CustomAddinTool.GetAddinConfigPath(appId, addin.Id, t));
                    // LoadXml returns null both for a missing file and for a file that is not
                    // well-formed XML, so either case just skips that config type. The four types
                    // are tried in the order Installer, Setting, Function, Service.
                    if (value == null) {
                        continue;
                    }

                    BECommonAddinConfig config = new BECommonAddinConfig {
                        AddinId = be.Id,
                        ConfigType = t,
                        ConfigValue = value,
                    };

                    be.Configs.Add(config);
                }

                // スクリプトカタログファイルの有無から、
                // テーブル定義またはパッケージの存在を簡易的に判定する
                string catalogFile = CustomAddinTool.GetAddinScriptCatalogPath(appId, addin.Id, CustomScriptCatalogType.Install, null);
                // When the install catalog exists, the add-in home directory becomes
                // ScriptPackagePath, which is enough for HasTableDefs to report true;
                // ScriptPackage itself is not read here.
                if (File.Exists(catalogFile)) {
                    var script = new BECommonAddinScript {
                        AddinId = be.Id,
                        ScriptPackagePath = CustomAddinTool.GetAddinHome(appId, addin.Id)
                    };
                    be.Script = script;
                }

                // 検証OKのBEのみ返す
                if (be.Validate()) {
                    // An add-in without an Installer config, with a malformed version, or
                    // otherwise failing Validate is dropped without any error being raised.
                    addins.Add(be);
                }
            }

            return addins;
        }

        /// <summary>
        /// XMLファイルを読み込みます。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>ファイルの内容</returns>
        /// <remarks>
        /// ファイルの読み込みが失敗した場合はnullを返す</remarks>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static string LoadXml(string filePath) {
            if (!File.Exists(filePath)) {
                return null;
            }

            XmlDocument xml = new XmlDocument();
            // With no resolver, external resources such as DTDs or entities referenced by the file
            // are not fetched while loading.
            xml.XmlResolver = null;
            try {
                // Only XmlException is caught; I/O failures while reading propagate to the caller.
                xml.Load(filePath);
            } catch (XmlException) {
                // ファイルが正規のXML文書ではない場合
                // XMLとして読み込む意味はないのでnull
                return null;
            }

            // OuterXml returns the document re-serialized from the parsed tree, so ConfigValue
            // holds that form rather than the raw file text.
            return xml.OuterXml;
        }

        /// <summary>
        /// インレジ導入済みの共通アドイン情報が、クライアントにて
        /// デプロイ（配布）可能であるかを判定します。
        /// </summary>
        /// <param name="deploySettings">配布設定</param>
        /// <returns>デプロイ実施可能であればtrue、そうでなければfalse</returns>
        public bool ShouldDeploy(AddinDeploySettings deploySettings) {
            // スクリプトがないか、データバージョンがないか、共通アドイン情報の状態がAvailableではない場合は
            // デプロイ対象外
            if (Script == null || string.IsNullOrEmpty(this.DataVersion) || this.Status != AddinStatus.Available) {
                // Only an Available add-in with both a script and a data version is considered;
                // anything else is not deployed.
                return false;
            }

            // The lookup is given AddinDeployStatus.Valid, the same status MatchPackage demands
            // further down.
            AddinDeployItem item = deploySettings.GetItem(Id, AddinDeployStatus.Valid);
            // 配布設定に共通アドイン情報が設定されていなければ無条件でデプロイ対象
            if (item == null || String.IsNullOrEmpty(item.DataVersion)) {
                return true;
            }

            // サーバ上にあるスクリプトと、配布設定に書かれている情報が一致するか
            // 一致しなければ無条件でデプロイ対象
            if (!Script.MatchPackage(item)) {
                // A size or hash mismatch between the server script and the recorded package means
                // deploy, whatever the versions say.
                return true;
            }

            // サーバ上にあるパッケージのバージョンと、配布設定に書かれている情報を比較する
            int result = VersionSettings.Compare(DataVersion, item.DataVersion);
            // 0の場合は同一バージョン(デプロイ不要)、マイナスの場合は配布設定側が新バージョン(デプロイ不要)
            if (0 < result) {
                // For example, DataVersion "1.3" against a recorded "1.2" gives a positive result
                // and deploys; equal or older server versions return false.
                return true;
            }
            return false;
        }

        /// <summary>
        /// デプロイ対象となったアドインをデプロイ可能にするための
        /// 事前準備を行います。
        /// </summary>
        public void PrepareDeploy(AddinDeploySettings deploySettings) {
            AddinDeployItem item = deploySettings.GetItem(Id);
            // A new item with the current DataVersion is created and added only when none exists
            // for this id, so repeated calls reuse the same entry.
            if (item == null) {
                item = new AddinDeployItem {
                    AddinId = Id,
                    DataVersion = DataVersion,
                };
                deploySettings.Addins.Add(item);
            }

            // An Invalid item makes MatchPackage return false, so ShouldDeploy keeps choosing to
            // deploy until ApplyDeployItem saves another status.
            item.DeployStatus = AddinDeployStatus.Invalid;
            deploySettings.Save(Id);
        }

        /// <summary>
        /// デプロイ対象となったアドインの配布設定を、パッケージ情報と指定した状態で更新します。
        /// </summary>
        public void ApplyDeployItem(AddinDeploySettings deploySettings, AddinDeployStatus status) {
            AddinDeployItem item = deploySettings.GetItem(Id);
            // Nothing is written if no item exists, which is why PrepareDeploy must run first.
            // Script must be set, because its size and hash are copied into the item.
            if (item != null) {
                item.DataVersion = DataVersion;
                item.PackageSize = Script.PackageSize;
                item.PackageHash = Script.PackageHash;
                item.DeployStatus = status;
                deploySettings.Save(Id);
            }
        }
    }
}
