/*
 * After a "Launch" call completes, reads the launched process id from the result XML and brings
 * that process's window to the foreground on a background thread. Invoke returns the base result
 * unchanged, and activation is best effort: XML errors, processes that have gone away and
 * non-local processes are swallowed. GetWindowHandle polls for about three seconds and then gives
 * up with IntPtr.Zero.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Xml;
using TORMETO.BaseFramework.PInvoke;

namespace TORMETO.ApplicationIntegration.Injection {
	[InjectionPlugin( "ClientProgram" , "Invoke" )]
	internal class ClientProgramActivation : ClientInjector {

		private const string MethodVerb_Launch = "Launch";

		/// <summary>
		/// 指定されたメソッドを開始します。
		/// </summary>
		/// <param name="verb">メソッド。</param>
		/// <param name="uri">URI文字列。</param>
		/// <param name="condition">条件XMLデータ文字列。</param>
		/// <exception cref="TormetoIntegratedException">
		/// メソッドの開始に失敗した場合にスローされます。
		/// 詳しい失敗理由は、戻り値と TormetoIntegratedException の ErrorCode を確認して下さい。
		/// </exception>
		public override IntegratedResult Invoke( string verb , string uri , string condition ) {
			IntegratedResult res = base.Invoke( verb , uri , condition );
			// Only Launch starts a process, so other verbs pass straight through; if base.Invoke
			// throws, no activation is attempted.
			if ( verb == MethodVerb_Launch ) {
				ActivateClient( res );
			}
			return res;
		}

		/// <summary>
		/// 起動したクライアントプログラムの起動したプロセスをアクティブにします。
		/// </summary>
		/// <param name="result">起動結果(XMLデータ)です。プロセスIDが格納されています。</param>
		private static void ActivateClient( IntegratedResult result ) {
			if ( string.IsNullOrEmpty( result.BusinessValue ) == true ) {
				return;
			}
			try {
				//公開情報BEの内容を解析
				XmlDocument xml = new XmlDocument();
				xml.LoadXml( result.BusinessValue );
				//プロセスIDを取得、起動したプロセスをアクティブにする
				XmlNode node = xml.SelectSingleNode( "/BEClientProgram/ProcessId" );
				if ( node != null ) {
					int processId = 0;
					// Ids that are zero, negative or not numeric are ignored.
					if ( int.TryParse( node.InnerText , out processId ) && 0 < processId ) {
						//ウィンドウ作成に必要なアイドル時間が延びると、フォーカス移動も遅れるため、
						//フォーカス移動には非同期で対応しAPの動作に影響のないように対策します。
						System.Threading.Thread thread = new System.Threading.Thread( () => {
							ActivateProcess( processId );
						} );
						// A background thread does not keep the application alive while an
						// activation is still pending.
						thread.IsBackground = true;
						thread.Start();
					}
				}
			} catch ( XmlException ) {
				//XMLの解析に失敗してしても、それ以上のことはできないので例外は破棄します。
			}
		}

		/// <summary>
		/// 指定されたプロセスをアクティブにします。
		/// </summary>
		/// <param name="processId">プロセスID。</param>
		private static void ActivateProcess( int processId ) {
			try {
				using ( var process = Process.GetProcessById( processId ) ) {
					IntPtr hwnd = GetWindowHandle( process );
					// The window is activated only if the process is still running and a handle
					// was found within the polling window.
					if ( process.HasExited == false && hwnd != IntPtr.Zero ) {
						Win32Native.SetForegroundWindow( hwnd );
					}
				}
			} catch ( ArgumentException ) {
				//引数(process)が不正な場合、例外が発生する。
				//プロセスの処理を行う際、そのプロセスが停止しているケースがあり
				//その場合は、プロセスの制御に関する処理を行わないので例外をスローしない。
			} catch ( InvalidOperationException ) {
				//Processがローカルプロセスを参照しない場合、例外が発生する。
			}
		}

		/// <summary>
		/// アクティブなウィンドウのハンドルを取得する。
		/// </summary>
		/// <param name="proc">ウィンドウハンドルを取得するプロセス</param>
		/// <returns>ウィンドウハンドル</returns>
		public static IntPtr GetWindowHandle( Process proc )
		{
			// 3000 ms less 10 ms per retry allows at most 300 retries after the first attempt;
			// each attempt can also block up to 10 ms in WaitForInputIdle, so the worst case is
			// roughly 3 to 6 seconds.
			TimeSpan waitSpan = TimeSpan.FromSeconds( 3 );
			TimeSpan pollingSpan = TimeSpan.FromMilliseconds( 10 );

			Func<IntPtr> getWindowHandle = () => {
				IntPtr result = IntPtr.Zero;

				// WaitForInputIdle throws InvalidOperationException for a process without a
				// message loop or one that has exited; that ends the whole poll, and
				// ActivateProcess swallows the exception.
				if ( proc.WaitForInputIdle( pollingSpan.Milliseconds ) == true )
				{
					// Refresh drops cached process data so that MainWindowHandle is read again.
					proc.Refresh();
					result = proc.MainWindowHandle;
				}

				if ( result == IntPtr.Zero )
				{
					// Falls back to Win32Native when the main window handle is still zero.
					result = Win32Native.GetProcessWindowHandle( proc );
				}
				return result;
			};

			IntPtr handle = getWindowHandle();

			while ( handle == IntPtr.Zero && TimeSpan.Zero < waitSpan )
			{
				Thread.Sleep( pollingSpan.Milliseconds );
				waitSpan = waitSpan.Subtract( pollingSpan );
				handle = getWindowHandle();
			}
			return handle;
		}
	}
}
