using System;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.BaseFramework;
using System.Xml.Serialization;
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 売掛残高表帳票用ビジネスエンティティ
    /// </summary>
    /// <remarks>
    /// 売掛残高表帳票返理用のビジネスエンティティです。プロパティにより情報を取得します。
    /// </remarks>
    [Serializable]
    public class BEUrikakeZandakaHyo : BusinessEntityBase
    {
        /// <summary>
        /// ビジネスエンティティのバージョンを取得、設定
        /// </summary>
        /// <value>
        /// 入力値:ビジネスエンティティのバージョン
        /// 戻り値:ビジネスエンティティのバージョン
        /// </value>
		/// <remarks>
		///	こちらのプロパティは予約済みです。
		///	将来、呼び出し元プログラムのバージョンチェックなどに使用される予定です。
		///	不正な値を入力された場合、結果は保障しません。
		///
		/// </remarks>
		public int BEVersion { get; set; }

		/// <summary>
		/// 分類項目1コードを取得、設定
		/// </summary>
		/// <value>
		/// 入力値:分類項目1コード
		/// 戻り値:分類項目1コード
		/// </value>
		/// <remarks>
		///	「得意先」の場合はスペース
		/// 「担当者」の「領域区分」が得意先の場合はスペース
		/// 「課所」は課所コード
		/// 「部門」は区分名2
		/// 「主担当者」「副担当者」は担当者番号
		///	「締日・入金日」は締日１＋"-"＋締日２＋"-"＋入金日
		/// その他は[区分名2]から得た英数カナ抽出コード
		/// </remarks>
		public string Key1Code { get; set; }

		/// <summary>
		/// 分類項目1名称1を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:分類項目1名称1
		/// 戻り値:分類項目1名称1
		/// </value>
		/// <remarks>
		/// 名称を返します
		/// </remarks>
		public string Key1Mei1 { get; set; }

		/// <summary>
		/// 分類項目2コードを取得、設定
		/// </summary>
		/// <value>
		/// 入力値:分類項目2コード
		/// 戻り値:分類項目2コード
		/// </value>
		/// <remarks>
		///	「得意先」の場合はスペース
		/// 「担当者」の「領域区分」が得意先の場合はスペース
		/// 「課所」は課所コード
		/// 「部門」は区分名2
		/// 「主担当者」「副担当者」は担当者番号
		///	「締日・入金日」は締日１＋"-"＋締日２＋"-"＋入金日
		/// その他は[区分名2]から得た英数カナ抽出コード
		/// </remarks>
		public string Key2Code { get; set; }

		/// <summary>
		/// 分類項目2名称1を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:分類項目2名称1
		/// 戻り値:分類項目2名称1
		/// </value>
		/// <remarks>
		/// 名称を返します
		/// </remarks>
		public string Key2Mei1 { get; set; }


		/// <summary>
		///得意先コードを取得、設定
		/// </summary>
		/// <value>
		/// 入力値:得意先コード
		/// 戻り値:得意先コード
		/// </value>
		/// <remarks>
		/// 請求データからとってきた相手先のコード
		/// </remarks>
		public string TokuisakiCode { get; set; }

		/// <summary>
		/// 分類項目の名称取得、設定
		/// </summary>
		/// <value>
		/// 入力値:分類項目の名称
		/// 戻り値:分類項目の名称
		/// </value>
		/// <remarks>
		/// 得意先名称を返します
		/// </remarks>
		public string TokuisakiMei1 { get; set; }

		/// <summary>
		/// 得意先名称2を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:得意先名称2
		/// 戻り値:得意先名称2
		/// </value>
		public string TokuisakiMei2 { get; set; }


		/// <summary>
		/// 前回締残高を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:前回締残高
		/// 戻り値:前回締残高
		/// </value>
		/// <remarks>
		/// 得意先情報の残高
		/// </remarks>
		public decimal KurikoshiZandaka { get; set; }

		/// <summary>
		/// データ区分を取得、設定 (Internal)
		/// </summary>
		/// <value>
		/// 入力値:データ区分
		/// 戻り値:データ区分
		/// </value>
		/// <remarks>
		/// 会計・工事・建設・予定
		/// </remarks>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEH7400.DataKubunType DataKubunEnum { get; set; }
		/// <summary>
		/// データ区分を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:データ区分
		/// 戻り値:データ区分
		/// </value>
		public short DataKubun
		{
			get
			{
				// A direct cast with no range check. The value is whatever the enum holds,
				// including the Kaikei default set in the constructor.
				return (short)this.DataKubunEnum;
			}

            set
            {
                // Only the codes 10, 20, 30 and 40 are accepted. Each is cast straight to
                // DataKubunType, so those numbers must match the enum's member values.
                switch(value)
                {
                    case 10:
                    case 20:
                    case 30:
                    case 40:
                        this.DataKubunEnum = (TORMETO.Pelrinix.BusinessEntity.BEH7400.DataKubunType)value;
                        break;
                    default:
                        throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "データ区分"));
                }
            }
		}

		/// <summary>
		/// 現金を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:現金
		/// 戻り値:現金
		/// </value>
		/// <remarks>
		/// 時点合計
		/// </remarks>
		public decimal Genkin { get; set; }

		/// <summary>
		/// 小切手を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:小切手
		/// 戻り値:小切手
		/// </value>
		/// <remarks>
		/// 時点合計
		/// </remarks>
		public decimal Kogitte { get; set; }

		/// <summary>
		/// 振込を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:振込
		/// 戻り値:振込
		/// </value>
		/// <remarks>
		/// 時点合計
		/// </remarks>
		public decimal Furikomi { get; set; }

		/// <summary>
		/// 手形を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:手形
		/// 戻り値:手形
		/// </value>
		/// <remarks>
		/// 時点合計
		/// </remarks>
		public decimal Tegata { get; set; }

		/// <summary>
		/// 相殺を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:相殺
		/// 戻り値:相殺
		/// </value>
		/// <remarks>
		/// 時点合計
		/// </remarks>
		public decimal Sosai { get; set; }

		/// <summary>
		/// 値引を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:値引
		/// 戻り値:値引
		/// </value>
		/// <remarks>
		/// 時点合計
		/// </remarks>
		public decimal Nebiki { get; set; }

		/// <summary>
		/// その他（入金）を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:その他（入金）
		/// 戻り値:その他（入金）
		/// </value>
		/// <remarks>
		/// 時点合計
		/// </remarks>
		public decimal Sonota { get; set; }

		/// <summary>
		/// 電子債権を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:電子債権
		/// 戻り値:電子債権
		/// </value>
		/// <remarks>
		/// 時点合計
		/// </remarks>
		public decimal Densai { get; set; }

		/// <summary>
		/// 手形残高を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:手形残高
		/// 戻り値:手形残高
		/// </value>
		/// <remarks>
		/// 時点合計
		/// </remarks>
		public decimal TegataZandaka { get; set; }

		/// <summary>
		/// 入金額合計を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:入金額合計
		/// 戻り値:入金額合計
		/// </value>
		/// <remarks>
		/// 時点合計
		/// 現金から順に合算して手形残高を減算してください
		/// </remarks>
		public decimal NyukinGokei { get; set; }

		/// <summary>
		/// 未回収残高を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:未回収残高
		/// 戻り値:未回収残高
		/// </value>
		/// <remarks>
		/// 未回収残高=前回残高-入金額＋売上金額(税込み)
		/// 現金以下の金額から計算した入金額です
		/// </remarks>
		public decimal MikaisyuZandaka { get; set; }

		/// <summary>
		/// 税抜売上高を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:税抜売上高
		/// 戻り値:税抜売上高
		/// </value>
		/// <remarks>
		/// 請求書データからの抽出
		/// </remarks>
		public decimal ZeinukiUriagedaka { get; set; }

		/// <summary>
		/// 消費稅を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:消費稅
		/// 戻り値:消費稅
		/// </value>
		/// <remarks>
		/// 請求書データからの抽出
		/// </remarks>
		public decimal SyohizeiTo { get; set; }

		/// <summary>
		/// 売上金額(税込)を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:売上金額(税込)
		/// 戻り値:売上金額(税込)
		/// </value>
		/// <remarks>
		/// 請求書データからの抽出
		/// </remarks>
		public decimal ZeikomiUriagedaka { get; set; }

		/// <summary>
		/// 差引残高を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:差引残高
		/// 戻り値:差引残高
		/// </value>
		/// <remarks>
		/// 末端の分類から合計した値です
		/// </remarks>
		public decimal SashihikiZandaka { get; set; }


		/// <summary>
		/// 売上債権を取得、設定
		/// </summary>
		/// <value>
		/// 入力値:売上債権
		/// 戻り値:売上債権
		/// </value>
		/// <remarks>
		/// 売掛残高表から返される場合があります
		/// </remarks>
		public decimal UriageSaiken { get; set; }


		/// <summary>
		/// 売掛残高表帳票返理用のビジネスエンティティクラスの新しいインスタンスを
		/// 初期化します。
		/// </summary>
        public BEUrikakeZandakaHyo()
        {
			// Set so that DataKubun returns the Kaikei code, rather than the enum's zero value,
			// before any value is assigned.
			this.DataKubunEnum = BEH7400.DataKubunType.Kaikei;
			this.BEVersion = 1;
		}
    }
}
