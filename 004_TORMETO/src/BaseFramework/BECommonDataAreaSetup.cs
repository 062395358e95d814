using System;

using System.Diagnostics.Contracts;
namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アプリケーションのデータエリア設定情報
    /// </summary>
    /// <remarks>
    /// データエリア設定情報を保持するビジネスエンティティクラスです。
    /// </remarks>
    [Serializable] //複数層間でこのクラスのインスタンスは入出力として引き渡されるため、Serializableは必須
    public class BECommonDataAreaSetup : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// {0} is replaced by the application ID; for the ID "X" this gives
        /// "TORMETO.X.DataArea.Table.scripts.xml". The field is public and not readonly, so
        /// changing it affects every later call.
        /// </summary>
        public static string TableCatalogFileNameFormat = "TORMETO.{0}.DataArea.Table.scripts.xml";
        /// <summary>
        /// This is internal, unlike the table format, so only this assembly can change the
        /// initial-data naming.
        /// </summary>
        internal static string InitialDataCatalogFileNameFormat = "TORMETO.{0}.DataArea.InitialData.scripts.xml";

        public BECommonDataAreaSetup()
        {
            // DataArea starts as a new object rather than null, so code can read its members
            // without a null check.
            this.DataArea = new BECommonDataArea();
            this.TableCatalogFile = String.Empty;
            this.InitialDataCatalogFile = String.Empty;
            // Data conversion is on by default; the other boolean properties default to false.
            this.AddinDataConvert = true;
        }

        /// <summary>
        /// 対象となる業務データのデータエリア情報
        /// </summary>
        public BECommonDataArea DataArea
        {
            get;
            set;
        }

        /// <summary>
        /// テーブルカタログファイル
        /// </summary>
        /// <remarks>
        /// 作成するテーブルを記したカタログファイルのパスを取得、設定できます。
        /// 「XML形式」
        /// </remarks>
        public string TableCatalogFile
        {
            // Private Fields
            get;
            set;
        }

        /// <summary>
        /// 初期データカタログファイル
        /// </summary>
        /// <remarks>
        /// 投入する標準データを記したカタログファイルのパスを取得、設定できます。
        /// 「XML形式」
        /// </remarks>
        public string InitialDataCatalogFile
        {
            // Private Fields
            get;
            set;
        }

        /// <summary>
        /// 業務テーブルの初期化を行ったかどうか
        /// </summary>
        /// <remarks>
        /// 業務テーブルの初期化を行った場合はtrueを返す。
        /// </remarks>
        public bool EmptyArea
        {
            // Private Fields
            get;
            set;
        }

        /// <summary>
        /// アドイン管理テーブルの初期化を行ったかどうか
        /// </summary>
        /// <remarks>
        /// アドイン管理テーブルの初期化を行った場合はtrueを返す。
        /// </remarks>
        public bool AddinDataOnlyArea
        {
            // Private Fields
            get;
            set;
        }

        /// <summary>
        /// アドインのデータ変換を行うかどうか
        /// </summary>
        /// <remarks>
        /// 既定値は true です。
        /// </remarks>
        public bool AddinDataConvert
        {
            get;
            set;
        }

        /// <summary>
        /// 自身のデータエリアをコンバートするよう依頼したデータエリア
        /// </summary>
        public string ConvertTriggerDataArea
        {
            get;
            set;
        }

        /// <summary>
        /// データエリアの状態を維持するか
        /// </summary>
        public bool KeepDataAreaStatus
        {
            get;
            set;
        }

        /// <summary>
        /// アプリケーションID を指定して、テーブルカタログファイルと初期データカタログファイルに
        /// 規定名をセットします。
        /// </summary>
        /// <param name="appId">アプリケーションID。</param>
        public void SetDefaultCatalogFileNames(string appId)
        {
            // String.Format with a null appId gives "TORMETO..DataArea.Table.scripts.xml" and
            // does not throw.
            this.TableCatalogFile = String.Format(TableCatalogFileNameFormat, appId);
            // Both file names are always set together from the same appId, replacing any paths
            // that were set before.
            this.InitialDataCatalogFile =
                String.Format(InitialDataCatalogFileNameFormat, appId);
        }

        /// <summary>
        /// プロパティの値が正しくセットされているか検査します。
        /// </summary>
        /// <returns>
        /// 常に空文字列を返します。
        /// </returns>
        public string GetInvalidMessage()
        {
            // This always returns an empty string, consistent with Validate always returning true.
            return String.Empty;
        }

        /// <summary>
        /// プロパティの値が正しくセットされているか検査します。
        /// </summary>
        /// <returns>
        /// 常に true を返します。
        /// </returns>
        public bool Validate()
        {
            return true;
        }
    }
}
