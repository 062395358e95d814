/*
 * Blocks the calling thread until an asynchronous delegate finishes and hands back its result,
 * starting the delegate through one shared task factory on the default thread-pool scheduler.
 */
using System;
using System.Threading.Tasks;

namespace TORMETO.BaseFramework
{
    /// <summary>
    ///  async callメソッドでは、必ず末尾がawaitになっている必要がある。
    ///  非同期かつ、返り値の型等が確定しておりawaitを記述をしたくない
    ///  メソッドをラップして同期的に呼び出すゴリゴリのヘルパクラス
    /// </summary>
    public class AsyncHelper
    {
        /// <summary>
        /// 内部的に使用するタスクファクトリー
        /// </summary>
        private static readonly TaskFactory s_TaskFactory = new TaskFactory(System.Threading.CancellationToken.None,
                                                                            TaskCreationOptions.None,
                                                                            TaskContinuationOptions.None,
                                                                            TaskScheduler.Default);
        /// <summary>
        /// 非同期メソッドを同期的に実行し、非同期メソッドの返り値を取得する
        /// </summary>
        /// <typeparam name="TResult">非同期メソッドの返り値の型</typeparam>
        /// <param name="func">非同期メソッドのラムダ式</param>
        /// <returns>非同期による実行結果</returns>
        public static TResult RunSync<TResult>(Func<Task<TResult>> func)
        {
            // Null is rejected before any task is started.
            if (func == null)
            {
                throw new ArgumentNullException("func");
            }
            // Starting func on the thread pool means its awaits see no caller synchronization
            // context, so continuations do not need the blocked caller thread. Unwrap flattens the
            // nested task, and GetAwaiter().GetResult() rethrows the delegate's own exception
            // instead of an AggregateException.
            return s_TaskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// 非同期メソッドを同期的に実行する
        /// </summary>
        /// <param name="func">非同期メソッドのラムダ式</param>
        public static void RunSync(Func<Task> func)
        {
            if (func == null)
            {
                throw new ArgumentNullException("func");
            }
            s_TaskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
        }
    }
}
