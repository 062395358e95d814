/*
 * Checks license keys against a template with the shape of six characters, a hyphen, six
 * characters, a hyphen and five characters. The characters at the positions from GetCalPositions
 * are treated as a count and are excluded from the comparison; every other character must equal
 * the template. CalculateCalCount reads the count, first validating the key when a template was
 * given.
 */
using System;
using System.Linq;
using System.Text;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// ライセンスキーの評価を行うクラス
	/// </summary>
	public class LicenseKeyEvaluator
	{
		/// <summary>
		/// This sentinel marks an instance built without a template; Validate refuses to run while
		/// it is set.
		/// </summary>
		private const string NoTemplate = "######-######-#####";

		/// <summary>
		/// ライセンスキーのテンプレート文字列を読み取り専用で返す
		/// </summary>
		public string LicenseKeyTemplate { get; }

		/// <summary>
		/// テンプレート文字列未所持インスタンスを生成する
		/// </summary>
		public LicenseKeyEvaluator()
		{
			this.LicenseKeyTemplate = NoTemplate;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="template">ライセンスキーのテンプレート文字列</param>
		public LicenseKeyEvaluator( string template )
		{
			// A null or empty template is rejected with ArgumentNullException.
			if ( string.IsNullOrEmpty( template ) )
			{
				throw new ArgumentNullException( "template" );
			}

			const string LicenseKeyFormat =
				  "XXXXXX" + "-"
				+ "XXXXXX" + "-"
				+ "XXXXX";

			// The length must be 19 (6 + 1 + 6 + 1 + 5).
			if ( template.Length != LicenseKeyFormat.Length )
			{
				throw new ArgumentException( "ライセンスキーのテンプレート長が不正です。" );
			}

			int nx = 0;
			// Finds each hyphen of the format (indices 6 and 13) and requires one in the template
			// at the same index. The post-increment moves past it so the next IndexOf search
			// continues after it; all other template characters are free.
			while ( 0 <= ( nx = LicenseKeyFormat.IndexOf( '-', nx ) ) )
			{
				if ( template[nx++] != '-' )
				{
					throw new ArgumentException( "ライセンスキーのテンプレート形式（" + LicenseKeyFormat + "）が不正です。" );
				}
			}

			this.LicenseKeyTemplate = template;
		}

		/// <summary>
		/// ライセンスキーの妥当性を評価するメソッド
		/// </summary>
		/// <param name="licenseKey">ライセンスキー（認証済みのテキストを入力すること）</param>
		/// <returns>ライセンスキー文字列が妥当な場合はTrue、異なる場合はFalse</returns>
		public bool Validate( string licenseKey )
		{
			if ( String.IsNullOrEmpty( licenseKey ) )
			{
				throw new ArgumentNullException( "licenseKey" );
			}

			if ( this.LicenseKeyTemplate == NoTemplate )
			{
				throw new InvalidOperationException( "ライセンスキーのテンプレートが指定されていないので有効性を評価できません。" );
			}

			// A key of any other length fails without comparing characters.
			if ( licenseKey.Length != this.LicenseKeyTemplate.Length )
			{
				return false;
			}

			// 回数部分をテンプレート文字に置き換えて比較する
			StringBuilder sb = new StringBuilder( licenseKey );
			// Copying the template characters into the count positions makes those positions
			// always equal, so two keys that differ only at indices 0, 2 and 4 validate alike.
			foreach ( int pos in this.GetCalPositions() )
			{
				sb[pos] = this.LicenseKeyTemplate[pos];
			}

			return sb.ToString() == this.LicenseKeyTemplate;
		}

		/// <summary>
		/// ライセンスキーから回数部分を読み取り、その数値を返す
		/// </summary>
		/// <param name="licenseKey">入力したライセンスキー</param>
		/// <returns>利用回数</returns>
		public int CalculateCalCount( string licenseKey )
		{
			if ( String.IsNullOrEmpty( licenseKey ) )
			{
				throw new ArgumentNullException( "licenseKey" );
			}

			// テンプレートが存在している時に妥当な値か評価を行う
			if ( this.LicenseKeyTemplate != NoTemplate )
			{
				// With a template, an invalid key yields 0 rather than an exception; without one,
				// the key is not checked at all.
				if ( ! this.Validate( licenseKey ) )
				{
					return 0;
				}
			}

			int[] posCalArray = this.GetCalPositions();
			StringBuilder sb = new StringBuilder( posCalArray.Length );
			foreach ( int pos in posCalArray )
			{
				// This guard matters only when no template check ran, for example a key of length
				// 3, which would otherwise fail when index 4 is read.
				if ( licenseKey.Length <= pos )
				{
					throw new InvalidOperationException( "ライセンスキーが不正です。" );
				}

				sb.Append( licenseKey[pos] );
			}

            // A は 0 とみなす
            int val = 0;
            // For example, characters '1', 'A' and '3' give "103", which parses as 103; any other
            // non-numeric text returns 0.
            if ( !int.TryParse( sb.Replace( 'A', '0' ).ToString(), out val ) )
            {
                return 0;
            }

			return val;
		}

		/// <summary>
		/// ライセンスキーから回数部分の入力文字位置を取得する
		/// </summary>
		/// <returns>切り出し位置</returns>
		private int[] GetCalPositions()
		{
			// The order of these indices sets the digit order of the count read by
			// CalculateCalCount.
			return new int[] { 0, 2, 4 };
		}
	}
}
