// Stand-in for the Pelrinix client proxies (TORMETO.Pelrinix.ClientProxy): the shared shapes of the
// master and slip proxies that the CP...Factory classes return. Every call goes to the Pelrinix
// business server stand-in (PelrinixServerStandIn).
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.ClientProxy
{
    /// <summary>
    /// マスタの検索・登録・変更・削除・ロックを行うプロキシ。
    /// </summary>
    /// <typeparam name="PE">エンティティ</typeparam>
    /// <typeparam name="PCond">検索条件</typeparam>
    public class CPMasterProxy<PE, PCond> where PE : class where PCond : class
    {
        private readonly string[] m_Keys;

        /// <summary>保存先（既定はエンティティの型。同じ型を使う別のマスタはプロキシの型で分けます）</summary>
        protected Type Table { get; set; }

        /// <param name="keys">エンティティを特定する項目名</param>
        protected CPMasterProxy(params string[] keys)
        {
            m_Keys = keys;
        }

        public BusinessEntityResult<List<PE>> FindIntegration(string callerId, PCond condition)
        {
            return PelrinixServerStandIn.Find<PE>(callerId, condition, Table);
        }

        public BEIntegrationResultList<PE> BatchCreateIntegration(string callerId, List<PE> targetList)
        {
            return PelrinixServerStandIn.Create(callerId, targetList, m_Keys, false, false, false, Table);
        }

        public BEIntegrationResultList<PE> BatchCreateIntegrationWholeTransaction(string callerId, List<PE> targetList)
        {
            return PelrinixServerStandIn.Create(callerId, targetList, m_Keys, true, false, false, Table);
        }

        public BEIntegrationResultList<PE> BatchModifyIntegration(string callerId, List<PE> targetList)
        {
            return PelrinixServerStandIn.Modify(callerId, targetList, m_Keys, false, false, false, Table);
        }

        public BEIntegrationResultList<PE> BatchModifyIntegrationWholeTransaction(string callerId, List<PE> targetList)
        {
            return PelrinixServerStandIn.Modify(callerId, targetList, m_Keys, true, false, false, Table);
        }

        public BEResultListForIntegrationErasure BatchEraseIntegration(string callerId, List<PE> targetList)
        {
            return PelrinixServerStandIn.Erase(callerId, targetList, m_Keys, false, Table);
        }

        public BEResultListForIntegrationErasure BatchEraseIntegrationWholeTransaction(string callerId, List<PE> targetList)
        {
            return PelrinixServerStandIn.Erase(callerId, targetList, m_Keys, true, Table);
        }

        public BILockResult<PE> BatchLockIntegration(string callerId, List<PE> targetList, bool existCheck)
        {
            return PelrinixServerStandIn.Lock(callerId, targetList, m_Keys, existCheck, Table);
        }
    }

    /// <summary>
    /// 伝票のプロキシ。伝票はヘッダの Id で特定します。
    /// </summary>
    public class CPSlipProxy<PE, PCond> : CPMasterProxy<PE, PCond> where PE : class where PCond : class
    {
        private static readonly string[] s_Keys = { "Id" };

        protected CPSlipProxy()
            : base(s_Keys)
        {
        }

        public BEIntegrationResultList<PE> BatchCreateIntegration(string callerId, List<PE> targetList, bool calcTotal, bool calcTax)
        {
            return PelrinixServerStandIn.Create(callerId, targetList, s_Keys, false, calcTotal, calcTax);
        }

        public BEIntegrationResultList<PE> BatchCreateIntegrationWholeTransaction(string callerId, List<PE> targetList, bool calcTotal, bool calcTax)
        {
            return PelrinixServerStandIn.Create(callerId, targetList, s_Keys, true, calcTotal, calcTax);
        }

        public BEIntegrationResultList<PE> BatchModifyIntegration(string callerId, List<PE> targetList, bool calcTotal, bool calcTax)
        {
            return PelrinixServerStandIn.Modify(callerId, targetList, s_Keys, false, calcTotal, calcTax);
        }

        public BEIntegrationResultList<PE> BatchModifyIntegrationWholeTransaction(string callerId, List<PE> targetList, bool calcTotal, bool calcTax)
        {
            return PelrinixServerStandIn.Modify(callerId, targetList, s_Keys, true, calcTotal, calcTax);
        }

        public BEIntegrationResultList<BEFusen> BatchModifyFusenIntegration(string callerId, List<BEFusen> fusenList)
        {
            return PelrinixServerStandIn.ModifyFusen<PE>(callerId, fusenList, false);
        }

        public BEIntegrationResultList<BEFusen> BatchModifyFusenIntegrationWholeTransaction(string callerId, List<BEFusen> fusenList)
        {
            return PelrinixServerStandIn.ModifyFusen<PE>(callerId, fusenList, true);
        }

        /// <summary>
        /// 次の伝票番号を返します。
        /// </summary>
        public BusinessIntResult GetDenpyoNo(string callerId, bool updateLastDenpyoNo)
        {
            return PelrinixServerStandIn.GetDenpyoNo<PE>(callerId, updateLastDenpyoNo);
        }
    }
}
