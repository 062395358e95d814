/*
 * Holds one update-program distribution record and the rules for checking it. Each field has a
 * static Validate* method that hands a set of EntityValidator checks to ValidateItemHelper, and
 * each check is given the field's caption and the caller's tag. The instance Validate calls every
 * one of them with throwOnError true, gathers each TormetoBEException message and stores the
 * result for GetInvalidMessage. SetPackageInfo reads the file at PackageFilePath to fill
 * PackageSize and PackageHash. IsPackageRegisted and ValidatePackageFile only give useful answers
 * after those two values have been set. The remaining members turn the fields into a ZIP file name
 * and into display texts for the portal update list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>
    ///     更新プログラム配布情報ビジネスエンティティクラス。<br /> 
    /// </summary>
    /// <remarks>
    ///     更新プログラム配布情報を保持するクラスです。<br/>
    ///     配布ファイルの作成、ポータル更新一覧の作成、MSIの作成などで利用します。<br />
    /// </remarks>
    public class BECommonUpdateDistribution : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>エンティティ項目名。</summary>
        public const string EntityName = "更新プログラム配布情報";

        /// <summary>オブジェクトロック名。</summary>
        public const string LockName = "UpdateDistribution";

        /// <summary>未モジュール名。</summary>
        public const string NoModule = "-";

        /// <summary>アプリケーション識別ID項目キャプション名。</summary>
        public const string AppIdCaption = "アプリケーション識別ID";

        /// <summary>アプリケーション別名項目キャプション名。</summary>
        public const string AppAliasCaption = "アプリケーション別名";

        /// <summary>モジュール名項目キャプション名。</summary>
        public const string ModuleCaption = "モジュール名";

        /// <summary>インストールモード項目キャプション名。</summary>
        public const string InstallModeCaption = "インストールモード";

        /// <summary>製品名項目キャプション名。</summary>
        public const string AppNameCaption = "製品名";

        /// <summary>プログラムバージョン項目キャプション名。</summary>
        public const string ProgramVersionCaption = "プログラムバージョン";

        /// <summary>公開バージョン項目キャプション名。</summary>
        public const string PublicVersionCaption = "公開バージョン";

        /// <summary>公開リビジョン項目キャプション名。</summary>
        public const string PublicRevisionCaption = "公開リビジョン";

        /// <summary>製造番号項目キャプション名。</summary>
        public const string SerialNoCaption = "製造番号";

        /// <summary>電話番号項目キャプション名。</summary>
        public const string TelCaption = "電話番号";

        /// <summary>製品番号項目キャプション名。</summary>
        public const string ProductNoCaption = "製品番号";

        /// <summary>更新エントリ項目キャプション名。</summary>
        public const string UpdateEntryCaption = "更新エントリ";

        /// <summary>パッケージサイズ項目キャプション名。</summary>
        public const string PackageSizeCaption = "パッケージサイズ";

        /// <summary>パッケージハッシュ項目キャプション名。</summary>
        public const string PackageHashCaption = "パッケージハッシュ";

        /// <summary>サービスプログラム項目キャプション名。</summary>
        public const string UpdatePatchCaption = "サービスプログラム";

        /// <summary>アプリケーション識別ID項目バイト長。</summary>
        public const int AppIdLength = 10;

        /// <summary>アプリケーション別名項目バイト長。</summary>
        public const int AppAliasLength = 16;

        /// <summary>モジュール名項目バイト長。</summary>
        public const int ModuleLength = 16;

        /// <summary>インストールモード項目バイト長。</summary>
        public const int InstallModeLength = 10;

        /// <summary>製品名項目バイト長。</summary>
        public const int AppNameLength = 128;

        /// <summary>プログラムバージョン項目バイト長。</summary>
        public const int ProgramVersionLength = 20;

        /// <summary>公開バージョン項目バイト長。</summary>
        public const int PublicVersionLength = 10;

        /// <summary>公開リビジョン項目バイト長。</summary>
        public const int PublicRevisionLength = 10;

        /// <summary>製造番号項目バイト長。</summary>
        public const int SerialNoLength = 20;

        /// <summary>電話番号項目バイト長。</summary>
        public const int TelLength = 20;

        /// <summary>製品番号項目バイト長。</summary>
        public const int ProductNoLength = 20;

        /// <summary>パッケージハッシュ項目バイト長。</summary>
        public const int PackageHashLength = 40;

        /// <summary>サービスプログラム項目バイト長。</summary>
        public const int UpdatePatchLength = 10;

        /// <summary>不正プロパティメッセージ。</summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// アプリケーション識別ID。
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// アプリケーション別名。
        /// </summary>
        public string AppAlias { get; set; }

        /// <summary>
        /// モジュール名。
        /// </summary>
        private string m_module = NoModule;
        /// <summary>
        /// Backed by m_module, which starts as NoModule, so a new instance holds "-" rather than
        /// null. The setter still accepts null or empty, and both CorrectModuleName and
        /// ValidateModule treat that as "no module".
        /// </summary>
        public string Module {
            get { return m_module; }
            set { m_module = value; }
        }

        /// <summary>
        /// インストールモード。
        /// </summary>
        public string InstallMode { get; set; }

        /// <summary>
        /// 製品名。
        /// </summary>
        [ToStringParameter]
        public string AppName { get; set; }

        /// <summary>
        /// プログラムバージョン。
        /// </summary>
        public string ProgramVersion { get; set; }

        /// <summary>
        /// 公開バージョン。
        /// </summary>
        [ToStringParameter]
        public string PublicVersion { get; set; }

        /// <summary>
        /// 公開リビジョン。
        /// </summary>
        [ToStringParameter]
        public string PublicRevision { get; set; }

        /// <summary>
        /// 製造番号。
        /// </summary>
        public string SerialNo { get; set; }

        /// <summary>
        /// 電話番号。
        /// </summary>
        public string Tel { get; set; }

        /// <summary>
        /// 製品番号。
        /// </summary>
        public string ProductNo { get; set; }

        /// <summary>
        /// 更新エントリ。
        /// </summary>
        public string UpdateEntry { get; set; }

        /// <summary>
        /// パッケージサイズ。
        /// </summary>
        public long PackageSize { get; internal set; }

        /// <summary>
        /// パッケージハッシュ。
        /// </summary>
        public string PackageHash { get; internal set; }

        /// <summary>
        /// MSPパッチ。
        /// </summary>
        [ToStringParameter]
        public string UpdatePatch { get; set; }

        /// <summary>
        /// パッケージファイルパス。
        /// </summary>
        [ToStringParameter]
        public string PackageFilePath { get; set; }

        /// <summary>
        /// パッケージが登録済みであるか。
        /// 配布案内のみの登録の場合は false が返ります。
        /// 配布ファイルの登録およびサーバーのストレージ上にファイルが見つかった場合は true が返ります。
        /// </summary>
        public bool IsPackageRegisted { get { return 0 < PackageSize && !string.IsNullOrEmpty(PackageHash); } }

        /// <summary>
        /// アップデータ処理タイプ。
        /// クライアントにおいてはエンティティのプロパティを参照して決定してください。
        /// </summary>
        public UpdateProgramType UpdateProgramType { get; set; }

        /// <summary>
        /// データバージョンが変更されているか。
        /// </summary>
        public bool? DataVersionChanged { get; set; }

        /// <summary>
        /// API が変更されているか。
        /// </summary>
        public bool? ApiChanged { get; set; }

        /// <summary>
        /// 汎用データが変更されているか。
        /// </summary>
        public bool? GeneralDataChanged { get; set; }

        /// <summary>
        /// 更新履歴WebＬｉｎｋ。
        /// </summary>
        public string UpdateHistoryWebLink { get; set; }


        /// <summary>
        /// モジュール名が未設定の場合、未モジュール名を設定します。
        /// </summary>
        public void CorrectModuleName()
        {
            // Restores the NoModule placeholder after Module was set to null or empty. Any other
            // value, including whitespace, is left unchanged.
            if (string.IsNullOrEmpty(this.Module)) { this.Module = NoModule; }
        }

        /// <summary>
        /// アプリケーションバージョンを表示用の文字列に変換して返します。
        /// <para>アプリケーション別名が「Multi」の場合</para>
        /// <para>{公開リビジョン}.{Padded サービスパッチ番号3桁}</para>
        /// <para>その他の場合</para>
        /// <para>{公開リビジョン}</para>
        /// </summary>
        public string DisplayPublicRevision
        {
            get
            {
                // Only an AppAlias exactly equal to "Multi" (an ordinal, case-sensitive
                // comparison) gets the patch suffix. Every other alias, including null, returns
                // PublicRevision as it is.
                if (this.AppAlias != "Multi") { return this.PublicRevision; }
                // A null patch counts as empty, and the patch is left-padded with zeros to three
                // characters. PublicRevision "3.4" with UpdatePatch "7" gives "3.4.007", and with
                // null it gives "3.4.000". A patch of "1234" gives "3.4.1234", because PadLeft
                // never shortens.
                return this.PublicRevision + "." + (this.UpdatePatch ?? string.Empty).PadLeft(3, '0');
            }
        }

        /// <summary>
        /// 現在の状態から、配布資材格納ZIPのファイル名を作成して返します。
        /// </summary>
        public string ToZipFileName()
        {
            // Fields are joined with underscores in a fixed order. For example, AppId "A01",
            // AppAlias "Multi", Module "-", InstallMode "Client", PublicVersion "1.2",
            // PublicRevision "3.4", type MSP and UpdatePatch "7" give
            // "A01_Multi_-_Client_12_34_007.zip".
            var builder = new StringBuilder();
            builder.Append(this.AppId);
            // string.Concat receives the char and the string as objects here, so a null AppAlias
            // still adds a lone underscore rather than failing.
            builder.Append(string.Concat('_', this.AppAlias));
            // A null or empty Module drops the whole segment, underscore included. The default "-"
            // placeholder is written out like any other name.
            if (!string.IsNullOrEmpty(this.Module)) { builder.Append(string.Concat('_', this.Module)); }
            builder.Append(string.Concat('_', this.InstallMode));
            // Dots are removed from both version fields, so "1.2" becomes "12". PublicVersion and
            // PublicRevision must be non-null, because Replace is called on them directly.
            builder.Append(string.Concat('_', this.PublicVersion.Replace(".", string.Empty)));
            builder.Append(string.Concat('_', this.PublicRevision.Replace(".", string.Empty)));
            // Only MSP packages carry the three-digit padded patch number. Other program types end
            // the name after the revision.
            if (this.UpdateProgramType == UpdateProgramType.MSP)
            {
                builder.Append(string.Concat('_', (this.UpdatePatch ?? string.Empty).PadLeft(3, '0')));
            }
            // The extension is appended after all segments. Field text is not altered beyond the
            // dot removal, so whatever characters the fields hold go into the file name as they
            // are.
            return builder.ToString() + ".zip";
        }

        /// <summary>
        /// パッケージ情報（<see cref="PackageSize"/>および<see cref="PackageHash"/>）を、<see cref="PackageFilePath"/> に基づいて設定します。
        /// </summary>
        public void SetPackageInfo()
        {
            // Both values come from the same PackageFilePath. A null, empty or missing path leaves
            // PackageSize at 0 and PackageHash at null, which makes IsPackageRegisted false.
            this.PackageSize = this.CalculatePackageSize(this.PackageFilePath);
            // Each helper opens the file on its own, so the size and the hash come from two
            // separate reads of it.
            this.PackageHash = this.ComputePackageHash(this.PackageFilePath);
        }

        /// <summary>
        /// 指定されたパッケージファイルの正否を判定します。
        /// </summary>
        /// <param name="filePath">パッケージファイルパス。</param>
        /// <returns>妥当な場合は true が返ります。</returns>
        public virtual bool ValidatePackageFile(string filePath)
        {
            // Compares the stored PackageSize and PackageHash with values freshly computed from
            // filePath. The cheap size check runs first, so the whole file is only hashed when the
            // lengths already agree. This is meaningful only once the stored values were set by
            // SetPackageInfo or loaded from elsewhere.
            if (this.PackageSize != this.CalculatePackageSize(filePath)) { return false; }
            if (this.PackageHash != this.ComputePackageHash(filePath)) { return false; }
            return true;
        }

        /// <summary>
        /// 指定されたパッケージファイルのファイルサイズを計算し、返します。
        /// </summary>
        /// <param name="packageFilePath">パッケージファイルパス。</param>
        /// <returns>ファイルサイズ。</returns>
        private long CalculatePackageSize(string packageFilePath)
        {
            // A null, empty or missing path yields 0 instead of an exception, which is the value
            // IsPackageRegisted treats as unregistered.
            if (string.IsNullOrEmpty(packageFilePath) || !System.IO.File.Exists(packageFilePath)) { return 0; }
            // The stream is opened read-only and disposed by the using block; only its Length is
            // read.
            using (var fileStream = new System.IO.FileStream(packageFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                return fileStream.Length;
            }
        }

        /// <summary>
        /// 指定されたパッケージファイルのSHA1ハッシュを計算し、返します。
        /// </summary>
        /// <param name="packageFilePath">パッケージファイルパス。</param>
        /// <returns>ハッシュ文字列。</returns>
        private string ComputePackageHash(string packageFilePath)
        {
            // Mirrors CalculatePackageSize: a path that is null, empty or does not exist gives
            // null rather than a hash.
            if (string.IsNullOrEmpty(packageFilePath) || !System.IO.File.Exists(packageFilePath)) { return null; }
            using (System.IO.FileStream fileStream = new System.IO.FileStream(packageFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            using (var sha1 = new System.Security.Cryptography.SHA1Managed())
            {
                // Hashes the whole stream, from offset 0 to its Length, with SHA-1. The text form
                // of the hash is produced by StringTool.ConvertToHash.
                return StringTool.ConvertToHash(sha1, fileStream, 0, fileStream.Length);
            }
        }

        /// <summary>
        /// <see cref="DataVersionChanged"/> の値をポータル更新一覧の変更項目に出力する文字列として返します。
        /// </summary>
        /// <returns>変更項目の文字列。</returns>
        public string GetDataVersionChangedText()
        {
            // This is a three-way mapping of the nullable flag. Null gives the server-error text,
            // false gives "-", and true falls through to the "updated" text on the following line.
            if (!this.DataVersionChanged.HasValue) { return "サーバーエラー"; }
            else if (!this.DataVersionChanged.Value) { return "-"; }
            return "更新あり";
        }

        /// <summary>
        /// <see cref="ApiChanged"/> および <see cref="GeneralDataChanged"/> の値をポータル更新一覧の変更項目に出力する文字列として返します。
        /// </summary>
        /// <returns>変更項目の文字列。</returns>
        public string GetIntegrationText()
        {
            // If either flag is null, the server-error text is returned, even when the other flag
            // is known.
            if (!this.ApiChanged.HasValue || !this.GeneralDataChanged.HasValue) { return "サーバーエラー"; }
            var values = new List<string>();
            // Names of the changed items are collected in a fixed order, API first.
            if (this.ApiChanged.Value == true) { values.Add("API"); }
            if (this.GeneralDataChanged.Value == true) { values.Add("汎用データ"); }
            // Changed names are joined with "・" before the suffix. Both true gives
            // "API・汎用データ変更あり", only GeneralDataChanged true gives "汎用データ変更あり", and both false
            // falls through to "影響なし".
            if (values.Any()) { return string.Join("・", values.ToArray()) + "変更あり"; }
            return "影響なし";
        }


        /// <summary>アプリケーション識別IDを検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="appId">アプリケーション識別ID。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidateAppId(string appId, bool throwOnError, object tag)
        {
            // The checks run inside a lambda so that ValidateItemHelper, guided by throwOnError,
            // decides how a failing check is reported. Validate passes true and catches
            // TormetoBEException.
            return ValidateItemHelper(throwOnError, () =>
            {
                // AppId is required. It goes through the null, length (AppIdLength), empty and
                // CheckHarfCharacters checks in that order, each labelled with AppIdCaption and
                // the caller's tag.
                EntityValidator.CheckNull(appId, AppIdCaption, tag);
                EntityValidator.CheckLength(appId, AppIdLength, AppIdCaption, tag);
                EntityValidator.CheckEmpty(appId, AppIdCaption, tag);
                EntityValidator.CheckHarfCharacters(appId, AppIdCaption, tag);
            });
        }

        /// <summary>アプリケーション別名を検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="appAlias">アプリケーション別名。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidateAppAlias(string appAlias, bool throwOnError, object tag)
        {
            // Same four required-field checks as ValidateAppId, using the AppAlias caption and
            // AppAliasLength.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(appAlias, AppAliasCaption, tag);
                EntityValidator.CheckLength(appAlias, AppAliasLength, AppAliasCaption, tag);
                EntityValidator.CheckEmpty(appAlias, AppAliasCaption, tag);
                EntityValidator.CheckHarfCharacters(appAlias, AppAliasCaption, tag);
            });
        }

        /// <summary>モジュール名を検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="module">モジュール名。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidateModule(string module, bool throwOnError, object tag)
        {
            // Module is optional. Null or empty returns before any check, so CheckNull below never
            // sees null, and only non-empty names are measured against ModuleLength.
            return ValidateItemHelper(throwOnError, () =>
            {
                if (string.IsNullOrEmpty(module)) { return; }
                EntityValidator.CheckNull(module, ModuleCaption, tag);
                EntityValidator.CheckLength(module, ModuleLength, ModuleCaption, tag);
                EntityValidator.CheckEmpty(module, ModuleCaption, tag);
                EntityValidator.CheckHarfCharacters(module, ModuleCaption, tag);
            });
        }

        /// <summary>インストールモードを検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="installMode">インストールモード。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidateInstallMode(string installMode, bool throwOnError, object tag)
        {
            // Same four required-field checks as AppId, using InstallModeLength.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(installMode, InstallModeCaption, tag);
                EntityValidator.CheckLength(installMode, InstallModeLength, InstallModeCaption, tag);
                EntityValidator.CheckEmpty(installMode, InstallModeCaption, tag);
                EntityValidator.CheckHarfCharacters(installMode, InstallModeCaption, tag);
            });
        }

        /// <summary>製品名を検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="appName">製品名。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidateAppName(string appName, bool throwOnError, object tag)
        {
            // AppName runs the null, length and empty checks but not CheckHarfCharacters, unlike
            // the other required text fields.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(appName, AppNameCaption, tag);
                EntityValidator.CheckLength(appName, AppNameLength, AppNameCaption, tag);
                EntityValidator.CheckEmpty(appName, AppNameCaption, tag);
            });
        }

        /// <summary>プログラムバージョンを検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="programVersion">プログラムバージョン。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidateProgramVersion(string programVersion, bool throwOnError, object tag)
        {
            // Required-field checks against ProgramVersionLength, in the same order as AppId.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(programVersion, ProgramVersionCaption, tag);
                EntityValidator.CheckLength(programVersion, ProgramVersionLength, ProgramVersionCaption, tag);
                EntityValidator.CheckEmpty(programVersion, ProgramVersionCaption, tag);
                EntityValidator.CheckHarfCharacters(programVersion, ProgramVersionCaption, tag);
            });
        }

        /// <summary>公開バージョンを検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="publicVersion">公開バージョン。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidatePublicVersion(string publicVersion, bool throwOnError, object tag)
        {
            // Required-field checks against PublicVersionLength. ToZipFileName also needs this
            // value to be non-null.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(publicVersion, PublicVersionCaption, tag);
                EntityValidator.CheckLength(publicVersion, PublicVersionLength, PublicVersionCaption, tag);
                EntityValidator.CheckEmpty(publicVersion, PublicVersionCaption, tag);
                EntityValidator.CheckHarfCharacters(publicVersion, PublicVersionCaption, tag);
            });
        }

        /// <summary>公開リビジョンを検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="publicRevision">公開リビジョン。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidatePublicRevision(string publicRevision, bool throwOnError, object tag)
        {
            // Required-field checks against PublicRevisionLength. Both ToZipFileName and
            // DisplayPublicRevision read this value.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(publicRevision, PublicRevisionCaption, tag);
                EntityValidator.CheckLength(publicRevision, PublicRevisionLength, PublicRevisionCaption, tag);
                EntityValidator.CheckEmpty(publicRevision, PublicRevisionCaption, tag);
                EntityValidator.CheckHarfCharacters(publicRevision, PublicRevisionCaption, tag);
            });
        }

        /// <summary>製造番号を検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="serialNo">製造番号。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidateSerialNo(string serialNo, bool throwOnError, object tag)
        {
            // Optional field: null or empty passes. A non-empty value is checked only for length
            // (SerialNoLength) and with CheckHarfCharacters, with no null or empty check.
            return ValidateItemHelper(throwOnError, () =>
            {
                if (string.IsNullOrEmpty(serialNo)) { return; }
                EntityValidator.CheckLength(serialNo, SerialNoLength, SerialNoCaption, tag);
                EntityValidator.CheckHarfCharacters(serialNo, SerialNoCaption, tag);
            });
        }

        /// <summary>電話番号を検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="tel">電話番号。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidateTel(string tel, bool throwOnError, object tag)
        {
            // Same optional pattern as ValidateSerialNo, using TelLength.
            return ValidateItemHelper(throwOnError, () =>
            {
                if (string.IsNullOrEmpty(tel)) { return; }
                EntityValidator.CheckLength(tel, TelLength, TelCaption, tag);
                EntityValidator.CheckHarfCharacters(tel, TelCaption, tag);
            });
        }

        /// <summary>製品番号を検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="productNo">製品番号。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidateProductNo(string productNo, bool throwOnError, object tag)
        {
            // Same optional pattern as ValidateSerialNo, using ProductNoLength.
            return ValidateItemHelper(throwOnError, () =>
            {
                if (string.IsNullOrEmpty(productNo)) { return; }
                EntityValidator.CheckLength(productNo, ProductNoLength, ProductNoCaption, tag);
                EntityValidator.CheckHarfCharacters(productNo, ProductNoCaption, tag);
            });
        }

        /// <summary>更新エントリを検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="updateEntry">更新エントリ。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidateUpdateEntry(string updateEntry, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
            });
        }

        /// <summary>パッケージサイズを検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="packageSize">パッケージサイズ。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidatePackageSize(long packageSize, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
            });
        }

        /// <summary>パッケージハッシュを検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="packageHash">パッケージハッシュ。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidatePackageHash(string packageHash, bool throwOnError, object tag)
        {
            // Optional field. An unset hash passes, as it is after SetPackageInfo on a missing
            // file. A set hash is checked against PackageHashLength and with CheckHarfCharacters.
            return ValidateItemHelper(throwOnError, () =>
            {
                if (string.IsNullOrEmpty(packageHash)) { return; }
                EntityValidator.CheckLength(packageHash, PackageHashLength, PackageHashCaption, tag);
                EntityValidator.CheckHarfCharacters(packageHash, PackageHashCaption, tag);
            });
        }

        /// <summary>サービスプログラムを検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        /// <param name="updatePatch">サービスプログラム。</param>
        /// <param name="throwOnError">阻害処理の場合true、共存方式の場合false</param>
        /// <param name="tag">識別タグ</param>
        /// <returns>しきい値以下はtrue、それ以外はfalse</returns>
        public static bool ValidateUpdatePatch(string updatePatch, bool throwOnError, object tag)
        {
            // Optional like the other number fields: null or empty passes. Otherwise the value is
            // checked for length against UpdatePatchLength and with CheckHarfCharacters.
            return ValidateItemHelper(throwOnError, () =>
            {
                if (string.IsNullOrEmpty(updatePatch)) { return; }
                EntityValidator.CheckLength(updatePatch, UpdatePatchLength, UpdatePatchCaption, tag);
                EntityValidator.CheckHarfCharacters(updatePatch, UpdatePatchCaption, tag);
            });
        }

        /// <summary>インスタンスの値を検証します。<para> </para>
        /// <para>検証ルールは、固有メソッドを参照してください。</para>
        /// </summary>
        public bool Validate()
        {
            // Messages from every failing field are collected here, one line each, so a single
            // call reports all problems instead of stopping at the first.
            var message = new StringBuilder();
            // Cleared first, so a message from an earlier failed call is not returned by
            // GetInvalidMessage after a later call that passes.
            this.m_InvalidMessage = string.Empty;

            // Each field is validated in its own try block with throwOnError true, and the field
            // value doubles as the tag. A TormetoBEException adds its message and lets the next
            // field be checked. Other exception types are not caught and leave the method. The
            // order of these blocks sets the order of lines in the message.
            try { ValidateAppId(this.AppId, true, this.AppId); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            try { ValidateAppAlias(this.AppAlias, true, this.AppAlias); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            try { ValidateModule(this.Module, true, this.Module); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            try { ValidateInstallMode(this.InstallMode, true, this.InstallMode); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            try { ValidateAppName(this.AppName, true, this.AppName); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            try { ValidateProgramVersion(this.ProgramVersion, true, this.ProgramVersion); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            try { ValidatePublicVersion(this.PublicVersion, true, this.PublicVersion); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            try { ValidatePublicRevision(this.PublicRevision, true, this.PublicRevision); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            try { ValidateSerialNo(this.SerialNo, true, this.SerialNo); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            try { ValidateTel(this.Tel, true, this.Tel); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            try { ValidateProductNo(this.ProductNo, true, this.ProductNo); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            try { ValidateUpdateEntry(this.UpdateEntry, true, this.UpdateEntry); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            // PackageSize is a long, so it is boxed when passed as the object tag.
            try { ValidatePackageSize(this.PackageSize, true, this.PackageSize); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            try { ValidatePackageHash(this.PackageHash, true, this.PackageHash); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }

            try { ValidateUpdatePatch(this.UpdatePatch, true, this.UpdatePatch); }
            catch (TormetoBEException ex) { message.AppendLine(ex.Message); }


            // Any collected text means at least one field failed. The joined lines become the
            // invalid message and false is returned; otherwise the message stays empty and true is
            // returned.
            if (0 < message.Length)
            {
                this.m_InvalidMessage = message.ToString();
                return false;
            }
            return true;
        }

        /// <summary>不正なプロパティが存在する場合、<see cref="Validate"/> の実行により設定される不正プロパティメッセージを取得します。</summary>
        /// <returns>不正プロパティメッセージ。</returns>
        public string GetInvalidMessage()
        {
            // Returns the empty string until Validate has run and found a problem, and again after
            // any Validate call that passes.
            return this.m_InvalidMessage;
        }

    }
}
