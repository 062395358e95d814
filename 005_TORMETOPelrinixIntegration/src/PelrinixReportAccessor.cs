/*
 * Serves report-style requests. It enables only SupportCalculateOutput and reports the five other
 * capability flags as false. CalculateOutput turns the XML condition string into a
 * PelrinixCondition with CreateCondition_XML and passes it to CalculateOutputCore. On Success, it
 * serializes the entity list copied by CopyToAPEntity into result.BusinessValue. On any other
 * status, it copies the business result into the IntegratedResult. CalculateOutputCore throws
 * here, so a subclass has to override it for any call to succeed.
 */
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.Tools;
using System.Collections.Generic;
namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 帳票情報取得アクセサクラスです。
    /// </summary>
    /// <typeparam name="PelrinixEntity">業務ロジック側のエンティティクラスです。</typeparam>
    /// <typeparam name="APEntity">オンプレアプリケーション向けのエンティティクラスです。</typeparam>
    /// <typeparam name="PelrinixCondition">業務ロジック側の検索条件クラスです。</typeparam>
    /// <typeparam name="APCondition">オンプレアプリケーション向けの検索条件クラスです。</typeparam>
    internal class PelrinixReportAccessor<PelrinixEntity, APEntity, PelrinixCondition, APCondition>
        : PelrinixAccessor<PelrinixEntity, APEntity, PelrinixCondition, APCondition>
        where PelrinixEntity : class, new()
        where APEntity : class, new()
        where PelrinixCondition : class, new()
        where APCondition : class, TORMETO.BaseFramework.IBusinessEntityBase, new()
    {
        protected override bool SupportCreate
        {
            get { return false; }
        }

        protected override bool SupportModify
        {
            get { return false; }
        }

        protected override bool SupportErase
        {
            get { return false; }
        }

        protected override bool SupportFind
        {
            get { return false; }
        }

        protected override bool SupportFindByCondition
        {
            get { return false; }
        }

        protected override bool SupportCalculateOutput
        {
            // The only capability flag that is true; CalculateOutput checks it before doing any
            // work.
            get { return true; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public PelrinixReportAccessor(string entityPath, string callerId)
            : base(entityPath, callerId)
        {
        }

        /// <summary>
        /// 業務処理の実行を行います。
        /// </summary>
        /// <param name="behavior">業務処理種別です。</param>
        /// <param name="condition">BE条件をXML文字列に変換したものを指定します。</param>
        /// <returns>業務処理の実行結果が返却されます。</returns>
        public override IntegratedResult CalculateOutput(string behavior, string condition)
        {
            // This throw is reached only if a subclass overrides the flag to false.
            if (!SupportCalculateOutput)
            {
                throw new TormetoIntegratedException(string.Format("URIに含まれるエンティティパス '{0}' が正しくありません。", EntityPath));
            }
            else
            {
                IntegratedResult result = new IntegratedResult();

                // The condition string is deserialized into the business-side condition type
                // before the behavior runs.
                PelrinixCondition beCondition = CreateCondition_XML(condition);

                BusinessEntityResult<System.Collections.Generic.List<PelrinixEntity>> pelrinixResult = CalculateOutputCore(behavior, beCondition);
                if (pelrinixResult.Status == BusinessStatus.Success)
                {
                    // Only a successful result is converted to the application-side entities and
                    // serialized as XML; BusinessValue stays unset on failure.
                    result.BusinessValue = IntegrationHelper.SerializeToXml(CopyToAPEntity(pelrinixResult.Target));
                }
                else
                {
                    // On a non-success status the business result's details are copied over and
                    // the list is not serialized.
                    result.FromBusinessResult(pelrinixResult);
                }

                return result;
            }
        }

        /// <summary>
        /// 業務処理の実行を行います。
        /// </summary>
        /// <param name="behavior">業務処理種別です。</param>
        /// <param name="beCondition">検索条件情報です。</param>
        /// <returns>業務処理の実行結果が返却されます。</returns>
        protected virtual BusinessEntityResult<System.Collections.Generic.List<PelrinixEntity>>
            CalculateOutputCore(string behavior, PelrinixCondition beCondition)
        {
            // The default implementation always throws with the entity-path message, so each
            // concrete report accessor must override this method.
            throw new TormetoIntegratedException(string.Format("URIに含まれるエンティティパス '{0}' が正しくありません。", EntityPath));
        }
    }
}
