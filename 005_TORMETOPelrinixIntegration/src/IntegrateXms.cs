using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;

using AptEntity = TORMETO.Pelrinix.Integration.BEMasterXms;
using PelrinixEntity = TORMETO.Pelrinix.BusinessEntity.BEMasterXYms;
using AptCondition = TORMETO.Pelrinix.Integration.BEMasterXmsCondition;
using PelrinixCondition = TORMETO.Pelrinix.BusinessEntity.BEMasterXYmsCondition;
using PelrinixFactory = TORMETO.Pelrinix.ClientProxy.CPS1600Factory;

namespace TORMETO.Pelrinix.Integration
{
    sealed class IntegrateXms : TORMETO.Pelrinix.Integration.PelrinixAccessor<PelrinixEntity, AptEntity, PelrinixCondition, AptCondition>
    {
        #region PelrinixAccessor 실체화 메서드

        /// <summary>
        /// 프로그램ＩＤ 필드값을 반환하는 추상 속성.
        /// </summary>
        protected override string ProgramId { get { return "PA_XMS"; } }

        /// <summary>
        /// 기능알림기 기능을 사용하기 위해 콤맨링텍에 넘기는 업무군 식별자 반환하는 추상 속성.
        /// </summary>
        protected override string SymbolName { get { return "BCS16"; } }

        /// <summary>
        /// 수주선 잠금 컬럼 식별자(테이블명)를 반환하는 추상 속성.
        /// </summary>
        protected override string LockTableName { get { return "XMS"; } }

        /// <summary>
        /// 수주선과 수주선 정보 잠금 지원 추상 속성.
        /// </summary>
        protected override bool SupportInvoke { get { return true; } }

        /// <summary>
        /// 수주선과 수주선 정보를 고려한 잠금 지원을 구현하는 가상속성.
        /// </summary>
        protected override bool SupportInvoke_Lock { get { return true; } }

        /// <summary>
        /// 다중 키 개체를 반환한다.
        /// </summary>
        protected override MultipleKey GetMultipleKey(TORMETO.Pelrinix.BusinessEntity.BELock entity)
        {
            // Locks are keyed only by the target code of each lock entity, so two lock entities
            // with the same code address the same record.
            return new MultipleKey(entity.TargetCode);
        }

        #endregion // PelrinixAccessor 실체화 메서드
        
        #region 인터페이스 멤버 구현
        /// <summary>
        /// Both the entity path and the caller identity go to the base accessor; CallerId is then
        /// passed on every back-office call below.
        /// </summary>
        public IntegrateXms( string entityPath, string callerId ) : base( entityPath, callerId )
        {

        }

        protected override BusinessEntityResult<List<PelrinixEntity>> FindCore(PelrinixCondition beCondition)
        {
            // A null condition is passed straight to the back office without these flags, so only
            // a non-null condition is forced to the settings below.
            if (beCondition != null)
            {
                // History rows and the other name data are always turned off, and the
                // person-in-charge and spare-field data are always turned on, whatever the caller
                // sent, because the copy rules read the SenpoTantosya and Yobi fields of each
                // found entity.
                beCondition.IsWithHistory = OnOffType.Off;
                beCondition.IsWithMeisyoOther = OnOffType.Off;
                beCondition.IsWithSenpoTantosya = OnOffType.On;
                beCondition.IsWithYobiKomoku = OnOffType.On;
            }

            return PelrinixFactory.Create().FindIntegration(CallerId , beCondition );
        }

        protected override BEIntegrationResultList<PelrinixEntity> CreateCore(string entity, List<PelrinixEntity> targetList, NameValueCollection query)
        {
            // Without a transaction scope in the query, Contribution is the default, so each
            // record is created on its own and a failure in one record does not undo the others.
            // Only an explicit Whole scope sends the batch as one all-or-nothing transaction.
            UriTransactionScope transactionScope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (transactionScope == UriTransactionScope.Whole)
            {
                return PelrinixFactory.Create().BatchCreateIntegrationWholeTransaction(CallerId, targetList);
            }
            return PelrinixFactory.Create().BatchCreateIntegration(CallerId, targetList);
        }

