namespace TORMETO.BaseFramework
{
    /// <summary>システムユーザー公開範囲</summary>
    public enum SystemUserScope
    {
        /// <summary>公開ユーザー（何かしらの領域に属し、アクセス権がある）</summary>
        [EnumFieldText("公開ユーザー")]
        Public = 0,

        /// <summary>限定ユーザー（何もアクセス権を持たない）</summary>
        [EnumFieldText("限定ユーザー")]
        Limited = 1,
    }
}
