using System;

namespace TORMETO.BaseFramework.PInvoke
{
    /// <summary>
    /// ユーザーアカウントのフラグ (NetUserEnum の usri1_flags)
    /// </summary>
    [Flags]
    public enum NetUserFlags
    {
    }

    /// <summary>
    /// Authenticode 署名の検証結果
    /// </summary>
    public enum AuthenticodeStatus
    {
        /// <summary>署名なし</summary>
        None = 0,
        /// <summary>検証成功</summary>
        Success,
        /// <summary>検証失敗</summary>
        Error,
    }

    /// <summary>
    /// クライアントプロキシに渡すパラメータ (型とシリアル化した値)
    /// </summary>
    [Serializable]
    public class OperationParameter
    {
        /// <summary>値の型</summary>
        public Type Type { get; set; }

        /// <summary>シリアル化した値</summary>
        public byte[] Value { get; set; }
    }
}
