namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ユーザーIDのログオン時の入力方法
    /// </summary>
    public enum LogOnUserInputType
    {
        /// <summary>
        /// ユーザーID一覧からの選択入力形式
        /// </summary>
        [EnumFieldText("選択形式")]
        ComboBoxSelect = 0,

        /// <summary>
        /// ユーザーIDの直接入力形式
        /// </summary>
        [EnumFieldText("直接入力形式")]
        TextBoxInput = 1,

        /// <summary>
        /// ユーザーIDコンボボックスからの直接入力形式
        /// </summary>
        [EnumFieldText("混合（直接入力または選択）形式")]
        ComboBoxInput = 2,
    }
}