        protected override BEIntegrationResultList<PelrinixEntity> ModifyCore(string entity, List<PelrinixEntity> targetList, NameValueCollection query)
        {
            // Same scope rule as creation: Contribution unless the query asks for Whole, in which
            // case every modification in the list commits or rolls back together.
            UriTransactionScope transactionScope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (transactionScope == UriTransactionScope.Whole)
            {
                return PelrinixFactory.Create().BatchModifyIntegrationWholeTransaction(CallerId, targetList);
            }
            return PelrinixFactory.Create().BatchModifyIntegration(CallerId, targetList);
        }

        protected override BEResultListForIntegrationErasure EraseCore(string entity, List<PelrinixEntity> targetList, NameValueCollection query)
        {
            // Same scope rule as creation and modification: erasure runs per record unless the
            // query asks for Whole.
            UriTransactionScope transactionScope = ApiTool.ParseTransactionScope(query, UriTransactionScope.Individual);
            if (transactionScope == UriTransactionScope.Whole)
            {
                return PelrinixFactory.Create().BatchEraseIntegrationWholeTransaction(CallerId, targetList);
            }
            return PelrinixFactory.Create().BatchEraseIntegration(CallerId, targetList);
        }

        #endregion // 인터페이스 멤버 구현

        #region 수주선 마스터 필드 복사 규칙 정의
        /// <summary>
        /// Wing 시스템에서 사용하는 수주선의 BEMaterXms 인스턴스를 비즈니스 로직과 데이터 접근에 사용하는 BEMasterXms 인스턴스에 각 필드의 값을 대입합니다.
        /// </summary>
        /// <param name="be">복사할 비즈니스 엔터티 인스턴스</param>
        /// <param name="ap">복사할 머니라이트 엔터티 인스턴스</param>
        /// <returns>복사할 master XM 인스턴스</returns>
        protected override AptEntity CopyToAPEntity(PelrinixEntity be, AptEntity ap)
        {

            // The base copy runs first and every field below overwrites what it set, so a field
            // copied in both places takes the value assigned here.
            AptEntity returnValue = base.CopyToAPEntity(be, ap); ;

            // 수주처 마스터 데이타 버전
            returnValue.BEVersion = 2;
            // 수주처 코드
            returnValue.SyukasakiCode = be.TorihikisakiCode;
            // 상대처ID
            returnValue.AitesakiId = be.AitesakiId;
            // 수주처 명칭 1
            returnValue.SyukasakiMei1 = be.TorihikisakiMei1;
            // 수주처 명칭 2
            returnValue.SyukasakiMei2 = be.TorihikisakiMei2;
            // 상대처경칭
            returnValue.AitesakiKeisyo = be.AitesakiKeisyo;
            // 카나 색인
            returnValue.KanaSakuin = be.KanaSakuin;
            // 우편번호
            returnValue.YubinBango = be.YubinBango;
            // 주소 1
            returnValue.Jyusyo1 = be.Jyusyo1;
            // 주소 2
            returnValue.Jyusyo2 = be.Jyusyo2;
            // 상대처전화번호
            returnValue.AitesakiTelNo = be.AitesakiTelNo;
            // 상대처 fax번호
            returnValue.AitesakiFaxNo = be.AitesakiFaxNo;
            // 상대처메일어드레스
            returnValue.AitesakiMailAddress = be.AitesakiMailAddress;
            // 기업코드1
            returnValue.KigyoCode1 = be.KigyoCode1;
            // 기업코드2
            returnValue.KigyoCode2 = be.KigyoCode2;
            // 법인번호
            returnValue.HojinBango = be.HojinBango;
            // 선방담당자ID
            returnValue.SenpoTantosyaId = be.SenpoTantosyaId;
            // 선방담당자명
            returnValue.SenpoTantosyaMei = be.SenpoTantosyaMei;
            // 담당부서
            returnValue.TantoBusyo = be.TantoBusyo;
            // 역직
            returnValue.Yakusyoku = be.Yakusyoku;
            // 선방담당자경칭
            returnValue.SenpoTantosyaKeisyo = be.SenpoTantosyaKeisyo;
            // 선방담당자전화번호
            returnValue.SenpoTantosyaTelNo = be.SenpoTantosyaTelNo;
            // 선방담당자 fax번호
            returnValue.SenpoTantosyaFaxNo = be.SenpoTantosyaFaxNo;
            // 휴대전화번호
            returnValue.KeitaiTelNo = be.KeitaiTelNo;
            // 선방담당자메일어드레스
            returnValue.SenpoTantosyaMailAddress = be.SenpoTantosyaMailAddress;
            // 주담당자
            returnValue.Syutantosya = be.Syutantosya;
            // 주관부문
            returnValue.SyuBumon = be.SyuBumon;
            // Ｃｏｍｍｅｎｔ欄
            returnValue.Comment = be.Comment;
            // 사용구분
            returnValue.ShiyoKubunEnum = be.ShiyoKubun;
            // 등록담당자
            returnValue.TorokuUser = be.TorokuUser;
            // 등록프로그램
            returnValue.TorokuProgram = be.TorokuProgram;
            // 등록년월일
            returnValue.Torokubi = be.Torokubi;
            // 갱신담당자
            returnValue.KosinUser = be.KosinUser;
            // 갱신프로그램
            returnValue.KosinProgram = be.KosinProgram;
            // 갱신년월일
            returnValue.Kosinbi = be.Kosinbi;
            // 수주처 예비용 약식명칭 1
            returnValue.SyukasakiYobiShort1 = be.TorihikisakiYobiShort1;
            // 수주처 예비용 정수 1
            returnValue.SyukasakiYobiInt1 = be.TorihikisakiYobiInt1;
            // 수주처 예비용 소수 1
            returnValue.SyukasakiYobiDecimal1 = be.TorihikisakiYobiDecimal1;
            // 수주처 예비용 문자열 1
            returnValue.SyukasakiYobiString1 = be.TorihikisakiYobiString1;
            // 수주처 예비용 문자열 2
            returnValue.SyukasakiYobiString2 = be.TorihikisakiYobiString2;
            // 수주처 예비용 문자열 3
            returnValue.SyukasakiYobiString3 = be.TorihikisakiYobiString3;
            // Tms출력구분
            returnValue.IsTmsflgEnum = be.IsTmsflg;
            // Rms출력구분
            returnValue.IsRmsflgEnum = be.IsRmsflg;
            // Xms출력구분
            returnValue.IsXmsflgEnum = be.IsXmsflg;
            // Yms출력구분
            returnValue.IsYmsflgEnum = be.IsYmsflg;
            // 제로출력구분
            returnValue.IsZeroflgEnum = be.IsZeroflg;
            // 상대처 등록담당자
            returnValue.AitesakiTorokuUser = be.AitesakiTorokuUser;
            // 상대처 등록프로그램
            returnValue.AitesakiTorokuProgram = be.AitesakiTorokuProgram;
            // 상대처 등록년월일
            returnValue.AitesakiTorokubi = be.AitesakiTorokubi;
            // 상대처 갱신담당자
            returnValue.AitesakiKosinUser = be.AitesakiKosinUser;
            // 상대처 갱신프로그램
            returnValue.AitesakiKosinProgram = be.AitesakiKosinProgram;
            // 상대처 갱신년월일
            returnValue.AitesakiKosinbi = be.AitesakiKosinbi;
            // 상대처 예비용 약식명칭 1
            returnValue.AitesakiYobiShort1 = be.AitesakiYobiShort1;
            // 상대처 예비용 정수 1
            returnValue.AitesakiYobiInt1 = be.AitesakiYobiInt1;
            // 상대처 예비용 소수 1
            returnValue.AitesakiYobiDecimal1 = be.AitesakiYobiDecimal1;
            // 상대처 예비용 문자열 1
            returnValue.AitesakiYobiString1 = be.AitesakiYobiString1;
            // 상대처 예비용 문자열 2
            returnValue.AitesakiYobiString2 = be.AitesakiYobiString2;
            // 상대처 예비용 문자열 3
            returnValue.AitesakiYobiString3 = be.AitesakiYobiString3;
            // 선방담당자 등록담당자
            returnValue.SenpoTantosyaTorokuUser = be.SenpoTantosyaTorokuUser;
            // 선방담당자 등록프로그램
            returnValue.SenpoTantosyaTorokuProgram = be.SenpoTantosyaTorokuProgram;
            // 선방담당자 등록년월일
            returnValue.SenpoTantosyaTorokubi = be.SenpoTantosyaTorokubi;
            // 선방담당자 갱신담당자
            returnValue.SenpoTantosyaKosinUser = be.SenpoTantosyaKosinUser;
            // 선방담당자 갱신프로그램
            returnValue.SenpoTantosyaKosinProgram = be.SenpoTantosyaKosinProgram;
            // 선방담당자 갱신년월일
            returnValue.SenpoTantosyaKosinbi = be.SenpoTantosyaKosinbi;
            // 선방담당자 예비용 약식명칭 1
            returnValue.SenpoTantosyaYobiShort1 = be.SenpoTantosyaYobiShort1;
            // 선방담당자 예비용 정수 1
            returnValue.SenpoTantosyaYobiInt1 = be.SenpoTantosyaYobiInt1;
            // 선방담당자 예비용 소수 1
            returnValue.SenpoTantosyaYobiDecimal1 = be.SenpoTantosyaYobiDecimal1;
            // 선방담당자 예비용 문자열 1
            returnValue.SenpoTantosyaYobiString1 = be.SenpoTantosyaYobiString1;
            // 선방담당자 예비용 문자열 2
            returnValue.SenpoTantosyaYobiString2 = be.SenpoTantosyaYobiString2;
            // 선방담당자 예비용 문자열 3
            returnValue.SenpoTantosyaYobiString3 = be.SenpoTantosyaYobiString3;

            return returnValue;
        }

