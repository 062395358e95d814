using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace TORMETO.ApplicationIntegration
{
	/// <summary>
	/// 会計クラウド データアクセス API 専用インターフェイスのパラメータのコレクションです。
	/// </summary>
	/// <remarks>
	/// 当クラスは、標準 .NET な環境で利用するためにジェネリックス コレクションを実装する形式で
	/// 実装していることに加え、COM などの非 .NET な環境で .NET のコレクションを
	/// <c>foreach</c> で順次値取得できるインタフェースを実装しています。
	/// </remarks>
	public sealed class CustomParameterCollection : ICustomParameterCollection, System.Collections.Generic.IEnumerable<ICustomParameter>, System.Collections.IEnumerable, System.Runtime.InteropServices.ComTypes.IEnumVARIANT
	{
		/// <summary> パラメータのリスト </summary>
		private List<CustomParameter> m_Parameters;
		/// <summary> IEnumVARIANT 用列挙子 </summary>
		private IEnumerator<ICustomParameter> m_Enumerator;

		#region constructor / destructor

		/// <summary>
		/// <see cref="CustomParameterCollection" /> クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="parameters">パラメータのリスト</param>
		internal CustomParameterCollection(List<CustomParameter> parameters)
		{
			m_Parameters = parameters;

			// 列挙子と比べるために ICustomParameter にキャストしている
			m_Enumerator = (from p in parameters select p as ICustomParameter).GetEnumerator();
		}
		#endregion constructor / destructor

		#region ICustomParameterCollection メンバ

		/// <summary>
		/// このコレクション内の <see cref="ICustomParameter" /> の数を取得します。
		/// </summary>
		public int Count
		{
			get { return m_Parameters.Count; }
		}

		/// <summary>
		/// インデックスもしくはパラメータ名から <see cref="ICustomParameter" /> を取得します。
		/// </summary>
		/// <param name="name">インデックス（0 から始まる）もしくは <see cref="CustomParameter.Name" /></param>
		/// <returns>指定された <see cref="ICustomParameter" /></returns>
		public ICustomParameter this[object name]
		{
			get
			{
				// 引数が数値かどうかを判断し、添え字のインデックスの配列とマッチング
				string changeName = name.ToString();
				int index;
				// As in CustomDataReader, digits are read as an index before being tried as a
				// name. Name matching ignores case.
				if (int.TryParse(changeName, out index) == false)
				{
					// 引数が数値でない場合はパラメータ名として解釈
					index = m_Parameters.FindIndex(
						p => string.Compare(p.Name, changeName, true) == 0);
				}

				// インデックスのチェック
				if (index < 0 || m_Parameters.Count <= index)
					throw new InvalidOperationException(string.Format("パラメータ名またはインデックス '{0}' が正しくありません。", name));

				// 値を返す
				return m_Parameters[index];
			}
		}
		#endregion

		#region IEnumVARIANT メンバ

		/// <summary>
		/// 列挙型をインビジブルで返す非 .NET な環境での列挙子への参照を取得します。
		/// </summary>
		/// <returns>
		/// 当コレクション インスタンス
		/// </returns>
		System.Runtime.InteropServices.ComTypes.IEnumVARIANT ICustomParameterCollection._NewEnum()
		{
			// Returns a new collection with its own cursor, so nested COM enumerations do not
			// disturb each other.
			return new CustomParameterCollection(m_Parameters);
		}

		/// <summary>
		/// 現在の位置から順に指定した数の要素を配列にコピーし、
		/// 移動した要素数を取得します。
		/// </summary>
		/// <param name="celt">列挙する要素の数</param>
		/// <param name="rgVar">列挙要素の受け取り先</param>
		/// <param name="pceltFetched">列挙した数の受け取り先</param>
		/// <returns>成功した場合 S_OK、それ以外の場合エラー値</returns>
		int System.Runtime.InteropServices.ComTypes.IEnumVARIANT.Next(int celt, object[] rgVar, IntPtr pceltFetched)
		{
			// The fetched count is zeroed before anything else so the caller sees 0 when nothing
			// is produced, including when this method throws.
			if (pceltFetched != IntPtr.Zero)
				Marshal.WriteInt32(pceltFetched, 0);
			// 渡せるのは 1 つずつ
			if (1 < celt)
				throw new NotSupportedException();

			// Returns S_OK (0) with one element, or S_FALSE (1) at the end, as IEnumVARIANT
			// requires.
			if (m_Enumerator.MoveNext())
			{
				rgVar[0] = m_Enumerator.Current;
				if (pceltFetched != IntPtr.Zero)
					Marshal.WriteInt32(pceltFetched, 1);
				// 取得成功 (S_OK)
				return 0;
			}

			// 取得失敗 (S_FALSE)
			return 1;
		}

		/// <summary>
		/// この列挙子を、コレクションの先頭を表す位置に戻します。
		/// </summary>
		/// <returns>成功した場合 S_OK、それ以外の場合エラー値</returns>
		int System.Runtime.InteropServices.ComTypes.IEnumVARIANT.Reset()
		{
			// Builds a new enumerator because LINQ enumerators do not support Reset.
			m_Enumerator = (from p in m_Parameters select p as ICustomParameter).GetEnumerator();
			return 0;
		}

		/// <summary>
		/// 現在位置から指定した数の要素を読み飛ばします
		/// </summary>
		/// <param name="celt">スキップする要素の数</param>
		/// <returns>未実装</returns>
		int System.Runtime.InteropServices.ComTypes.IEnumVARIANT.Skip(int celt)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// 現在の位置が含まれる新規の列挙子を生成します。
		/// </summary>
		/// <returns>未実装</returns>
		System.Runtime.InteropServices.ComTypes.IEnumVARIANT System.Runtime.InteropServices.ComTypes.IEnumVARIANT.Clone()
		{
			throw new NotSupportedException();
		}
		#endregion

		#region IEnumerable<ICustomParameter>,IEnumerable メンバ
		/// <summary>
		/// コレクション内を反復処理する列挙子へのオブジェクト参照を返します。
		/// </summary>
		/// <returns><see cref="System.Collections.IEnumerator" /> インスタンス</returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		/// <summary>
		/// コレクション内を反復処理する列挙子へのオブジェクト参照を返します。
		/// </summary>
		/// <returns><see cref="IEnumerator{T}" /> インスタンス</returns>
		public IEnumerator<ICustomParameter> GetEnumerator()
		{
			var colection = new CustomParameterCollection(m_Parameters);
			// The list is shared, not copied, so changes to a parameter's value are visible
			// through every enumerator.
			return colection.m_Enumerator;
		}
		#endregion
	}
}
