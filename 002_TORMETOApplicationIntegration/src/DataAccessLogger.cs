using System;
using System.Text;
using TORMETO.BaseFramework;
using System.IO;
using System.Diagnostics;

namespace TORMETO.ApplicationIntegration
{
	/// <summary>
	/// アプリケーション連携機能のロギングを行います。
	/// </summary>
	/// <remarks>
	/// <para>ロギング先はテキストファイルです。このクラスは共有アクセスが可能です。</para>
	/// <para>ロギング先の設定は<see cref="SetOutputPath" />で行います。</para>
	/// </remarks>
	public class DataAccessLogger : IDisposable
	{
		/// <summary>
		/// 排他処理用オブジェクト
		/// </summary>
		private static object s_SyncLock = new object();

		/// <summary>
		/// 出力先ファイルのパス
		/// </summary>
		private static string s_OutputPath;

		/// <summary>
		/// ロギングのレベルを示す値
		/// </summary>
		private static IntegrationLogLevel s_LogLevel;

		/// <summary>
		/// ロギングの対象にする経過時間を測定するユーティリティ
		/// </summary>
		private Stopwatch m_Stopwatch;

		/// <summary>
		/// ロギング対象のメソッド名
		/// </summary>
		private string m_Method;
		/// <summary>
		/// ロギング対象のURI
		/// </summary>
		private string m_Uri;
		/// <summary>
		/// ロギング対象の操作
		/// </summary>
		private string m_Verb;
		/// <summary>
		/// ロギング対象の入力データ
		/// </summary>
		private string m_Entity;
		/// <summary>
		/// Disposeしたかどうかを示す
		/// </summary>
		private bool m_Disposed;

		/// <summary>
		/// 出力先が存在するかどうか取得する
		/// </summary>
		public static bool ExistsOutputPath
		{
			get
			{
				lock (s_SyncLock)
				{
					return !string.IsNullOrEmpty(s_OutputPath);
				}
			}
		}

		#region public method
		/// <summary>
		/// 出力先のパスとログの出力レベルを設定する
		/// </summary>		
		/// <param name="path">出力先パス</param>
		/// <param name="level">出力レベル</param>
		/// <remarks>
		/// 出力先パスは、このメソッドを最初に呼び出した際に設定される。
		/// 一度設定されると、以降の呼び出しでは何もしない。
		/// </remarks>
		public static void SetOutputPath(string path, IntegrationLogLevel level)
		{
			lock (s_SyncLock)
			{
				// Only the first non-empty path wins, and later level changes are ignored too.
				// A path with no directory part is used as is, without creating a directory.
				if (string.IsNullOrEmpty(s_OutputPath))
				{
					// 出力先ディレクトリがなければ作成する
					string directory = Path.GetDirectoryName(path);
					if (!string.IsNullOrEmpty(directory))
						Directory.CreateDirectory(directory);

					s_OutputPath = path;
					s_LogLevel = level;
				}
			}
		}

		/// <summary>
		/// 指定したURIでのアプリケーション間連携のロギングを開始する。
		/// </summary>
		/// <param name="method">ロギング対象のメソッド</param>
		/// <param name="uri">ロギング対象のURI</param>
		/// <param name="entity">ロギング対象の入力データ</param>
		/// <param name="verb">ロギング対象の操作</param>
		/// <returns>対象のスコープを持つロガーオブジェクト</returns>
		public static DataAccessLogger Start(string method, string uri, string entity = null, string verb = null)
		{
			return new DataAccessLogger(method, uri, verb, entity);
		}

		/// <summary>
		/// ロギングを停止する。
		/// </summary>
		/// <param name="result">アプリケーション間連携の結果情報</param>
		/// <param name="exception">リモート通信中に発生した例外情報</param>
		/// <remarks>
		/// スコープを抜けた場合は本メソッドは自動的に呼び出される。
		/// よって、通常利用時には本メソッドを呼び出す必要はない。
		/// </remarks>
		public void Stop(IntegratedResult result, TormetoIntegratedException exception)
		{
			// Stop runs at most once: the first call stops the stopwatch, and later calls,
			// including the one from Dispose, return here.
			if (m_Stopwatch == null || m_Stopwatch.IsRunning == false) return;

			m_Stopwatch.Stop();

			// 出力先がなければ何もしない
			if (string.IsNullOrEmpty(s_OutputPath)) return;

			// ロギング内容を作成し、出力する
			string header = MakeLogHeader(result, exception);
			if (!string.IsNullOrEmpty(header))
			{
				lock (s_SyncLock)
				{
					try
					{
						// The header and the detail are appended separately under the shared lock.
						File.AppendAllText(s_OutputPath, header);
						using (StreamWriter writer = File.AppendText(s_OutputPath))
						{
							this.WriteLogDetail(writer, result);
						}
					}
					catch (TormetoFileIOException) { }
				}
			}
		}

