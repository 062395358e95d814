namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 伝票番号ごとの区分を表します。
    /// </summary>
    public enum DenpyoNoType
    {
        /// <summary>見積番号</summary>
        MitsumoriNo = 0,
        /// <summary>受注番号</summary>
        JuchuNo,
        /// <summary>売上番号</summary>
        UriageNo,
        /// <summary>売上仮伝番号</summary>
        UriageKaridenNo,
        /// <summary>売上契約番号</summary>
        UriageKeiyakuNo,
        /// <summary>入金番号</summary>
        NyukinNo,
        /// <summary>注文番号</summary>
        ChumonNo,
        /// <summary>手配番号</summary>
        TehaiNo,
        /// <summary>仕入番号</summary>
        ShireNo,
        /// <summary>仕入契約番号</summary>
        ShireKeiyakuNo,
        /// <summary>支払番号</summary>
        ShiharaiNo,
        /// <summary>出荷番号</summary>
        SyukaNo,
        /// <summary>振替番号</summary>
        FurikaeNo,
    }
}
