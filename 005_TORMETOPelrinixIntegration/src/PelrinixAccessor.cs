/*
 * Maps generic integration requests (find, find by condition, create, modify, erase and named
 * verbs) onto accounting business-entity operations, translating between an integration-side
 * entity shape and an accounting-side shape. Each public entry point first checks its Support
 * flag, then parses the XML or query input into accounting-side objects through overridable copy
 * hooks. It then runs an overridable Core method, with the write operations running inside
 * ExclusiveProcessScope keyed by ProgramId and SymbolName plus a fixed suffix. Per-item results
 * are converted back and serialized to XML in an IntegratedResult. The base Core methods throw and
 * the base copy hooks return their target untouched, so a subclass must override the Core methods,
 * copy hooks and properties for every operation it leaves enabled.
 */
using System;
using System.Text;
using System.Collections.Specialized;
using System.Collections.Generic;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
  /// <summary>
  /// PelrinixEntity and PelrinixCondition are the shapes handed to the Core methods, while APEntity
  /// and APCondition are the shapes read from and written to XML. APCondition is also constrained
  /// to IBusinessEntityBase and is the type on which CreateCondition_XML calls Validate and
  /// GetInvalidMessage.
  /// </summary>
  internal class PelrinixAccessor<PelrinixEntity, APEntity, PelrinixCondition, APCondition> : PelrinixAccessorCore
    where PelrinixEntity : class, new()
    where APEntity : class, new()
    where PelrinixCondition : class, new()
    where APCondition : class, IBusinessEntityBase, new()
  {

    #region プロパティ

    /// <summary>
    /// プログラムIDを返します
    /// </summary>
    protected virtual string ProgramId { get { return string.Empty; } }

    /// <summary>
    /// シンボル名を返します
    /// </summary>
    protected virtual string SymbolName { get { return string.Empty; } }

    /// <summary>
    /// ロック用テーブル名を返します
    /// </summary>
    protected virtual string LockTableName { get { return string.Empty; } }

    /// <summary>
    /// 対応する動作をオーバーライドします。
    /// </summary>
    protected virtual bool SupportCreate { get { return true; } }
    /// <summary>
    /// Each of these flags gates the public method of the same name; when it is false that method
    /// returns ThrowException() at once, before any input is checked or parsed.
    /// </summary>
    protected virtual bool SupportModify { get { return true; } }
    protected virtual bool SupportErase { get { return true; } }
    protected virtual bool SupportFind { get { return true; } }
    protected virtual bool SupportFindByCondition { get { return true; } }

    /// <summary>
    /// フリー出力存在チェック
    /// </summary>
    protected virtual bool SupportCalculateOutput { get { return false; } }

    /// <summary>
    /// SupportInvoke defaults to false, so InvokeVerb handles no verb at all until a subclass opts
    /// in.
    /// </summary>
    protected virtual bool SupportInvoke { get { return false; } }
    /// <summary>
    /// One flag covers both Lock and Unlock. Unlike the top-level flags, a false sub-flag makes
    /// InvokeVerb throw TormetoIntegratedException instead of returning ThrowException().
    /// </summary>
    protected virtual bool SupportInvoke_Lock { get { return false; } }
    /// <summary>
    /// Gates only the FusenUpdate verb; the default verb branch does not depend on it.
    /// </summary>
    protected virtual bool SupportInvoke_FusenUpdate { get { return false; } }
    #endregion

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="entityPath">エンティティパス</param>
    public PelrinixAccessor(string entityPath, string callerId)
      : base(entityPath, callerId)
    {
    }

    #endregion

    #region パブリックメソッド

    /// <summary>
    /// 指定された条件に対応するデータを検索する共通処理
    /// </summary>
    /// <param name="query">パス以外の条件</param>
    /// <returns>統合処理結果</returns>
    public sealed override IntegratedResult Find(NameValueCollection query)
    {
      if (!SupportFind)
        return ThrowException();

      // On success only BusinessValue is filled; on any other outcome the status and error data
      // come from beResult instead.
      IntegratedResult integratedResult = new IntegratedResult();

      // 顧問用の検索条件クラスを作成する
      PelrinixCondition condition = CreateCondition(query);

      // ビジネスエンティティの一致する会計固有の検索処理を呼び出し結果を作成する
      var beResult = FindCore(condition);

      // Only Success is serialized. Any other status, not just Failure, goes to
      // FromBusinessResult, and no partial entity list is returned.
      if (beResult.Status == BusinessStatus.Success)
      {
        // 顧問用のエンティティを会計用にコピー
        var apList = CopyToAPEntity(beResult.Target);

        // ビジネスエンティティの値をシリアライズしてPCA.ApplicationIntegration.IntegratedResultに設定する
        integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(apList);
      }
      else
      {
        integratedResult.FromBusinessResult(beResult);
      }

      return integratedResult;
    }

    /// <summary>
    /// 指定された条件に対応するデータを検索する共通処理
    /// </summary>
    /// <param name="condition">XML形式の条件</param>
    /// <returns>統合処理結果</returns>
    public sealed override IntegratedResult FindByCondition(string condition)
    {
      // Differs from Find only in where the condition comes from: an XML string parsed and
      // validated by CreateCondition_XML, which throws on empty or invalid input before FindCore
      // runs.
      if (!SupportFindByCondition)
        return ThrowException();

      IntegratedResult integratedResult = new IntegratedResult();

      // 会計用の検索条件からビジネスエンティティの検索条件クラスを作成する
      PelrinixCondition beCondition = CreateCondition_XML(condition);

      // ビジネスエンティティの一致する会計固有の検索処理を呼び出し結果を作成する
      var beResult = FindCore(beCondition);

      if (beResult.Status == BusinessStatus.Success)
      {
        // 顧問用のエンティティを会計用にコピー
        var apList = CopyToAPEntity(beResult.Target);

        // ビジネスエンティティの値をシリアライズしてPCA.ApplicationIntegration.IntegratedResultに設定する
        integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(apList);
      }
      else
      {
        integratedResult.FromBusinessResult(beResult);
      }

      return integratedResult;
    }

    /// <summary>
    /// 指定された条件に一致するエンティティを作成する共通処理
    /// </summary>
    /// <param name="entity">２連式</param>
    /// <param name="query">パス以外の条件</param>
    /// <returns>統合処理結果</returns>
    public sealed override IntegratedResult Create(string entity, NameValueCollection query)
    {
      if (!SupportCreate)
        return ThrowException();

      // Rejects null or empty input before deserialization and before the exclusive scope is
      // entered, so bad input never reaches CreateCore.
      if (string.IsNullOrEmpty(entity))
        throw new TormetoArgumentException("エンティティの指定が不正です。");

      // The shape of the request body is used twice: as the fallback deserialization shape, and
      // later to choose whether the response is a list or a single element.
      var isEntityArray = ApiTool.IsEntityArray(entity);
      var targetList = DeserializeFromXml(entity, query, isEntityArray);

      // The scope key is SymbolName plus a per-operation suffix. For example, SymbolName "ABC"
      // gives "ABC010" here, "ABC020" for Modify and "ABC030" for Erase. XML parsing happens
      // before this call, so malformed input throws outside the scope.
      return ExclusiveProcessScope(ProgramId, SymbolName + "010", () =>
      {
        // CreateModifyScope runs the lambda once and turns its BEIntegrationResultList into the
        // XML response.
        return CreateModifyScope(() => CreateCore(entity, targetList, query), isEntityArray);
      });
    }

    /// <summary>
    /// 指定された条件に一致するエンティティを変更する共通処理
    /// </summary>
    /// <param name="entity">２連式</param>
    /// <param name="query">パス以外の条件</param>
    /// <returns>統合処理結果</returns>
    public sealed override IntegratedResult Modify(string entity, NameValueCollection query)
    {
      if (!SupportModify)
        return ThrowException();

      if (string.IsNullOrEmpty(entity))
        throw new TormetoArgumentException("エンティティの指定が不正です。");

      var isEntityArray = ApiTool.IsEntityArray(entity);
      var targetList = DeserializeFromXml(entity, query, isEntityArray);

      return ExclusiveProcessScope(ProgramId, SymbolName + "020", () =>
      {
        // Shares CreateModifyScope with Create because both Core methods return the same result
        // type, so the response mapping is identical.
        return CreateModifyScope(() => ModifyCore(entity, targetList, query), isEntityArray);
      });
    }

    /// <summary>
    /// 指定された条件に一致するエンティティを削除する共通処理
    /// </summary>
    /// <param name="entity">２連式</param>
    /// <param name="query">パス以外の条件</param>
    /// <returns>統合処理結果</returns>
    public sealed override IntegratedResult Erase(string entity, NameValueCollection query)
    {
      if (!SupportErase)
        return ThrowException();

      if (string.IsNullOrEmpty(entity))
        throw new TormetoArgumentException("エンティティの指定が不正です。");

      var isEntityArray = ApiTool.IsEntityArray(entity);
      var targetList = DeserializeFromXml(entity, query, isEntityArray);

      return ExclusiveProcessScope(ProgramId, SymbolName + "030", () =>
      {
        // Erase uses EraseScope because erasure results are passed through as ErasureResult items
        // and are not copied back to APEntity.
        return EraseScope(() => EraseCore(entity, targetList, query), isEntityArray);
      });
    }

    /// <summary>
    /// 指定された動詞に対応する動作を行う共通処理
    /// </summary>
    /// <param name="verb">動詞</param>
    /// <param name="condition">２連式</param>
    /// <param name="query">パス以外の条件</param>
    /// <returns>統合処理結果</returns>
    public sealed override IntegratedResult InvokeVerb(string verb, string condition, NameValueCollection query)
    {
      if (!SupportInvoke)
        return ThrowException();

      // Computed from condition before the verb is examined. Only the FusenUpdate branch uses it,
      // and there only to shape the response.
      var isEntityArray = ApiTool.IsEntityArray(condition);

      // The switch on string compares exactly, so a verb such as "lock" in lower case is not
      // matched here and falls through to InvokeVerbCore.
      switch (verb)
      {
        case "Lock":
          {
            if (!SupportInvoke_Lock)
              throw new TormetoIntegratedException(string.Format("VERB '{0}' が正しくありません。", verb));
            // Lock and Unlock use the same "090" suffix, so both run under the same scope key.
            return ExclusiveProcessScope(ProgramId, SymbolName + "090", () => Lock(condition, query));
          }
        case "Unlock":
          {
            if (!SupportInvoke_Lock)
              throw new TormetoIntegratedException(string.Format("VERB '{0}' が正しくありません。", verb));
            return ExclusiveProcessScope(ProgramId, SymbolName + "090", () => Unlock(condition, query));
          }
        case "FusenUpdate":
          {
            if (!SupportInvoke_FusenUpdate)
              throw new TormetoIntegratedException(string.Format("VERB '{0}' が正しくありません。", verb));
            // FusenScope wraps FusenUpdate. The isEntityArray from above decides the response
            // shape, while FusenUpdate computes the input shape again from the same condition.
            return ExclusiveProcessScope(ProgramId, SymbolName + "501", () => FusenScope(() => FusenUpdate(condition, query), isEntityArray));
          }
        default:
          // Unknown verbs reach InvokeVerbCore only when SupportInvoke is true, and they run
          // without ExclusiveProcessScope.
          return InvokeVerbCore(verb, condition, query);
      }
    }
    #endregion

    #region 会計個別処理

    /// <summary>
    /// 指定した条件で会計で検索するメソッド
    /// </summary>
    /// <param name="beCondition">会計用検索条件</param>
    /// <returns>BusinessEntityResult<List<PelrinixEntity>></returns>
    protected virtual BusinessEntityResult<List<PelrinixEntity>> FindCore(PelrinixCondition beCondition)
    {
      // A subclass that leaves SupportFind or SupportFindByCondition true without overriding this
      // method gets this exception, which names the EntityPath.
      throw new TormetoIntegratedException(string.Format("URIに含まれるエンティティパス '{0}' が正しくありません。", EntityPath));
    }

    /// <summary>
    /// 会計で新規作成するメソッド
    /// </summary>
    /// <param name="entity">統合用の２連式</param>
    /// <param name="targetList">会計用のビジネスエンティティ</param>
    /// <param name="query">パス以外の条件</param>
    /// <returns>BEIntegrationResultList<PelrinixEntity></returns>
    protected virtual BEIntegrationResultList<PelrinixEntity> CreateCore(string entity, List<PelrinixEntity> targetList, NameValueCollection query)
    {
      // The same exception is thrown for Create when this is not overridden, raised inside the
      // exclusive scope after parsing has succeeded.
      throw new TormetoIntegratedException(string.Format("URIに含まれるエンティティパス '{0}' が正しくありません。", EntityPath));
    }

    /// <summary>
    /// 会計で変更するメソッド
    /// </summary>
    /// <param name="entity">統合用の２連式</param>
    /// <param name="targetList">会計用のビジネスエンティティ</param>
    /// <param name="query">パス以外の条件</param>
    /// <returns>BEIntegrationResultList<PelrinixEntity></returns>
    protected virtual BEIntegrationResultList<PelrinixEntity> ModifyCore(string entity, List<PelrinixEntity> targetList, NameValueCollection query)
    {
      throw new TormetoIntegratedException(string.Format("URIに含まれるエンティティパス '{0}' が正しくありません。", EntityPath));
    }

    /// <summary>
    /// 会計で削除するメソッド
    /// </summary>
    /// <param name="entity">統合用の２連式</param>
    /// <param name="targetList">会計用のビジネスエンティティ</param>
    /// <param name="query">パス以外の条件</param>
    /// <returns>BEResultListForIntegrationErasure</returns>
    protected virtual BEResultListForIntegrationErasure EraseCore(string entity, List<PelrinixEntity> targetList, NameValueCollection query)
    {
      // The override must return a BEResultListForIntegrationErasure, whose Target items
      // EraseScope copies as they are.
      throw new TormetoIntegratedException(string.Format("URIに含まれるエンティティパス '{0}' が正しくありません。", EntityPath));
    }

    /// <summary>
    /// 会計に固有のメソッドを呼び出すメソッド
    /// </summary>
    /// <param name="verb">会計のメソッド名に該当する値</param>
    /// <param name="condition">統合用の２連式</param>
    /// <param name="query">パス以外の条件</param>
    /// <returns>IntegratedResult</returns>
    protected virtual IntegratedResult InvokeVerbCore(string verb, string condition, NameValueCollection query)
    {
      // Receives every verb other than Lock, Unlock and FusenUpdate, with the raw condition
      // string; no parsing or scope is applied beforehand.
      throw new TormetoIntegratedException(string.Format("VERB '{0}' が正しくありません。", verb));
    }

    #endregion

    #region プライベートメソッド

    #region 新規・変更・削除

    private List<PelrinixEntity> DeserializeFromXml(string entity, NameValueCollection query, bool isEntityArray)
    {
      List<PelrinixEntity> targetEntity = null;
      // An explicit Single or Array element in the URI query overrides the shape detected from the
      // body; only any other parse result falls back to isEntityArray. For example, if the URI
      // says Single, an array body is still deserialized as one APEntity.
      var parseResult = ApiTool.ParseEntityElement(query, UriEntityElement.Auto);
      switch (parseResult)
      {
        case UriEntityElement.Single:
          targetEntity = DeserializeCoreSingle(entity);
          break;
        case UriEntityElement.Array:
          targetEntity = DeserializeCoreArray(entity);
          break;
        default:
          if (isEntityArray)
          {
            targetEntity = DeserializeCoreArray(entity);
          }
          else
          {
            targetEntity = DeserializeCoreSingle(entity);
          }
          break;
      }
      return targetEntity;
    }

    private List<PelrinixEntity> DeserializeCoreSingle(string entity)
    {
      // Always yields a one-element list, so every Core method receives a list whatever the
      // request shape.
      var be = IntegrationHelper.DeserializeFromXml<APEntity>(entity);

      var list = new List<PelrinixEntity>();
      // Unlike the array path, this adds the return value of CopyToPelrinixEntity, so here an override
      // returning a new instance would take effect.
      list.Add(CopyToPelrinixEntity(be, new PelrinixEntity()));
      return list;
    }

    private List<PelrinixEntity> DeserializeCoreArray(string entity)
    {
      var beList = IntegrationHelper.DeserializeFromXml<List<APEntity>>(entity);
      var targetList = new List<PelrinixEntity>();

      // Each PelrinixEntity is filled in place. An empty array produces an empty list, which is
      // still passed on to the Core method.
      beList.ForEach(bePelrinix =>
      {
        var calcBE = new PelrinixEntity();
        CopyToPelrinixEntity(bePelrinix, calcBE);
        targetList.Add(calcBE);
      });

      return targetList;
    }

    /// <summary>
    /// Maps each item returned by func to a BEPelrinixIntegrationResult&lt;APEntity&gt;, copying
    /// error details only for failed items, then serializes the output according to the request
    /// shape.
    /// </summary>
    private IntegratedResult CreateModifyScope(Func<BEIntegrationResultList<PelrinixEntity>> func, bool isEntityArray)
    {
      var integratedResult = new IntegratedResult();

      // 新規登録実行
      var createdBeResult = func();

      // 会計用ビジネスエンティティを作成する
      var outputList = new List<BEPelrinixIntegrationResult<APEntity>>();

      createdBeResult.Target.ForEach(createdResult =>
      {
        // 個別リストを作成する
        BEPelrinixIntegrationResult<APEntity> calcBE = new BEPelrinixIntegrationResult<APEntity>();

        APEntity be = new APEntity();
        // Stores the return value of CopyToAPEntity, so an override that returns a different
        // instance takes effect here. The list overload ignores that return value.
        calcBE.Target = CopyToAPEntity(createdResult.Target, be);
        // Items with a non-Failure status carry only Target; their error fields stay as
        // constructed.
        if (createdResult.InnerStatus == BusinessStatus.Failure)
        {
          calcBE.ErrorLevel = createdResult.ErrorLevel;
          calcBE.InnerResult = createdResult.InnerResult;
          calcBE.SetErrorInfo(createdResult.ErrorCode, createdResult.ErrorMessage);
          calcBE.InnerStatus = BusinessStatus.Failure;
        }

        outputList.Add(calcBE);
      });

      // Example: a single-entity request with one result serializes that one
      // BEPelrinixIntegrationResult rather than a one-item list. If a single request produces no
      // results, BusinessValue is left unset.
      if (isEntityArray)
      {
        // 会計用エンティティの値をシリアライズしてPCA.ApplicationIntegration.IntegratedResultに設定する
        integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(outputList);
      }
      else if (outputList.Count > 0)
      {
        // 会計用エンティティの値をシリアライズしてPCA.ApplicationIntegration.IntegratedResultに設定する
        integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(outputList[0]);
      }

      // Per-item failures do not on their own change the overall result; only a Failure status on
      // the whole list is copied into integratedResult.
      if (createdBeResult.Status == BusinessStatus.Failure)
      {
        // エラー情報を取得する
        integratedResult.FromBusinessResult(createdBeResult);
      }

      return integratedResult;
    }

    /// <summary>
    /// Mirrors CreateModifyScope, except that each Target is copied straight into an ErasureResult
    /// with no entity conversion.
    /// </summary>
    private IntegratedResult EraseScope(Func<BEResultListForIntegrationErasure> func, bool isEntityArray)
    {
      var integratedResult = new IntegratedResult();

      // 削除実行
      var erasedBeResult = func();

      // 会計用ビジネスエンティティを作成する
      var outputList = new List<ErasureResult>();

      erasedBeResult.Target.ForEach(eraseResult =>
      {
        // 個別リストを作成する
        var calcBE = new ErasureResult();

        calcBE.Target = eraseResult.Target;
        if (eraseResult.InnerStatus == BusinessStatus.Failure)
        {
          calcBE.ErrorLevel = eraseResult.ErrorLevel;
          calcBE.InnerResult = eraseResult.InnerResult;
          calcBE.SetErrorInfo(eraseResult.ErrorCode, eraseResult.ErrorMessage);
          calcBE.InnerStatus = BusinessStatus.Failure;
        }

        outputList.Add(calcBE);
      });

      if (isEntityArray)
      {
        // 会計用エンティティの値をシリアライズしてPCA.ApplicationIntegration.IntegratedResultに設定する
        integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(outputList);
      }
      else if (outputList.Count > 0)
      {
        // 会計用エンティティの値をシリアライズしてPCA.ApplicationIntegration.IntegratedResultに設定する
        integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(outputList[0]);
      }

      if (erasedBeResult.Status == BusinessStatus.Failure)
      {
        // エラー情報を取得する
        integratedResult.FromBusinessResult(erasedBeResult);
      }

      return integratedResult;
    }
    #endregion

    #region Verb:Lock,Unlock
    /// <summary>
    /// Parses the body exactly as Create does, honouring the URI element first. LockCore then
    /// builds the whole IntegratedResult itself, with no per-item mapping here.
    /// </summary>
    private IntegratedResult Lock(string condition, NameValueCollection query)
    {
      if (string.IsNullOrEmpty(condition))
        throw new TormetoArgumentException(string.Format("'{0}'が指定されていません。", "ロック対象"));

      var isEntityArray = ApiTool.IsEntityArray(condition);

      var targetList = DeserializeFromXml(condition, query, isEntityArray);

      return LockCore(targetList, query);
    }

    /// <summary>
    /// 会計でロックを行うメソッド
    /// </summary>
    /// <param name="targetList">会計用のビジネスエンティティ</param>
    /// <param name="query">パス以外の条件</param>
    /// <returns>IntegratedResult</returns>
    protected virtual IntegratedResult LockCore(List<PelrinixEntity> targetList, NameValueCollection query)
    {
      // Reached only when SupportInvoke and SupportInvoke_Lock are both true; a subclass enabling
      // Lock must override this.
      throw new TormetoIntegratedException(string.Format("URIに含まれるエンティティパス '{0}' が正しくありません。", EntityPath));
    }


    /// <summary>
    /// Unlock has no Core hook: this method itself builds the exclusive records and releases them
    /// through the client proxy.
    /// </summary>
    private IntegratedResult Unlock(string condition, NameValueCollection query)
    {
      if (string.IsNullOrEmpty(condition))
        throw new TormetoArgumentException(string.Format("'{0}'が指定されていません。", "ロック解除対象"));

      // Unlock reads the condition as a BEArrayOfBELock regardless of isEntityArray or the URI
      // element, so a single lock is also sent inside the array wrapper, unlike Lock, which
      // deserializes PelrinixEntity items.
      var targetList = IntegrationHelper.DeserializeFromXml<BEArrayOfBELock>(condition);

      IntegratedResult integratedResult = new IntegratedResult();

      //ロックIDの確認
      if (targetList.BELockList.Exists(targetLock => targetLock.Id == 0))
      {
        // If any entry has Id 0, the whole batch is rejected before BatchUnlock runs, so no lock
        // is released. The error code is SymbolName + "100615".
        integratedResult.Status = IntegratedStatus.Failure;
        integratedResult.ErrorCode = SymbolName + "100615";
        integratedResult.ErrorMessage = "ロックIDを指定していないロック情報が含まれているためロックを解除できません。";
        return integratedResult;
      }

      // Each BELock becomes one BEExclusiveRecord. Name comes from LockTableName, which is an
      // empty string unless overridden, and the multiple key comes from the GetMultipleKey hook.
      var lockIdList = targetList.BELockList.ConvertAll(
        beLock => new BEExclusiveRecord()
        {
          Id = beLock.Id,
          TargetId = beLock.TargetId,
          TargetMultipleKey = GetMultipleKey(beLock),
          Name = LockTableName
        }
        );

      // All records go in one BatchUnlock call made with this accessor's CallerId.
      var releaseBeResult = TORMETO.BaseFramework.ClientProxy.CPExclusiveRecordFactory.Create().BatchUnlock(CallerId, lockIdList);

      // On success integratedResult carries no BusinessValue; only a Failure status copies error
      // information.
      if (releaseBeResult.Status == BusinessStatus.Failure)
      {
        // エラー情報を取得する
        integratedResult.FromBusinessResult(releaseBeResult);
      }

      return integratedResult;
    }

    /// <summary>
    /// The default returns MultipleKey.Empty for every lock; override this when a record's key has
    /// several parts.
    /// </summary>
    protected virtual MultipleKey GetMultipleKey(BELock entity)
    {
      return MultipleKey.Empty;
    }

    #endregion

    #region Verb:FusenUpdate

    /// <summary>
    /// 共通フセン
    /// </summary>
    /// <param name="func"></param>
    /// <param name="isEntityArray"></param>
    /// <returns></returns>
    private IntegratedResult FusenScope(Func<BEIntegrationResultList<BEFusen>> func, bool isEntityArray)
    {
      // Follows the same pattern as CreateModifyScope, but converts each returned BEFusen back to
      // a BEInputFusen with convertfusen instead of a copy hook.
      var integratedResult = new IntegratedResult();

      // フセン更新実行
      var updatedBeResult = func();

      // 統合処理用ビジネスエンティティを作成する
      var outputList = new List<BEPelrinixIntegrationResult<BEInputFusen>>();

      updatedBeResult.Target.ForEach(createdResult =>
      {
        // 個別リストを作成する
        BEPelrinixIntegrationResult<BEInputFusen> calcBE = new BEPelrinixIntegrationResult<BEInputFusen>();

        calcBE.Target = convertfusen(createdResult.Target);
        if (createdResult.InnerStatus == BusinessStatus.Failure)
        {
          calcBE.ErrorLevel = createdResult.ErrorLevel;
          calcBE.InnerResult = createdResult.InnerResult;
          calcBE.SetErrorInfo(createdResult.ErrorCode, createdResult.ErrorMessage);
          calcBE.InnerStatus = BusinessStatus.Failure;
        }
        outputList.Add(calcBE);
      });

      if (isEntityArray)
      {
        // 会計用エンティティの値をシリアライズしてPCA.ApplicationIntegration.IntegratedResultに設定する
        integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(outputList);
      }
      else if (outputList.Count > 0)
      {
        // 会計用エンティティの値をシリアライズしてPCA.ApplicationIntegration.IntegratedResultに設定する
        integratedResult.BusinessValue = IntegrationHelper.SerializeToXml(outputList[0]);
      }

      if (updatedBeResult.Status == BusinessStatus.Failure)
      {
        // エラー情報を取得する
        integratedResult.FromBusinessResult(updatedBeResult);
      }

      return integratedResult;
    }

    private BEInputFusen convertfusen(BEFusen befusen)
    {

      // BEVersion is always set to 1 here, whatever the returned BEFusen holds, while the inbound
      // mapping copies BEVersion from the input. FusenCommentFlag is cast to short, the reverse of
      // the OnOffType cast used on input.
      return new BEInputFusen
      {
        BEVersion = 1,
        Id = befusen.HeaderId,
        FusenComment = (short)befusen.FusenCommentFlag,
        FusenString = befusen.FusenString,
        Kosinbi = befusen.Kosinbi,
        Comment = befusen.CommentString
      };
    }
    /// <summary>
    /// 共通フセン
    /// </summary>
    /// <param name="condition"></param>
    /// <param name="query"></param>
    /// <returns>BEIntegrationResultList</returns>
    private BEIntegrationResultList<BEFusen> FusenUpdate(string condition, NameValueCollection query)
    {
      // Null or empty input throws before any deserialization, inside the exclusive scope that
      // InvokeVerb has opened.
      if (string.IsNullOrEmpty(condition))
        throw new TormetoArgumentException(string.Format("'{0}'が指定されていません。", "フセン更新条件"));
      //エレメント判定
      var isEntityArray = ApiTool.IsEntityArray(condition);

      var befusenList = new List<BEFusen>();
      // Unlike DeserializeFromXml, the input shape is chosen only from the body. An array is read
      // inside a BEArrayOfBEInputFusen wrapper, and the URI element is not consulted.
      if (isEntityArray)
      {
        var targetList = IntegrationHelper.DeserializeFromXml<BEArrayOfBEInputFusen>(condition);
        //目的エレメントの反映
        befusenList = targetList.BEInputFusenList.ConvertAll(beInputFusen =>
        new BEFusen
        {
          BEVersion = beInputFusen.BEVersion,
          HeaderId = beInputFusen.Id,
          FusenCommentFlag = (OnOffType)beInputFusen.FusenComment,
          FusenString = beInputFusen.FusenString,
          Kosinbi = beInputFusen.Kosinbi,
          CommentString = beInputFusen.Comment
        }
          );
      }

      else
      {
        // The single branch maps the same six fields as the array branch, so any field added to
        // one branch must be added to the other as well.
        var beInputFusen = IntegrationHelper.DeserializeFromXml<BEInputFusen>(condition);
        //目的エレメントの反映
        BEFusen befusen = new BEFusen();
        befusen.BEVersion = beInputFusen.BEVersion;
        befusen.HeaderId = beInputFusen.Id;
        befusen.FusenCommentFlag = (OnOffType)beInputFusen.FusenComment;
        befusen.FusenString = beInputFusen.FusenString;
        befusen.Kosinbi = beInputFusen.Kosinbi;
        befusen.CommentString = beInputFusen.Comment;
        befusenList.Add(befusen);
      }

      // FusenUpdateCore always receives a list, with one entry for a single input.
      return FusenUpdateCore(befusenList, query);

    }
    
    /// <summary>
    /// 共通フセンプロパティの更新処理を行うメソッド
    /// </summary>
    /// <param name="beList">更新を行うビジネスエンティティ</param>
    /// <param name="query">パス以外の条件</param>
    /// <returns>BEIntegrationResultList<BEFusen></returns>
    protected virtual BEIntegrationResultList<BEFusen> FusenUpdateCore(List<BEFusen> beList, NameValueCollection query)
    {
      // Reached only when SupportInvoke and SupportInvoke_FusenUpdate are both true.
      throw new TormetoIntegratedException(string.Format("URIに含まれるエンティティパス '{0}' が正しくありません。", EntityPath));
    }

    #endregion

    /// <summary>
    /// 検索条件を作成する。
    /// </summary>
    /// <param name="query">パス以外の条件</param>
    /// <returns>会計用条件</returns>
    protected virtual PelrinixCondition CreateCondition(NameValueCollection query)
    {
      // The default ignores query, so Find without an override searches with a freshly constructed
      // PelrinixCondition.
      return new PelrinixCondition();
    }

    /// <summary>
    /// 検索条件を作成する。
    /// </summary>
    /// <param name="condition">XML形式の条件</param>
    /// <returns>会計用条件</returns>
    protected PelrinixCondition CreateCondition_XML(string condition)
    {
      PelrinixCondition be = new PelrinixCondition();

      // The empty check comes after the new PelrinixCondition is created, so a null or empty condition
      // still throws an argument exception rather than reaching the deserializer.
      if (string.IsNullOrEmpty(condition))
        throw new TormetoArgumentException("検索条件の指定が不正です。");

      // Validation runs on the deserialized APCondition. On failure the message holds the fixed
      // line followed by GetInvalidMessage(), each ending in a newline from AppendLine.
      APCondition ap = IntegrationHelper.DeserializeFromXml<APCondition>(condition);

      if (!ap.Validate())
      {
        StringBuilder message = new StringBuilder();

        message.AppendLine("検索条件の指定が不正です。");
        message.AppendLine(ap.GetInvalidMessage());

        throw new TormetoIntegratedException(message.ToString());
      }

      // The argument order is (be, ap), the reverse of the CopyToAPEntity and CopyToPelrinixEntity
      // overloads.
      return CopyToPelrinixCondition(be, ap);
    }

    /// <summary>
    /// 顧客用条件を会計FWの条件クラスにコピーする
    /// </summary>
    /// <param name="be">会計FW用条件</param>
    /// <param name="ap">会計用条件</param>
    /// <returns>会計FW用条件</returns>
    protected virtual PelrinixCondition CopyToPelrinixCondition(PelrinixCondition be, APCondition ap)
    {
      // The default returns be unchanged, so without an override the validated ap is discarded and
      // FindCore receives a default condition.
      return be;
    }

    /// <summary>
    /// ビジネスエンティティのリストを統合用エンティティにコピーする
    /// </summary>
    /// <param name="beList">ビジネスエンティティのリスト</param>
    /// <returns>統合用エンティティ</returns>
    protected List<APEntity> CopyToAPEntity(List<PelrinixEntity> beList)
    {
      // A null list yields an empty list. Find then serializes an empty APEntity list rather than
      // failing when FindCore returns a null Target.
      var result = new List<APEntity>();

      if (beList == null)
        return result;

      beList.ForEach(
        bePelrinix =>
        {
          var apAccount = new APEntity();
          // The return value of the per-item overload is ignored here, so an override has to fill
          // ap in place for list copies to carry any data.
          CopyToAPEntity(bePelrinix, apAccount);
          result.Add(apAccount);
        }
        );

      return result;
    }

    /// <summary>
    /// ビジネスエンティティを統合用エンティティにコピーする
    /// </summary>
    /// <param name="be">会計用ビジネスエンティティ</param>
    /// <param name="ap">統合用エンティティ</param>
    /// <returns>統合用エンティティ</returns>
    protected virtual APEntity CopyToAPEntity(PelrinixEntity be, APEntity ap)
    {
      // The default copies nothing and returns ap as given, so every APEntity stays at its
      // constructed values until this is overridden.
      return ap;
    }

    /// <summary>
    /// 統合用エンティティのリストを会計用ビジネスエンティティにコピーする
    /// </summary>
    /// <param name="apList">統合用エンティティのリスト</param>
    /// <returns>会計用ビジネスエンティティ</returns>
    protected List<PelrinixEntity> CopyToPelrinixEntity(List<APEntity> apList)
    {
      // Follows the same rules as the APEntity list overload: null gives an empty list, and each
      // element is filled in place while the per-item return value is ignored.
      var result = new List<PelrinixEntity>();

      if (apList == null)
        return result;

      apList.ForEach(
        beAP =>
        {
          var apAccount = new PelrinixEntity();
          CopyToPelrinixEntity(beAP, apAccount);
          result.Add(apAccount);
        }
        );

      return result;
    }

    /// <summary>
    /// 統合用エンティティをビジネスエンティティにコピーする
    /// </summary>
    /// <param name="ap">統合用エンティティ</param>
    /// <param name="be">会計用ビジネスエンティティ</param>
    /// <returns></returns>
    protected virtual PelrinixEntity CopyToPelrinixEntity(APEntity ap, PelrinixEntity be)
    {
      // The default returns be untouched. The single-entity deserializer adds whatever this
      // returns, while the array deserializer keeps the instance it passed in.
      return be;
    }

    /// <summary>
    /// The result defaults to true when CheckExist is absent or its value is empty. Otherwise
    /// bool.Parse accepts "true" or "false" in any letter case, so a value such as "1" or "yes"
    /// ends in TormetoIntegratedException.
    /// </summary>
    protected bool GetExistCheck(NameValueCollection query)
    {
      if (!ApiTool.ContainsUriParameter(query, "CheckExist"))
        return true;

      var value = ApiTool.ParseUriParameterValue(query, "CheckExist");

      if (string.IsNullOrEmpty(value))
      {
        return true;
      }

      try
      {
        return bool.Parse(value);
      }
      catch (FormatException)
      {
        throw new TormetoIntegratedException(string.Format(
          "uri の {0} パラメータに指定された値 '{1}' が正しくありません。", "CheckExist", value));
      }
    }

    #endregion

  }
}