		/// <summary>
		/// ロギングを停止する。
		/// </summary>
		/// <remarks>
		/// スコープを抜けた場合は、本メソッドは自動的に呼び出される。
		/// よって、通常利用時には本メソッドを呼び出す必要はない。
		/// </remarks>
		public void Dispose()
		{
			if (!m_Disposed)
			{
				// Passing null means the status is logged as Unknown. Call Stop with the result
				// first for real values.
				this.Stop(null, null);
				GC.SuppressFinalize(this);
				m_Disposed = true;
			}
		}
		#endregion

		#region private method

		private DataAccessLogger(string method, string uri, string verb, string entity)
		{
			m_Stopwatch = Stopwatch.StartNew();
			m_Method = method;
			m_Verb = verb;
			m_Uri = uri;
			m_Entity = entity;
		}

		/// <summary>
		/// ロギング内容を作成する
		/// </summary>
		/// <param name="result">アプリケーション連携の結果情報</param>
		/// <param name="exception">発生した例外情報</param>
		/// <returns>作成したロギング内容</returns>
		/// <remarks>
		/// 出力レベルの設定によっては、NULLを返却する場合がある
		/// </remarks>
		private string MakeLogHeader(IntegratedResult result, TormetoIntegratedException exception)
		{
			// In ErrorOnly mode a line is skipped only when the status is "Success", there is no
			// error code and no exception. A null result counts as Unknown and is always logged.
			bool logError = ((s_LogLevel & IntegrationLogLevel.ErrorOnly) != 0);

			#region 各値を取得

			string status = "Unknown";
			string code = string.Empty;
			string message = string.Empty;
			string inputValue = m_Entity ?? string.Empty;
			string outputValue = string.Empty;
			if (result != null)
			{
				status = result.Status.ToString();
				code = result.ErrorCode ?? string.Empty;
				message = (result.ErrorMessage ?? string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);
				outputValue = result.BusinessValue ?? string.Empty;
			}

			#endregion

			// ロギングレベルがエラー時のみの場合で、なおかつ、正常終了の場合は何もしない
			if (logError && status == "Success"
				&& string.IsNullOrEmpty(code) && exception == null) return null;

			StringBuilder logBuilder = new StringBuilder();

			// ロギング日時（西暦）
			logBuilder.Append(DateTime.Now.ToSeirekiString("yyyy/MM/dd\tHH:mm:ss.fff"));
			// 返却状態
			logBuilder.Append("\t");
			logBuilder.Append(status);
			// 経過時間
			logBuilder.Append("\t");
			// Elapsed seconds with 4 decimals, for example 1.2345 for 1234.5 ms.
			logBuilder.AppendFormat("{0:0.0000}", m_Stopwatch.Elapsed.TotalSeconds);
			// メソッド名
			logBuilder.Append("\t");
			logBuilder.Append(m_Method);
			if (!string.IsNullOrEmpty(m_Verb))
				logBuilder.AppendFormat("({0})", m_Verb);
			// URI
			logBuilder.Append("\t");
			logBuilder.Append(m_Uri);
			// 入力データ長
			logBuilder.Append("\t");
			// Lengths only. The contents go to the detail block at Detail level.
			logBuilder.Append(inputValue.Length);
			// 出力データ長
			logBuilder.Append("\t");
			logBuilder.Append(outputValue.Length);
			// メッセージ
			logBuilder.Append("\t");
			// The error code wins over the exception message. Line breaks are removed so each
			// entry stays on one tab-separated line.
			if (!string.IsNullOrEmpty(code))
				logBuilder.AppendFormat("[{0}]{1}", code, message);
			else if (exception != null)
			{
				string exceptionMsg = exception.Message.Replace("\r", string.Empty).Replace("\n", string.Empty);
				logBuilder.AppendFormat("{0}", exceptionMsg);
			}
			logBuilder.AppendLine();

			return logBuilder.ToString();
		}

		/// <summary>
		/// 入出力XMLをロギングする
		/// </summary>
		/// <param name="writer">ロギング出力先</param>
		/// <param name="result">処理結果情報</param>
		private void WriteLogDetail(StreamWriter writer, IntegratedResult result)
		{
			// The XML bodies are written only when the Detail flag is set. Empty sections are
			// omitted.
			if ((s_LogLevel & IntegrationLogLevel.Detail) == 0) return;

			string inputValue = m_Entity ?? string.Empty;
			string outputValue = string.Empty;
			if (result != null)
				outputValue = result.BusinessValue ?? string.Empty;

			if (!string.IsNullOrEmpty(inputValue))
			{
				writer.WriteLine("------- Input XML -------");
				writer.WriteLine(inputValue);
				writer.WriteLine("-------------------------");
				writer.WriteLine();
			}
			if (!string.IsNullOrEmpty(outputValue))
			{
				writer.WriteLine("------- Output XML ------");
				writer.WriteLine(outputValue);
				writer.WriteLine("-------------------------");
				writer.WriteLine();
			}
		}
		#endregion
	}
}
