using System;
using TORMETO.BaseFramework;

namespace TORMETO.Subscription
{
    /// <summary>
    /// ライセンスステータス
    /// </summary>
    public enum LMLicenseStatus
    {
        /// <summary>
        /// 有効
        /// </summary>
        [EnumFieldText("有効")]
        Valid,
        /// <summary>
        /// 無効
        /// </summary>
        [EnumFieldText("無効")]
        Invalid,
    }

    /// <summary>
    /// ライセンス利用状態
    /// </summary>
    public enum LMLicenseUsageStatus
    {
        /// <summary>
        /// 有効
        /// </summary>
        [EnumFieldText("有効")]
        Valid,
        /// <summary>
        /// 有効(残日数の通知対象)
        /// </summary>
        [EnumFieldText("有効")]
        NotifyRemainDays,
        /// <summary>
        /// キャッシュ期限切れ
        /// </summary>
        [EnumFieldText("キャッシュ期限切れ")]
        ExpiredCache,
        /// <summary>
        /// 失効
        /// </summary>
        [EnumFieldText("失効")]
        Lapse,
        /// <summary>
        /// 無効
        /// </summary>
        [EnumFieldText("無効")]
        Disable,
        /// <summary>
        /// 破損
        /// </summary>
        [Obsolete("FWでは破損データを扱いません。")]
        [EnumFieldText("破損")]
        Invalid,
    }

    /// <summary>
    /// ライセンスの取得方法
    /// </summary>
    public enum LMLicenseType
    {
        /// <summary>
        /// Web認証
        /// </summary>
        [EnumFieldText("Web認証")]
        WebAuth = 0,

        /// <summary>
        /// オフラインライセンスキー認証
        /// </summary>
        [EnumFieldText("オフラインライセンスキー")]
        OfflineLicenseKey = 1,

        /// <summary>
        /// 体験利用
        /// </summary>
        [EnumFieldText("体験利用")]
        VisitorUse = 9,

        /// <summary>
        /// ビルトイン
        /// </summary>
        [EnumFieldText("ビルトイン")]
        Builtin = 99,
    }

    /// <summary>
    /// ライセンスマネージャのインストール種別
    /// </summary>
    public enum LMManagerInstallation
    {
        /// <summary>
        /// ネットワークインストール
        /// </summary>
        Network,

        /// <summary>
        /// スタンドアロン
        /// </summary>
        Standalone,
    }

    /// <summary>
    /// ユーティリティで動的に切り替わるモード
    /// </summary>
    public enum LMManagerMode
    {
        /// <summary>
        /// なし
        /// </summary>
        None,

        /// <summary>
        /// 初期設定
        /// </summary>
        Setup,
    }

    /// <summary>
    /// Product category names kept as string constants, not an enum, so the stored text is the
    /// value itself; renaming one changes what is written and matched.
    /// </summary>
    public static class LMProductType
    {
        /// <summary>
        /// エディション
        /// </summary>
        public const string Edition = "Edition";

        /// <summary>
        /// モジュール
        /// </summary>
        public const string Module = "Module";

        /// <summary>
        /// エディションオプション
        /// </summary>
        public const string EditionOption = "EditionOption";

        /// <summary>
        /// モジュールオプション
        /// </summary>
        public const string ModuleOption = "ModuleOption";
    }
}
