using TORMETO.BaseFramework.Common;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アプリケーションからデータ領域を作成する際のプログラム連携インターフェース
    /// </summary>
    public interface ICustomSystemAreaInit
    {
        /// <summary>
        /// システムプロパティファイルを生成した後に呼び出されます。
        /// </summary>
        /// <param name="beSystemInit">領域初期化情報</param>
        void OnAppSystemInitialized(BECommonSystemInit beSystemInit);

        /// <summary>
        /// OS種別が対応しているかどうか
        /// </summary>
        /// <param name="guideMessage">サポート外の場合サポートOSの引き方を促す文言</param>
        /// <returns>false: 対応してない </returns>
        bool SupportOSCertifyType(out string guideMessage);
    }
}
