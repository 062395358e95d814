/*
 * Runs caller-supplied SQL templates on the connection of a RemoteCustomSession, with parameter
 * types declared in comment lines. LoadSqlTemplate must run first. It parses the template, checks
 * that every @reference is declared, and stores the template, parse result and parameter list for
 * ExecuteNonQuery and ExecuteReader to reuse. Each execution builds a fresh DbCommand that binds
 * values by position in declaration order. Database errors are rethrown as
 * TormetoIntegratedException through DatabaseScope.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using TORMETO.ApplicationIntegration.Customize;
using TORMETO.BaseFramework;

namespace TORMETO.ApplicationIntegration.Remoting
{
	/// <summary>
	/// 連携ホスト側のカスタム API コマンドです。SQL テンプレートを解析し、
	/// セッションの接続でパラメータ値を結び付けて実行します。
	/// </summary>
	/// <remarks>
	/// <para>
	/// パラメータは SQL テンプレートの注釈行で宣言し、SQL 文中では名前（@名前）で参照します。
	/// 宣言の形式は「-- @名前 型」で、型は <see cref="CustomDbType" /> のメンバ名です。
	/// 文字列型 (String, StringFixedLength) は「-- @名前 String(長さ)」のように長さを指定します。
	/// パラメータの順序は宣言の順序です。
	/// </para>
	/// <code>
	/// -- @Code String(10)
	/// -- @Kingaku Currency
	/// UPDATE Meisai SET Kingaku = @Kingaku WHERE Code = @Code
	/// </code>
	/// </remarks>
	public class RemoteCustomCommand : ManualSponsoredObject, IRemoteCustomCommand
	{
		/// <summary> パラメータ宣言の注釈行 </summary>
		private static readonly Regex s_Declaration = new Regex(@"^\s*--\s*(@\w+)\s+(\w+)\s*(?:\(\s*(\d+)\s*\))?\s*$");
		/// <summary> SQL 文中のパラメータ参照 </summary>
		private static readonly Regex s_Reference = new Regex(@"@\w+");

		/// <summary> コマンドを生成したセッション </summary>
		private RemoteCustomSession m_Session;
		/// <summary> 解析済みの SQL テンプレート </summary>
		private string m_SqlTemplate;
		/// <summary> SQL テンプレートの解析結果 </summary>
		private SqlTemplateParser m_Parser;
		/// <summary> 宣言されたパラメータ </summary>
		private List<CustomParameter> m_Parameters;

		internal RemoteCustomCommand(RemoteCustomSession session)
		{
			m_Session = session;
		}

		#region IRemoteCustomCommand メンバ

		/// <summary>
		/// SQL テンプレートを解析し、宣言されたパラメータの型と長さを返します。
		/// </summary>
		/// <exception cref="SqlTemplateException">SQL テンプレートまたはパラメータ宣言が正しくありません。</exception>
		public List<CustomParameter> LoadSqlTemplate(string sqlTemplate)
		{
			var parser = new SqlTemplateParser();
			parser.Parse(sqlTemplate);

			var parameters = ParseDeclarations(sqlTemplate);
			// 文字列リテラルの中の @ はパラメータではない
			var statement = Regex.Replace(SqlTokenizer.Formalize(sqlTemplate), "'[^']*'", "''");
			// Quoted literals are blanked first, so '@x' inside a string is not taken as a
			// reference. A reference counts as declared if a parameter name matches it ignoring
			// case, so @code matches a declaration of @Code.
			foreach (Match reference in s_Reference.Matches(statement))
			{
				if (!parameters.Any(p => string.Compare(p.Name, reference.Value, true) == 0))
					throw new SqlTemplateException(string.Format("パラメータ '{0}' の型が宣言されていません。", reference.Value));
			}

			// These fields are replaced only after every check passes, so a failed load leaves any
			// previously loaded template in place.
			m_SqlTemplate = sqlTemplate;
			m_Parser = parser;
			m_Parameters = parameters;
			return parameters;
		}

		/// <summary>
		/// データ操作文を実行し、影響を受けた行数を返します。
		/// </summary>
		public int ExecuteNonQuery(object[] parameterValues)
		{
			using (var command = CreateDbCommand(parameterValues))
			{
				return DatabaseScope(() => command.ExecuteNonQuery());
			}
		}

		/// <summary>
		/// データ照会を実行し、結果を読み取るデータリーダーを返します。
		/// </summary>
		public IRemoteCustomDataReader ExecuteReader(object[] parameterValues)
		{
			// A reader can be returned only for templates the parser classifies as a read-only
			// SELECT.
			if (m_Parser.Type != SqlTemplateType.Select || m_Parser.IoType != SqlTemplateIoType.Read)
				throw new TormetoIntegratedException("データを照会しない SQL テンプレートは ExecuteReader で実行できません。");

			var command = CreateDbCommand(parameterValues);
			try
			{
				// On success the reader takes ownership of the command and disposes it along with
				// itself. If ExecuteReader or the reader's constructor throws, the command is
				// disposed here instead.
				return new RemoteCustomDataReader(command, DatabaseScope(() => command.ExecuteReader()));
			}
			catch
			{
				command.Dispose();
				throw;
			}
		}
		#endregion

		/// <summary>
		/// 「-- @名前 型[(長さ)]」の注釈行からパラメータを宣言の順に取得します。
		/// </summary>
		private static List<CustomParameter> ParseDeclarations(string sqlTemplate)
		{
			var parameters = new List<CustomParameter>();
			using (var reader = new StringReader(sqlTemplate))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					var match = s_Declaration.Match(line);
					if (!match.Success)
						continue;

					var name = match.Groups[1].Value;
					CustomDbType dbType;
					// TryParse also accepts numeric text, so IsDefined is needed to reject numbers
					// that are not enum members, such as a type written as 999.
					if (!Enum.TryParse(match.Groups[2].Value, true, out dbType) || !Enum.IsDefined(typeof(CustomDbType), dbType))
						throw new SqlTemplateException(string.Format("パラメータ '{0}' の型 '{1}' は正しくありません。", name, match.Groups[2].Value));
					// Names are compared ignoring case, so -- @Code and -- @code in the same
					// template count as a duplicate.
					if (parameters.Any(p => string.Compare(p.Name, name, true) == 0))
						throw new SqlTemplateException(string.Format("パラメータ '{0}' が重複して宣言されています。", name));

					var parameter = new CustomParameter { Name = name, DbType = dbType };
					// A length is read only for the two string types, and only when
					// CalculateFixedSize returns false. For example, -- @Code String(10) gives
					// Size 10, while String alone or String(0) is rejected. A length written after
					// any other type is ignored.
					if (!parameter.CalculateFixedSize() && (dbType == CustomDbType.String || dbType == CustomDbType.StringFixedLength))
					{
						// 文字列型は宣言した長さ (文字数) が必要
						int size;
						if (!int.TryParse(match.Groups[3].Value, out size) || size <= 0)
							throw new SqlTemplateException(string.Format("文字列型のパラメータ '{0}' には長さを指定してください。", name));
						parameter.Size = size;
					}
					parameters.Add(parameter);
				}
			}
			return parameters;
		}

		/// <summary>
		/// セッションの接続でパラメータ値を結び付けたデータベースコマンドを生成します。
		/// </summary>
		private DbCommand CreateDbCommand(object[] parameterValues)
		{
			ValidateNotDisposed();

			var command = m_Session.CreateDbCommand();
			command.CommandText = m_SqlTemplate;
			for (int i = 0; i < m_Parameters.Count; i++)
			{
				var parameter = command.CreateParameter();
				parameter.ParameterName = m_Parameters[i].Name;
				// Values bind by position: parameterValues[i] goes to the i-th declared parameter.
				// A null value becomes DBNull.Value, so the provider sends SQL NULL.
				parameter.Value = parameterValues[i] ?? DBNull.Value;
				command.Parameters.Add(parameter);
			}
			return command;
		}

		/// <summary>
		/// データベースのエラーを連携の例外として呼び出し元に返します。
		/// </summary>
		internal static T DatabaseScope<T>(Func<T> action)
		{
			try
			{
				return action();
			}
			catch (DbException ex)
			{
				// プロバイダの例外型は呼び出し元で復元できるとは限らないため、メッセージだけを渡す
				throw new TormetoIntegratedException(ex.Message);
			}
		}

		private void ValidateNotDisposed()
		{
			if (this.IsDisposed)
				throw new ObjectDisposedException(typeof(IRemoteCustomCommand).Name);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_Session = null;
			}
			base.Dispose(disposing);
		}
	}
}