        /// <summary>
        /// 수주처 마스터의 BEMaterXms 인스턴스를 비즈니스 로직과 데이터 접근에 사용하는 BEMasterXms 인스턴스에 각 필드의 값을 대입합니다.
        /// </summary>
        /// <param name="ap">복사할 머니라이트 엔터티 인스턴스</param>
        /// <param name="be">복사할 비즈니스 엔터티 인스턴스</param>
        /// <returns>복사할 master XY 인스턴스</returns>
        protected override PelrinixEntity CopyToPelrinixEntity(AptEntity ap, PelrinixEntity be)
        {
            // The base copy runs first and every field below overwrites what it set, so a field
            // copied in both places takes the value assigned here.
            PelrinixEntity returnValue = base.CopyToPelrinixEntity(ap, be);
            
            // 수주처 마스터 데이타 버전
            returnValue.BEVersion = ap.BEVersion;
            // 수주처 코드
            returnValue.TorihikisakiCode = ap.SyukasakiCode;
            // 상대처ID
            returnValue.AitesakiId = ap.AitesakiId;
            // 수주처 명칭 1
            returnValue.TorihikisakiMei1 = ap.SyukasakiMei1;
            // 수주처 명칭 2
            returnValue.TorihikisakiMei2 = ap.SyukasakiMei2;
            // 상대처경칭
            returnValue.AitesakiKeisyo = ap.AitesakiKeisyo;
            // 카나 색인
            returnValue.KanaSakuin = ap.KanaSakuin;
            // 우편번호
            returnValue.YubinBango = ap.YubinBango;
            // 주소 1
            returnValue.Jyusyo1 = ap.Jyusyo1;
            // 주소 2
            returnValue.Jyusyo2 = ap.Jyusyo2;
            // 상대처전화번호
            returnValue.AitesakiTelNo = ap.AitesakiTelNo;
            // 상대처 fax번호
            returnValue.AitesakiFaxNo = ap.AitesakiFaxNo;
            // 상대처메일어드레스
            returnValue.AitesakiMailAddress = ap.AitesakiMailAddress;
            // 기업코드1
            returnValue.KigyoCode1 = ap.KigyoCode1;
            // 기업코드2
            returnValue.KigyoCode2 = ap.KigyoCode2;
            // 법인번호
            returnValue.HojinBango = ap.HojinBango;
            // 선방담당자ID
            returnValue.SenpoTantosyaId = ap.SenpoTantosyaId;
            // 선방담당자명
            returnValue.SenpoTantosyaMei = ap.SenpoTantosyaMei;
            // 담당부서
            returnValue.TantoBusyo = ap.TantoBusyo;
            // 역직
            returnValue.Yakusyoku = ap.Yakusyoku;
            // 선방담당자경칭
            returnValue.SenpoTantosyaKeisyo = ap.SenpoTantosyaKeisyo;
            // 선방담당자전화번호
            returnValue.SenpoTantosyaTelNo = ap.SenpoTantosyaTelNo;
            // 선방담당자 fax번호
            returnValue.SenpoTantosyaFaxNo = ap.SenpoTantosyaFaxNo;
            // 휴대전화번호
            returnValue.KeitaiTelNo = ap.KeitaiTelNo;
            // 선방담당자메일어드레스
            returnValue.SenpoTantosyaMailAddress = ap.SenpoTantosyaMailAddress;
            // 주담당자
            returnValue.Syutantosya = ap.Syutantosya;
            // 주관부문
            returnValue.SyuBumon = ap.SyuBumon;
            // Ｃｏｍｍｅｎｔ欄
            returnValue.Comment = ap.Comment;
            // 사용구분
            returnValue.ShiyoKubun = ap.ShiyoKubunEnum;
            // 등록담당자
            returnValue.TorokuUser = ap.TorokuUser;
            // 등록프로그램
            returnValue.TorokuProgram = ap.TorokuProgram;
            // 등록년월일
            returnValue.Torokubi = ap.Torokubi;
            // 갱신담당자
            returnValue.KosinUser = ap.KosinUser;
            // 갱신프로그램
            returnValue.KosinProgram = ap.KosinProgram;
            // 갱신년월일
            returnValue.Kosinbi = ap.Kosinbi;
            // 수주처 예비용 약식명칭 1
            returnValue.TorihikisakiYobiShort1 = ap.SyukasakiYobiShort1;
            // 수주처 예비용 정수 1
            returnValue.TorihikisakiYobiInt1 = ap.SyukasakiYobiInt1;
            // 수주처 예비용 소수 1
            returnValue.TorihikisakiYobiDecimal1 = ap.SyukasakiYobiDecimal1;
            // 수주처 예비용 문자열 1
            returnValue.TorihikisakiYobiString1 = ap.SyukasakiYobiString1;
            // 수주처 예비용 문자열 2
            returnValue.TorihikisakiYobiString2 = ap.SyukasakiYobiString2;
            // 수주처 예비용 문자열 3
            returnValue.TorihikisakiYobiString3 = ap.SyukasakiYobiString3;
            // Tms출력구분
            returnValue.IsTmsflg = ap.IsTmsflgEnum;
            // Rms출력구분
            returnValue.IsRmsflg = ap.IsRmsflgEnum;
            // Xms출력구분
            returnValue.IsXmsflg = ap.IsXmsflgEnum;
            // Yms출력구분
            returnValue.IsYmsflg = ap.IsYmsflgEnum;
            // 제로출력구분
            returnValue.IsZeroflg = ap.IsZeroflgEnum;
            // 상대처 등록담당자
            returnValue.AitesakiTorokuUser = ap.AitesakiTorokuUser; ;
            // 상대처 등록프로그램
            returnValue.AitesakiTorokuProgram = ap.AitesakiTorokuProgram; ;
            // 상대처 등록년월일
            returnValue.AitesakiTorokubi = ap.AitesakiTorokubi;
            // 상대처 갱신담당자
            returnValue.AitesakiKosinUser = ap.AitesakiKosinUser; ;
            // 상대처 갱신프로그램
            returnValue.AitesakiKosinProgram = ap.AitesakiKosinProgram; ;
            // 상대처 갱신년월일
            returnValue.AitesakiKosinbi = ap.AitesakiKosinbi;
            // 상대처 예비용 약식명칭 1
            returnValue.AitesakiYobiShort1 = ap.AitesakiYobiShort1;
            // 상대처 예비용 정수 1
            returnValue.AitesakiYobiInt1 = ap.AitesakiYobiInt1;
            // 상대처 예비용 소수 1
            returnValue.AitesakiYobiDecimal1 = ap.AitesakiYobiDecimal1;
            // 상대처 예비용 문자열 1
            returnValue.AitesakiYobiString1 = ap.AitesakiYobiString1;
            // 상대처 예비용 문자열 2
            returnValue.AitesakiYobiString2 = ap.AitesakiYobiString2;
            // 상대처 예비용 문자열 3
            returnValue.AitesakiYobiString3 = ap.AitesakiYobiString3;
            // 선방담당자 등록담당자
            returnValue.SenpoTantosyaTorokuUser = ap.SenpoTantosyaTorokuUser;
            // 선방담당자 등록프로그램
            returnValue.SenpoTantosyaTorokuProgram = ap.SenpoTantosyaTorokuProgram;
            // 선방담당자 등록년월일
            returnValue.SenpoTantosyaTorokubi = ap.SenpoTantosyaTorokubi;
            // 선방담당자 갱신담당자
            returnValue.SenpoTantosyaKosinUser = ap.SenpoTantosyaKosinUser;
            // 선방담당자 갱신프로그램
            returnValue.SenpoTantosyaKosinProgram = ap.SenpoTantosyaKosinProgram;
            // 선방담당자 갱신년월일
            returnValue.SenpoTantosyaKosinbi = ap.SenpoTantosyaKosinbi;
            // 선방담당자 예비용 약식명칭 1
            returnValue.SenpoTantosyaYobiShort1 = ap.SenpoTantosyaYobiShort1;
            // 선방담당자 예비용 정수 1
            returnValue.SenpoTantosyaYobiInt1 = ap.SenpoTantosyaYobiInt1;
            // 선방담당자 예비용 소수 1
            returnValue.SenpoTantosyaYobiDecimal1 = ap.SenpoTantosyaYobiDecimal1;
            // 선방담당자 예비용 문자열 1
            returnValue.SenpoTantosyaYobiString1 = ap.SenpoTantosyaYobiString1;
            // 선방담당자 예비용 문자열 2
            returnValue.SenpoTantosyaYobiString2 = ap.SenpoTantosyaYobiString2;
            // 선방담당자 예비용 문자열 3
            returnValue.SenpoTantosyaYobiString3 = ap.SenpoTantosyaYobiString3;

            return returnValue;
        }
        #endregion //수주선 마스터 필드 복사 규칙 정의

