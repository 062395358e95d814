/*
 * Adapts holiday calendar lookups for read-only use, with create, modify and erase switched off.
 * CreateCondition and CopyToPelrinixCondition fill a BE.BEHolidayCalendarCondition from query keys
 * and from the AP condition. FindCore fixes the sort order, passes active code filters through
 * FillZeroCode with length 4 and calls the CPHolidayCalendarFactory proxy. CopyToAPEntity then
 * adds each returned row's id, code, name and update time to the AP entity produced by the base
 * copy.
 */
using TORMETO.BaseFramework;
using TORMETO.BaseFramework.ClientProxy;
using TORMETO.Pelrinix.Tools;
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using BE = TORMETO.BaseFramework;
namespace TORMETO.Pelrinix.Integration
{
    internal sealed class IntegrateHolidayCalendar : PelrinixAccessor<BE.BEHolidayCalendar, BEHolidayCalendar, BE.BEHolidayCalendarCondition, BEHolidayCalendarCondition>
    {
        #region Constructor
        public IntegrateHolidayCalendar(string entityPath, string callerId)
            : base(entityPath, callerId)
        { }

        #endregion

        #region SupportCreate/Modify/Erase

        protected override bool SupportCreate { get { return false; } }

        protected override bool SupportModify { get { return false; } }

        protected override bool SupportErase { get { return false; } }

        #endregion

        /// <summary>
        /// <b>インテグレーションロジック</b>Findを行うのに、子クラスで必ず実装する関数
        /// <remarks>
        ///  コールバックとして渡したデリゲートを使用して親クラスで実際の処理を実行します。
        ///  子クラスで戻り値を任意のAPエンティティのリストに変換する処理を実装します。
        /// </remarks>
        /// </summary>
        /// <param name="beCondition">BEコンディション</param>
        /// <returns>戻り値</returns>
        protected override BusinessEntityResult<List<BE.BEHolidayCalendar>> FindCore(BE.BEHolidayCalendarCondition beCondition)
        {
            if (beCondition != null)
            {
                // Ascending calendar-code order is forced on every non-null condition, replacing
                // any order the caller asked for.
                beCondition.OrderBy = BE.BEHolidayCalendarCondition.OrderByType.CALENDAR_CODE;

                beCondition.OrderByDirection = true; //昇順

                // Codes are only normalized while a code filter is active; with CodeOperator at
                // None, Code and CodeCollection are sent exactly as given.
                if (beCondition.CodeOperator != WhereQueryOperator.None)
                {
                    if (!string.IsNullOrEmpty(beCondition.Code))
                    {
                        beCondition.Code = PelrinixStringTool.FillZeroCode(beCondition.Code, 4);
                    }
                    if (beCondition.CodeCollection != null && beCondition.CodeCollection.Count > 0)
                    {
                        // ConvertAll builds a new list and the condition is pointed at it. The
                        // lambda's assignment evaluates to the converted string, which becomes the
                        // element.
                        beCondition.CodeCollection = beCondition.CodeCollection.ConvertAll<string>(be => be = PelrinixStringTool.FillZeroCode(be, 4));
                    }
                }
            }
            // A null condition skips every adjustment above and reaches Find unchanged.
            return CPHolidayCalendarFactory.Create().Find(this.CallerId, beCondition);
        }

        #region プロパティ・設定

        protected override BEHolidayCalendar CopyToAPEntity(BE.BEHolidayCalendar be, BEHolidayCalendar ap)
        {
            var result = base.CopyToAPEntity(be, ap);

            result.KyujitsuCalendarId = be.Id;
            result.KyujitsuCalendarCode = be.Code;
            result.KyujitsuCalendarMei = be.Name;
            result.KyujitsuCalendarKosinbi = be.UpdateTime;

            return result;
        }

        #endregion

        protected override BE.BEHolidayCalendarCondition CreateCondition(NameValueCollection query)
        {
            var result = base.CreateCondition(query);

            if (query["Id"] != null)
            {
                // Only a positive id is applied; 0 or a negative value keeps whatever Id the base
                // CreateCondition set.
                var id = PelrinixAccessorCore.GetInt(query, "Id", "カレンダーID");
                if (id > 0)
                {
                    result.Id = id;
                }
            }

            return result;
        }

        protected override BE.BEHolidayCalendarCondition CopyToPelrinixCondition(BE.BEHolidayCalendarCondition be, BEHolidayCalendarCondition ap)
        {
            var result = base.CopyToPelrinixCondition(be, ap);

            // Single value, collection and operator are copied together because FindCore decides
            // from CodeOperator whether to pad the codes.
            if (ap.KyujitsuCalendarCodeCondition.Operator != WhereQueryOperator.None)
            {
                result.Code = ap.KyujitsuCalendarCodeCondition.Single;
                result.CodeCollection = ap.KyujitsuCalendarCodeCondition.Collection;
                result.CodeOperator = ap.KyujitsuCalendarCodeCondition.Operator;
            }
            // Id travels only with its operator, so an AP condition without an id operator keeps
            // the base result's Id.
            if (ap.KyujitsuCalendarIdOperator != WhereQueryOperator.None)
            {
                result.Id = ap.KyujitsuCalendarId;
                result.IdOperator = ap.KyujitsuCalendarIdOperator;
            }
            
            return result;
        }
    }
}
