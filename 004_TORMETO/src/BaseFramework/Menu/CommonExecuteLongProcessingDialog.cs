using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// 長時間処理の表示用
    /// </summary>
    public class BELongProcessingDialogSetup
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BELongProcessingDialogSetup()
        {
            // Only ProcessingTasks needs to be created here. Both flags already default to false,
            // so these assignments just state the starting state: no cancel button and no
            // incremental progress.
            ProcessingTasks = new List<BELongProcessingTask>();
            CancelEnabled = false;
            IncrementalProgress = false;
        }

        /// <summary>
        /// キャンセル可否
        /// </summary>
        public bool CancelEnabled { get; set; }

        /// <summary>
        /// 増加率表示の可否
        /// </summary>
        public bool IncrementalProgress { get; set; }

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 処理タスク
        /// </summary>
        public List<BELongProcessingTask> ProcessingTasks { get; set; }
    }

    /// <summary>
    /// 処理タスク
    /// </summary>
    public class BELongProcessingTask
    {
        /// <summary>
        /// パラメータ
        /// </summary>
        public object ActionState { get; set; }

        /// <summary>
        /// 処理メソッド
        /// </summary>
        public Action<object> ProcessingAction { get; set; }

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// 長時間実行ダイアログ（中断可能版）の設定情報管理クラス
    /// </summary>
    public class BELongProcessingCancellationDialogSetup
    {
        /// <summary>
        /// 増加率表示の可否
        /// </summary>
        public bool IncrementalProgress { get; set; }

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// ダイアログの幅
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 強制的に画面の中央に表示するかフラグ
        /// </summary>
        public bool ForceCenterScreen { get; set; }

        /// <summary>
        /// 処理タスク
        /// </summary>
        public List<BELongProcessingCancellationTask> ProcessingTasks { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public BELongProcessingCancellationDialogSetup()
        {
            // Unlike the non-cancellable setup, incremental progress starts on here. Width and
            // ForceCenterScreen keep their defaults of 0 and false.
            ProcessingTasks = new List<BELongProcessingCancellationTask>();
            IncrementalProgress = true;
        }
    }

    /// <summary>
    /// 長時間実行（中断可能版）での処理タスクを管理するクラス
    /// </summary>
    public class BELongProcessingCancellationTask
    {
        /// <summary>
        /// パラメータ
        /// </summary>
        public object State { get; set; }

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 処理メソッド
        /// </summary>
        public Func<object, BELongProcessingCancellationState, bool> ProcessingFunc { get; set; }
    }

    /// <summary>
    /// 長時間実行（中断可能版）の中断用状態管理クラス
    /// </summary>
    public class BELongProcessingCancellationState
    {
        /// <summary>
        /// 中断されたかどうかを返すイベント
        /// </summary>
        public Func<bool> IsCanceled { get; set; }
    }
}
