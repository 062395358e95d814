using TORMETO.BaseFramework;


namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダファイル種類
    /// </summary>
    public enum ReminderTaskFileType
    {
        /// <summary>ファイル</summary>
        File = 0,

        /// <summary>テキスト</summary>
        Text = 1,

        /// <summary>画像</summary>
        Image = 2,

        /// <summary>ワード</summary>
        Word = 3,

        /// <summary>エクセル</summary>
        Excel = 4,

        /// <summary>パワーポイント</summary>
        PowerPoint = 5,

        /// <summary>PDF</summary>
        Pdf = 6,
    }
}
