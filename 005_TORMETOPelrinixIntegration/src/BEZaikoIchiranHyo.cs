/*
 * Holds one row of an inventory list: sort-key codes and names, quantity and amount figures, item
 * description strings, and decimal-digit settings. Most members are plain auto-properties. The
 * data type and the three digit settings are also kept as internal enums, with public short
 * properties that cast on get and check on set, throwing TormetoIntegratedException for codes they
 * do not accept. The constructor sets the version to 1 and gives each enum-backed property its
 * starting value.
 */
using System;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using static TORMETO.Pelrinix.BusinessEntity.BESA400;
using TORMETO.Pelrinix.Tools;
using TORMETO.ApplicationIntegration;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>在庫一覧表BE</summary>
	[Serializable]
	public class BEZaikoIchiranHyo
		: BusinessEntityBase
	{
		/// <summary>
		/// BEのバージョンを取得・設定します。
		/// </summary>
		/// <value>BEのバージョン</value>
		public int BEVersion {
			// The constructor sets this to 1; nothing else in this class reads or changes it.
			get;
			set;
		}

		#region 並べ替えキー
		/// <summary>Key1のコードを取得または設定します。</summary>
		/// <value>In:Key1のコード/Out:Key1のコード</value>
		public string Key1Code
		{
			get;
			set;
		}

		/// <summary>Key1の名称1を取得または設定します。</summary>
		/// <value>In:Key1の名称1/Out:Key1の名称1</value>
		public string Key1Mei1
		{
			get;
			set;
		}

		/// <summary>Key2のコードを取得または設定します。</summary>
		/// <value>In:Key2のコード/Out:Key2のコード</value>
		public string Key2Code
		{
			get;
			set;
		}

		/// <summary>Key2の名称1を取得または設定します。</summary>
		/// <value>In:Key2の名称1/Out:Key2の名称1</value>
		public string Key2Mei1
		{
			get;
			set;
		}

		/// <summary>Key2の名称2を取得または設定します。</summary>
		/// <value>In:Key2の名称2/Out:Key2の名称2</value>
		public string Key2Mei2
		{
			get;
			set;
		}

		/// <summary>Key3のコードを取得または設定します。</summary>
		/// <value>In:Key3のコード/Out:Key3のコード</value>
		public string Key3Code
		{
			get;
			set;
		}

		/// <summary>Key3の名称1を取得または設定します。</summary>
		/// <value>In:Key3の名称1/Out:Key3の名称1</value>
		public string Key3Mei1
		{
			get;
			set;
		}
		#endregion

		/// <summary>データ区分を取得または設定します。</summary>
		/// <value>In:データ区分/Out:データ区分</value>
		[XmlIgnore]
		internal DataKubunType DataKubunEnum
		{
			get;
			set;
		}

		/// <summary>データ区分を取得または設定します。</summary>
		/// <value>In:データ区分/Out:データ区分</value>
		public short DataKubun
		{
			// The getter casts the enum to short, so it returns the enum's own numeric value. The
			// setter compares against those same numeric values, so a code read from one row can
			// be written to another unchanged.
			get { return (short)DataKubunEnum; }
			set
			{
				// Only the three listed DataKubunType members are accepted; any other short
				// throws, and DataKubunEnum keeps its old value.
				switch (value) {
					case (short)DataKubunType.通常売上仕入:
						DataKubunEnum = DataKubunType.通常売上仕入;
						break;
					case (short)DataKubunType.調整:
						DataKubunEnum = DataKubunType.調整;
						break;
					case (short)DataKubunType.訂正:
						DataKubunEnum = DataKubunType.訂正;
						break;
					default:
						throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "データ区分"));
				}
			}
		}

		/// <summary>前月繰越在庫を取得または設定します。</summary>
		/// <value>In:前月繰越在庫/Out:前月繰越在庫</value>
		public decimal KurikoshiZaiko
		{
			get;
			set;
		}

		/// <summary>入荷数を取得または設定します。</summary>
		/// <value>In:入荷数/Out:入荷数</value>
		public decimal Nyukasu
		{
			get;
			set;
		}

		/// <summary>出荷数を取得または設定します。</summary>
		/// <value>In:出荷数/Out:出荷数</value>
		public decimal Syukasu
		{
			get;
			set;
		}

		/// <summary>現品数を取得または設定します。</summary>
		/// <value>In:現品数/Out:現品数</value>
		public decimal Genpinsu
		{
			get;
			set;
		}

		/// <summary>仮出荷数を取得または設定します。</summary>
		/// <value>In:仮出荷数/Out:仮出荷数</value>
		public decimal KariSyukasu
		{
			get;
			set;
		}

		/// <summary>在庫数を取得または設定します。</summary>
		/// <value>In:在庫数/Out:在庫数</value>
		public decimal Zaikosu
		{
			get;
			set;
		}

		/// <summary>在庫額を取得または設定します。</summary>
		/// <value>In:在庫額/Out:在庫額</value>
		public decimal ZaikoKingaku
		{
			get;
			set;
		}

		/// <summary>発注残数を取得または設定します。</summary>
		/// <value>In:発注残数/Out:発注残数</value>
		public decimal HachuZansu
		{
			get;
			set;
		}

		/// <summary>受注残数を取得または設定します。</summary>
		/// <value>In:受注残数/Out:受注残数</value>
		public decimal JuchuZansu
		{
			get;
			set;
		}

		/// <summary>商品マスター数量小数桁を取得または設定します。</summary>
		/// <value>In:商品マスター数量小数桁/Out:商品マスター数量小数桁</value>
		[XmlIgnore]
		internal Digit SuryoKetaEnum
		{
			get;
			set;
		}

		/// <summary>商品マスター数量小数桁を取得または設定します。</summary>
		/// <value>In:商品マスター数量小数桁/Out:商品マスター数量小数桁</value>
		public short SuryoKeta
		{
			get { return (short)SuryoKetaEnum; }
			set
			{
				// Enum.IsDefined accepts any value that matches a declared Digit member, so adding
				// a member to Digit widens what this setter accepts. The switch in DataKubun does
				// not work this way.
				if(Enum.IsDefined( typeof(Digit), (int)value)) {
					SuryoKetaEnum = (Digit)value;

				} else {
					throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", value, "商品マスター数量小数桁" ));
				}
			}
		}

		/// <summary>数量小数桁(最大値)を取得または設定します。</summary>
		/// <value>In:数量小数桁(最大値)/Out:数量小数桁(最大値)</value>
		[XmlIgnore]
		internal Digit MaxSuryoKetaEnum
		{
			get;
			set;
		}

		/// <summary>数量小数桁(最大値)を取得または設定します。</summary>
		/// <value>In:数量小数桁(最大値)/Out:数量小数桁(最大値)</value>
		public short MaxSuryoKeta
		{
			get { return (short)MaxSuryoKetaEnum; }
			set
			{
				// Uses the same membership check as SuryoKeta; this setter does not compare the
				// value with SuryoKeta.
				if(Enum.IsDefined( typeof(Digit), (int)value)) {
					MaxSuryoKetaEnum = (Digit)value;

				} else {
					throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", value, "数量小数桁(最大値)" ));
				}
			}
		}

		/// <summary>評価単価を取得または設定します。</summary>
		/// <value>In:評価単価/Out:評価単価</value>
		public decimal HyokaTanka
		{
			get;
			set;
		}

		/// <summary>商品マスター単価小数桁を取得または設定します。</summary>
		/// <value>In:商品マスター単価小数桁/Out:商品マスター単価小数桁</value>
		[XmlIgnore]
		internal Digit TankaKetaEnum
		{
			get;
			set;
		}
		/// <summary>商品マスター単価小数桁を取得または設定します。</summary>
		/// <value>In:商品マスター単価小数桁/Out:商品マスター単価小数桁</value>
		public short TankaKeta
		{
			get { return (short)TankaKetaEnum; }
			set
			{
				// Uses the same Digit membership check as the two quantity-digit setters; any
				// undefined short throws and the old value stays.
				if(Enum.IsDefined( typeof(Digit), (int)value)) {
					TankaKetaEnum = (Digit)value;

				} else {
					throw new TormetoIntegratedException( string.Format( "'{0}'は{1}として無効です。", value, "商品マスター単価小数桁" ));
				}
			}
		}

		/// <summary>在庫月数を取得または設定します。</summary>
		/// <value>In:在庫月数/Out:在庫月数</value>
		public decimal ZaikoTsukisu
		{
			get;
			set;
		}

		/// <summary>ロケーションを取得または設定します。</summary>
		/// <value>In:ロケーション/Out:ロケーション</value>
		public string LocationNo
		{
			get;
			set;
		}

		/// <summary>商品名2を取得または設定します。</summary>
		/// <value>In:商品名2/Out:商品名2</value>
		public string SyohinMei2
		{
			get;
			set;
		}

		/// <summary>規格型番を取得または設定します。</summary>
		/// <value>In:規格型番/Out:規格型番</value>
		public string KikakuKataban
		{
			get;
			set;
		}

		/// <summary>色を取得または設定します。</summary>
		/// <value>In:色/Out:色</value>
		public string Color
		{
			get;
			set;
		}

		/// <summary>サイズを取得または設定します。</summary>
		/// <value>In:サイズ/Out:サイズ</value>
		public string Size
		{
			get;
			set;
		}

		/// <summary>BEZaikoIchiranHyoを生成します。</summary>
		public BEZaikoIchiranHyo()
		{
			// バージョンを設定します。
			this.BEVersion = 1;
			// The enum-backed properties are set here so that a new row reads DataKubun as the
			// 通常売上仕入 code and reads each digit setting as the Digit.Zero code.
			this.DataKubunEnum = DataKubunType.通常売上仕入;
			this.MaxSuryoKetaEnum = Digit.Zero;
			this.SuryoKetaEnum = Digit.Zero;
			this.TankaKetaEnum = Digit.Zero;
		}
	}
}
