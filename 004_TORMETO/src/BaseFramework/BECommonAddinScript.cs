/*
 * Carries an add-in's script package between server and client. MakePackage zips the directory at
 * ScriptPackagePath into a temporary file and records its bytes, length and SHA-1 hash.
 * DeployPackage writes those bytes out under ScriptPackagePath, checks length and hash against the
 * recorded values, and only then extracts them. MatchPackage compares the recorded size and hash
 * with a deployment item. HasTableDefs reports whether package bytes or a package path are
 * present.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics.CodeAnalysis;

namespace TORMETO.BaseFramework {
    /// <summary>
    /// 共通アドインスクリプトクラスです
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class BECommonAddinScript : BusinessEntityBase, IBusinessEntityBase {

        /// <summary>
        /// パッケージハッシュの最大バイト数です
        /// </summary>
        public const int PackageHashLength = 40;
        
        
        /// <summary>
        /// 共通アドインスクリプト配布アドイン識別IDを参照・設定します
        /// </summary>
        [ToStringParameter]
        public string AddinId { get; set; }

        /// <summary>
        /// パッケージデータのバイナリ長
        /// </summary>
        public long PackageSize { get; set; }

        /// <summary>
        /// パッケージデータのSHA-1ハッシュ値
        /// </summary>
        public string PackageHash { get; set; }

        /// <summary>
        /// パッケージ
        /// </summary>
        public byte[] ScriptPackage { get; set; }

        /// <summary>
        /// スクリプトパッケージパス
        /// </summary>
        [ToStringParameter]
        public string ScriptPackagePath { get; set; }

        /// <summary>
        /// DB定義スクリプトが必要かどうかを示す値を取得します。
        /// </summary>
        public bool HasTableDefs {
            get {
                // スクリプトが実体化されていれば、定義はScriptPackage、取得済みパッケージはScriptPackagePath
                // いずれにも値があればテーブル定義インストールが必要
                if (ScriptPackage != null) {
                    return true;
                }
                return !string.IsNullOrEmpty(ScriptPackagePath);
            }
        }

        /// <summary>
        /// 指定した作業ディレクトリのZIPファイルからスクリプトパッケージ情報のBEを作成します。
        /// </summary>
        public void MakePackage(string workDirectory) {
            // 作業用ZIPファイルパス
            string packageFile = Path.Combine(workDirectory, AddinId + ".zip");
            // ScriptPackagePath must point at the source directory and AddinId must be set before
            // this runs, since they supply the zip content and its file name.
            try {
                Tool.ActionWithAggregatedException(() => {
                    new AddinZipPackage(this.AddinId).Compress(this.ScriptPackagePath, packageFile);

                    // パッケージ作成
                    this.ScriptPackage = File.ReadAllBytes(packageFile);

                    // パッケージサイズを設定
                    this.PackageSize = this.ScriptPackage.Length;

                    // パッケージのハッシュを設定
                    using (FileStream fs = new FileStream(packageFile, FileMode.Open, FileAccess.Read))
                    using (SHA1Managed sha1 = new SHA1Managed()) {
                        // The hash is computed from the written file over bytes 0 to PackageSize
                        // with the same ConvertToHash call DeployPackage uses, so both sides
                        // produce comparable strings.
                        this.PackageHash = StringTool.ConvertToHash(sha1, fs, 0, this.PackageSize);
                    }
                });
            } catch(TormetoFileIOException) {
                // The rethrow passes TormetoFileIOException on unchanged; the finally block still
                // deletes the temporary zip in workDirectory.
                throw;
            } finally {
                // 作業用ZIPファイルを削除
                File.Delete(packageFile);
            }
        }

        /// <summary>
        /// スクリプトパッケージをデプロイします。
        /// </summary>
        public bool DeployPackage() {
            // 値を返すためのフラグ
            bool deployValid = true;

            // 作業用ZIPファイルパス
            string packageFile = Path.Combine(this.ScriptPackagePath, AddinId + ".zip");

            // The zip is written into ScriptPackagePath itself and deleted again in finally,
            // whether extraction happened or not.
            try {
                Tool.ActionWithAggregatedException(() => {
                    // パッケージをファイル出力
                    File.WriteAllBytes(packageFile, this.ScriptPackage);

                    // パッケージの妥当性検証
                    using (FileStream fs = new FileStream(packageFile, FileMode.Open, FileAccess.Read)) {

                        // パッケージのサイズが異なればNG
                        if (fs.Length != this.PackageSize) {
                            // This return leaves only the delegate. deployValid carries the
                            // failure out, and Decompress is skipped.
                            deployValid = false;
                            return;
                        }

                        // パッケージのハッシュが異なればNG
                        using (SHA1Managed sha1 = new SHA1Managed()) {
                            // Example: if the stored bytes changed after MakePackage, the
                            // recomputed hash differs from PackageHash, and the method returns
                            // false without extracting.
                            if (StringTool.ConvertToHash(sha1, fs, 0, this.PackageSize) != this.PackageHash) {
                                deployValid = false;
                                return;
                            }
                        }
                    }

                    // 展開
                    new AddinZipPackage(this.AddinId).Decompress(packageFile, this.ScriptPackagePath);
                });
            } catch (TormetoFileIOException) {
                throw;
            } finally {
                // 作業用ZIPファイルを削除
                File.Delete(packageFile);
            }

            // false only means a size or hash mismatch; a TormetoFileIOException is rethrown
            // rather than turned into false.
            return deployValid;
        }

        /// <summary>
        /// デプロイ情報とスクリプトパッケージが一致するか判定します。(起動時同期用)
        /// </summary>
        /// <param name="deployItem">デプロイ情報</param>
        /// <returns>一致している場合はtrue、そうでない場合はfalse</returns>
        public bool MatchPackage(AddinDeployItem deployItem) {
            // デプロイ情報がnull、もしくは有効でない場合は一致しない
            if (deployItem == null || deployItem.DeployStatus != AddinDeployStatus.Valid) {
                // Only a Valid deployment item can match, so an item left Invalid is treated as
                // different.
                return false;
            }

            // サイズが異なる場合は一致しない
            if (this.PackageSize != deployItem.PackageSize) {
                return false;
            }

            // ハッシュが異なる場合は一致しない
            if (this.PackageHash != deployItem.PackageHash) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 検証エラーがあった場合はfalse、それ以外はtrueを返します。
        /// </summary>
        /// <returns>検証エラーがあった場合はfalse、それ以外はtrue</returns>
        public bool Validate() {
            // No checks are made; any script passes.
            return true;
        }

        /// <summary>
        /// 検証エラーメッセージを返します。
        /// </summary>
        public string GetInvalidMessage() {
            return string.Empty;
        }
    }
}