        #region 수주선 마스터 찾기 조건 복사 규칙 정의
        /// <summary>
        /// 머니라이트에 의해 전달한 쿼리 스트링의 값으로
        /// 수주선 마스터 찾기 조건 BEMasterXyms 를 생성합니다.
        /// </summary>
        /// <param name="query">쿼리 스트링 콜렉션.
        /// (ex. 주담당자, 선방담당자경칭은 서로 콤마로 나열 되면 조회 조건이 OR 됩니다.</param>
        /// <returns>수주선 마스터 찾기 조건 BEMasterXyms 인스턴스</returns>
        protected override PelrinixCondition CreateCondition(NameValueCollection query)
        {
            // 수주선 마스터 찾기 조건 기본 BE 인스턴스.
            PelrinixCondition returnValue = base.CreateCondition(query);

            // 수주처 코드
            if (query["SyukasakiCode"] != null)
            {
                // A key that is present but empty leaves the code filter unset, so an empty
                // SyukasakiCode does not narrow the search to an empty code.
                string con_SyukasakiCode = PelrinixAccessorCore.GetString(query, "SyukasakiCode" );
                if (!String.IsNullOrEmpty(con_SyukasakiCode))
                {
                    returnValue.TorihikisakiCode = con_SyukasakiCode;
                }
            }

            // 수주처 코드(신규추가)
            if (query["Code"] != null)
            {
                // Code is read after SyukasakiCode, so when both are present and non-empty, Code
                // decides the filter; SyukasakiCode alone is still honoured.
                string con_Code = PelrinixAccessorCore.GetString(query, "Code" );
                if (!String.IsNullOrEmpty(con_Code))
                {
                    returnValue.TorihikisakiCode = con_Code;
                }
            }

            // Results built from a plain query string are always ordered by code, whatever order
            // the base condition carried.
            returnValue.OrderBy = PelrinixCondition.OrderByType.TorihikisakiCode;

            return returnValue;
        }

