using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// データ領域ユーザー情報を表すビジネスエンティティクラスです。
    /// </summary>
    /// <remarks>
    /// データ領域へのログオン結果（<see cref="BICommonLogOnDataAreaResult.AreaUser"/>）として返されます。
    /// </remarks>
    [Serializable]
    public class BECommonAreaUser : BusinessEntityBase
    {
    }
}
