namespace TORMETO.BaseFramework
{
    /// <summary>更新プログラム種類</summary>
    public enum UpdateProgramType
    {
        /// <summary>msi更新プログラム</summary>
        [EnumFieldText("msi更新プログラム")]
        MSI = 0,

        /// <summary>msp更新プログラム</summary>
        [EnumFieldText("msp更新プログラム")]
        MSP = 1,
    }
}