        /// <summary>
        /// 수주처 마스터의 where조건주머니를 기간계 서비스에서 사용하는 수주처 마스터의 where조건에 각 필드의 값을 대입합니다.
        /// </summary>
        /// <param name="ap">복사할 머니라이트의 wngfree where조건을 주머니 인스턴스</param>
        /// <param name="be">복사할 기간계 서비스에서 사용하는 수주처 마스터에서 필터링에 사용할 엔터티 인스턴스</param>
        /// <returns></returns>
        protected override PelrinixCondition CopyToPelrinixCondition(PelrinixCondition be, AptCondition ap)
        {
            PelrinixCondition returnValue = base.CopyToPelrinixCondition(be, ap);

            // 4.2.0.0 OpenAPI개발
            // 마스터 BE Version
            returnValue.BEVersion = ap.BEVersion;

            // 수주처 코드
            if (ap.SyukasakiCodeCondition.Operator != WhereQueryOperator.None)
            {
                returnValue.TorihikisakiCode = ap.SyukasakiCodeCondition.Single;
                returnValue.TorihikisakiCodeCollection = ap.SyukasakiCodeCondition.Collection;
                returnValue.TorihikisakiCodeOperator = ap.SyukasakiCodeCondition.Operator;
            }
            // 수주처 명칭
            if (!String.IsNullOrEmpty(ap.SyukasakiMei))
            {
                returnValue.TorihikisakiMei1 = ap.SyukasakiMei;
                returnValue.TorihikisakiMei1Operator = ap.SyukasakiMeiOperator;
                returnValue.TorihikisakiMei2 = ap.SyukasakiMei;
                returnValue.TorihikisakiMei2Operator = ap.SyukasakiMeiOperator;
            }
            // 카나 색인
            if (!String.IsNullOrEmpty(ap.KanaSakuin))
            {
                returnValue.KanaSakuin = ap.KanaSakuin;
                returnValue.KanaSakuinOperator = ap.KanaSakuinOperator;
            }
            // 사용구분
            if (ap.ShiyoKubunOperator != WhereQueryOperator.None)
            {
                returnValue.ShiyoKubun = ap.ShiyoKubunEnum;
                returnValue.ShiyoKubunOperator = ap.ShiyoKubunOperator;
            }
            // 우편번호
            if (!String.IsNullOrEmpty( ap.YubinBango ))
            {
                returnValue.YubinBango = ap.YubinBango;
                returnValue.YubinBangoOperator = ap.YubinBangoOperator;
            }
            // 주소
            if (!String.IsNullOrEmpty( ap.Jyusyo ))
            {
                returnValue.Jyusyo1 = ap.Jyusyo;
                returnValue.Jyusyo1Operator = ap.JyusyoOperator;
                returnValue.Jyusyo2 = ap.Jyusyo;
                returnValue.Jyusyo2Operator = ap.JyusyoOperator;
            }
            // 상대처 전화번호
            if (!String.IsNullOrEmpty(ap.AitesakiTelNo))
            {
                returnValue.AitesakiTelNo = ap.AitesakiTelNo;
                returnValue.AitesakiTelNoOperator = ap.AitesakiTelNoOperator;
            }
            // 상대처 팩스번호
            if (!String.IsNullOrEmpty( ap.AitesakiFaxNo ))
            {
                returnValue.AitesakiFaxNo = ap.AitesakiFaxNo;
                returnValue.AitesakiFaxNoOperator = ap.AitesakiFaxNoOperator;
            }
            // 법인번호
            if (!String.IsNullOrEmpty( ap.HojinBango ))
            {
                returnValue.HojinBango = ap.HojinBango;
                returnValue.HojinBangoOperator = ap.HojinBangoOperator;
            }
            // 주담당자
            if (ap.SyutantosyaCondition.Operator != WhereQueryOperator.None)
            {
                returnValue.Syutantosya = ap.SyutantosyaCondition.Single;
                returnValue.SyutantosyaCollection = ap.SyutantosyaCondition.Collection;
                returnValue.SyutantosyaOperator = ap.SyutantosyaCondition.Operator;
            }
            // 주관부문
            if (ap.SyuBumonCondition.Operator != WhereQueryOperator.None)
            {
                returnValue.SyuBumon = ap.SyuBumonCondition.Single;
                returnValue.SyuBumonCollection = ap.SyuBumonCondition.Collection;
                returnValue.SyuBumonOperator = ap.SyuBumonCondition.Operator;
            }
            // 갱신년월일
            if (ap.KosinbiCondition.Operator != WhereQueryOperator.None)
            {
                returnValue.Kosinbi = ap.KosinbiCondition.Single;
                returnValue.KosinbiCollection = ap.KosinbiCondition.Collection;
                returnValue.KosinbiOperator = ap.KosinbiCondition.Operator;
            }
            // 정렬 조건 
            returnValue.OrderBy = ap.OrderTypeEnum;

            // Comment
            if (!String.IsNullOrEmpty( ap.Comment ))
            {
                returnValue.Comment = ap.Comment;
                returnValue.CommentOperator = ap.CommentOperator;
            }

            return returnValue;
        }
        #endregion

