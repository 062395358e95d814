namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 業務処理の状態 (OK/NG などの別の綴りは Success/Failure を使用してください)
    /// </summary>
    public enum BusinessStatus
    {
        /// <summary>成功</summary>
        Success = 0,
        /// <summary>失敗</summary>
        Failure,
        /// <summary>成功 (処理対象なし)</summary>
        SuccessAndNonProcess,
    }

    /// <summary>
    /// 業務のエラーレベル
    /// </summary>
    public enum BusinessErrorLevel
    {
        /// <summary>指定なし</summary>
        None = 0,
    }
}
