/*
 * Serves counterparty records, read through CPAitesakiFactory.FindIntegration, as the external
 * BEMasterCms type. Create, modify, erase and find-by-condition are all switched off. ProgramId,
 * SymbolName and LockTableName supply fixed identifiers to the base accessor, and GetMultipleKey
 * builds a lock key from a BELock's TargetCode. CopyToAPEntity and CopyToPelrinixEntity map the
 * same field set in opposite directions, turning the OnOffType flags into 0/1 integers and back.
 * CreateCondition reads a positive Id and a validated AitesakiFlg from the query and throws
 * TormetoIntegratedException for an invalid flag.
 */
using System.Collections.Specialized;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// CMSアクセサクラスです。
	/// </summary>
	internal sealed class IntegrateCms : PelrinixAccessor<BEAitesaki, BEMasterCms, BEAitesakiCondition, BEMasterCmsCondition>
	{
		/// <summary>
		/// プログラムIDを取得する
		/// </summary>
		protected override string ProgramId { get { return "PA_CMS"; } }

		/// <summary>
		/// シンボル名を取得する
		/// </summary>
		protected override string SymbolName { get { return "BCCMS"; } }

		/// <summary>
		/// テーブル名を取得する
		/// </summary>
		protected override string LockTableName { get { return "CMS"; } }

		/// <summary>
		/// エンティティへのCreate処理をサポートするか
		/// </summary>
		protected override bool SupportCreate { get { return false; } }

		/// <summary>
		/// エンティティへのModify処理をサポートするか
		/// </summary>
		protected override bool SupportModify { get { return false; } }

		/// <summary>
		/// エンティティへのErase処理をサポートするか
		/// </summary>
		protected override bool SupportErase { get { return false; } }

		/// <summary>
		/// 条件検索をサポートするか
		/// </summary>
		protected override bool SupportFindByCondition { get { return false; } }

		/// <summary>
		/// 複数キーを取得する
		/// </summary>
		/// <param name="entity">ロックのエンティティ</param>
		/// <returns>複数キー</returns>
		protected override MultipleKey GetMultipleKey(BELock entity)
		{
			// The lock key consists of the target code alone, so locks on this table are
			// distinguished by TargetCode only.
			return new MultipleKey(entity.TargetCode);
		}

		/// <summary>
		/// PelrinixAccessorクラスの新しいインスタンスを初期化
		/// </summary>
		/// <param name="entityPath">アセンブリパス</param>
		/// <param name="callerId">呼出し元情報</param>
		public IntegrateCms(string entityPath, string callerId)
			: base(entityPath, callerId)
		{
		}
		#region CoreMethod

		/// <summary>
		/// CMSを検索します。
		/// </summary>
		/// <param name="beCondition">相手先エンティティ条件</param>
		/// <returns>相手先エンティティリスト</returns>
		protected override BusinessEntityResult<System.Collections.Generic.List<BEAitesaki>> FindCore(BEAitesakiCondition beCondition)
		{
			// The condition is forwarded as is, with no ordering or padding applied.
			return CPAitesakiFactory.Create().FindIntegration(CallerId, beCondition);
		}
		#endregion

		#region Convert
		/// <summary>
		/// 内部相手先エンティティを相手先エンティティにコピーします。
		/// </summary>
		/// <param name="be">内部相手先エンティティ</param>
		/// <param name="ap">相手先エンティティ</param>
		/// <returns>コピー後の相手先エンティティ</returns>
		protected override BEMasterCms CopyToAPEntity(BEAitesaki be, BEMasterCms ap)
		{
			BEMasterCms retCmsMaster = base.CopyToAPEntity(be, ap);
			// BEVersion is set to 2 on every result after the base copy.
			retCmsMaster.BEVersion = 2;
			retCmsMaster.AitesakiId = be.AitesakiId;
			// Each flag becomes 0 only for OnOffType.Off and 1 for any other value.
			retCmsMaster.IsTmsflg = be.IsTmsflg == OnOffType.Off ? 0 : 1;
			retCmsMaster.IsRmsflg = be.IsRmsflg == OnOffType.Off ? 0 : 1;
			retCmsMaster.IsXmsflg = be.IsXmsflg == OnOffType.Off ? 0 : 1;
			retCmsMaster.IsYmsflg = be.IsYmsflg == OnOffType.Off ? 0 : 1;
			retCmsMaster.IsZeroflg = be.IsZeroflg == OnOffType.Off ? 0 : 1;
			retCmsMaster.AitesakiMei1 = be.AitesakiMei1;
			retCmsMaster.AitesakiMei2 = be.AitesakiMei2;
			retCmsMaster.KanaSakuin = be.KanaSakuin;
			retCmsMaster.Keisyo = be.Keisyo;
			retCmsMaster.YubinBango = be.YubinBango;
			retCmsMaster.Jyusyo1 = be.Jyusyo1;
			retCmsMaster.Jyusyo2 = be.Jyusyo2;
			retCmsMaster.TelNo = be.TelNo;
			retCmsMaster.FaxNo = be.FaxNo;
			retCmsMaster.MailAddress = be.MailAddress;
			retCmsMaster.TorokuUser = be.TorokuUser;
			retCmsMaster.TorokuProgram = be.TorokuProgram;
			retCmsMaster.Torokubi = be.Torokubi;
			retCmsMaster.KosinUser = be.KosinUser;
			retCmsMaster.KosinProgram = be.KosinProgram;
			retCmsMaster.Kosinbi = be.Kosinbi;
			retCmsMaster.YobiShort1 = be.YobiShort1;
			retCmsMaster.YobiInt1 = be.YobiInt1;
			retCmsMaster.YobiDecimal1 = be.YobiDecimal1;
			retCmsMaster.YobiString1 = be.YobiString1;
			retCmsMaster.YobiString2 = be.YobiString2;
			retCmsMaster.YobiString3 = be.YobiString3;
			retCmsMaster.KigyoCode1 = be.KigyoCode1;
			retCmsMaster.KigyoCode2 = be.KigyoCode2;
			retCmsMaster.HojinBango = be.HojinBango;
			retCmsMaster.Comment = be.Comment;

			return retCmsMaster;
		}

		/// <summary>
		/// 相手先エンティティを内部相手先エンティティにコピーします。
		/// </summary>
		/// <param name="ap">相手先エンティティ</param>
		/// <param name="be">内部相手先エンティティ</param>
		/// <returns>コピー後の内部相手先エンティティ</returns>
		protected override BEAitesaki CopyToPelrinixEntity(BEMasterCms ap, BEAitesaki be)
		{
			// The base copy runs first, and the fields below overwrite the object it returns.
			BEAitesaki retmsAitesaki = base.CopyToPelrinixEntity(ap, be);

			retmsAitesaki.AitesakiId = ap.AitesakiId;
			// Going the other way, 0 maps to Off and any nonzero integer maps to On, which is the
			// inverse of the 0/1 mapping in CopyToAPEntity.
			retmsAitesaki.IsTmsflg = ap.IsTmsflg == 0 ? OnOffType.Off : OnOffType.On;
			retmsAitesaki.IsRmsflg = ap.IsRmsflg == 0 ? OnOffType.Off : OnOffType.On;
			retmsAitesaki.IsXmsflg = ap.IsXmsflg == 0 ? OnOffType.Off : OnOffType.On;
			retmsAitesaki.IsYmsflg = ap.IsYmsflg == 0 ? OnOffType.Off : OnOffType.On;
			retmsAitesaki.IsZeroflg = be.IsZeroflg == OnOffType.Off ? OnOffType.Off : OnOffType.On;
			retmsAitesaki.AitesakiMei1 = ap.AitesakiMei1;
			retmsAitesaki.AitesakiMei2 = ap.AitesakiMei2;
			retmsAitesaki.KanaSakuin = ap.KanaSakuin;
			retmsAitesaki.Keisyo = ap.Keisyo;
			retmsAitesaki.YubinBango = ap.YubinBango;
			retmsAitesaki.Jyusyo1 = ap.Jyusyo1;
			retmsAitesaki.Jyusyo2 = ap.Jyusyo2;
			retmsAitesaki.TelNo = ap.TelNo;
			retmsAitesaki.FaxNo = ap.FaxNo;
			retmsAitesaki.MailAddress = ap.MailAddress;
			// The registration and update fields (TorokuUser, TorokuProgram, Torokubi, KosinUser,
			// KosinProgram, Kosinbi) are taken from be, not ap. The internal entity's existing
			// values are therefore kept, whatever the external entity carries.
			retmsAitesaki.TorokuUser = be.TorokuUser;
			retmsAitesaki.TorokuProgram = be.TorokuProgram;
			retmsAitesaki.Torokubi = be.Torokubi;
			retmsAitesaki.KosinUser = be.KosinUser;
			retmsAitesaki.KosinProgram = be.KosinProgram;
			retmsAitesaki.Kosinbi = be.Kosinbi;
			retmsAitesaki.YobiShort1 = ap.YobiShort1;
			retmsAitesaki.YobiInt1 = ap.YobiInt1;
			retmsAitesaki.YobiDecimal1 = ap.YobiDecimal1;
			retmsAitesaki.YobiString1 = ap.YobiString1;
			retmsAitesaki.YobiString2 = ap.YobiString2;
			retmsAitesaki.YobiString3 = ap.YobiString3;
			retmsAitesaki.KigyoCode1 = ap.KigyoCode1;
			retmsAitesaki.KigyoCode2 = ap.KigyoCode2;
			retmsAitesaki.HojinBango = ap.HojinBango;
			retmsAitesaki.Comment = ap.Comment;

			return retmsAitesaki;
		}

		/// <summary>
		/// インテグレーション条件エンティティを内部相手先（CMS）条件エンティティに変換します。
		/// </summary>
		/// <param name="query">インテグレーション条件</param>
		/// <returns>内部相手先（CMS）条件エンティティ</returns>
		protected override BEAitesakiCondition CreateCondition(NameValueCollection query)
		{
			BEAitesakiCondition retCondition = base.CreateCondition(query);
			if (query["Id"] != null)
			{
				// Only an id above 0 is used, and it goes into AitesakiId rather than a generic Id
				// field.
				int id = PelrinixAccessorCore.GetInt(query, "Id", "相手先ID");
				if (id > 0)
				{
					retCondition.AitesakiId = id;
				}
			}


			// An absent or empty AitesakiFlg adds no type filter. A non-empty one must pass three
			// checks in order or the method throws.
			if (query["AitesakiFlg"] != null)
			{
				string aitesakiFlg = PelrinixAccessorCore.GetString(query, "AitesakiFlg");
				if (!string.IsNullOrEmpty(aitesakiFlg))
				{
					// 値存在チェック
					int aitesakiType;
					// The value must parse as an int, be a defined AitesakiType member, and pass
					// BEAitesakiCondition.ValidateAitesakiType with the same type given as both
					// its first and third argument. For example, "x" fails at the parse and an
					// undefined number fails at IsDefined, and either one raises the exception
					// below.
					if (int.TryParse(aitesakiFlg, out aitesakiType)
						&& System.Enum.IsDefined(typeof(AitesakiType), aitesakiType)
						&& BEAitesakiCondition.ValidateAitesakiType((AitesakiType)aitesakiType, false, (AitesakiType)aitesakiType))
					{
						retCondition.AitesakiType = (AitesakiType)aitesakiType;
					}
					else
					{
						// 無効な値の場合、例外を発行
						throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", aitesakiFlg, "相手先タイプ"));
					}
				}
			}
			return retCondition;
		}
		#endregion
	}
}