        #region 수주선 마스터 잠금
        /// <summary>
        /// 수주선 마스터 잠금.
        /// </summary>
        /// <param name="targetList">수주선 마스터정보 비즈니스 엔터티 리스트</param>
        /// <param name="query">쿼리스트링</param>
        /// <returns></returns>
        protected override IntegratedResult LockCore(List<PelrinixEntity> targetList, NameValueCollection query)
        {
            // The query decides whether the back office checks that each target record exists
            // before locking it; the flag is passed on unchanged to BatchLockIntegration.
            bool existCheck = GetExistCheck(query);

            // Every entity in the list is locked in one call to the back office; on success the
            // result holds the lock records and the locked entities, which are then converted back
            // to the outside format.
            BILockResult<PelrinixEntity> blResult = PelrinixFactory.Create().BatchLockIntegration(CallerId, targetList, existCheck);
            BILockMasterXmsResult result = new BILockMasterXmsResult();
            // Only a successful lock fills the result, so on failure the lock and entity arrays
            // stay empty and the error is carried instead through FromBusinessResult below.
            if (blResult.Status == BusinessStatus.Success)
            { // 성공일때
                result.ArrayOfBELock.AddRange(blResult.BELockList);
                result.ArrayOfBEMasterXms.AddRange(CopyToAPEntity(blResult.EntityList));
            }

            IntegratedResult returnValue = new IntegratedResult();

            // The same status is tested twice; on success the serialized lock result becomes the
            // business value, otherwise the status and messages of the failed call are copied, so
            // a caller never gets both a payload and an error.
            if (blResult.Status == BusinessStatus.Success)
            { // 성공일때
                returnValue.BusinessValue = IntegrationHelper.SerializeToXml(result);
            }
            else
            {
                returnValue.FromBusinessResult(blResult);
            }
            return returnValue;
        }
        #endregion
    }
}
