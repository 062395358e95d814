// Stand-in for the Pelrinix business server that the TORMETO.Pelrinix.ClientProxy factories call.
// Besides in memory, it keeps each data area's store in a file, saved when it changes (DataAreaStore).
// It keeps the entities in memory per data area (the data area comes from the caller id), finds
// them by the condition's fields and operators, creates them with a new Id, slip number and
// Kosinbi, modifies them only when Kosinbi matches, erases them, locks them as exclusive records
// of the TORMETO server stand-in (and modifies or erases nothing another user has locked), and
// totals slips when asked. It does not run the product's business rules; look-ups, reports and
// closings are worked out from what it keeps (StandInLookups.cs, StandInReports.cs, StandInActions.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.ClientProxy
{
    /// <summary>
    /// Pelrinix 業務サーバーの代役。エンティティをデータ領域ごとにメモリに保持します。
    /// </summary>
    internal static partial class PelrinixServerStandIn
    {
        /// <summary>
        /// データ領域ひとつ分の保存内容。プロセスで最初に使うときにファイル &lt;データ領域&gt;.store
        /// （フォルダは環境変数 PELRINIX_STANDIN_DATA、なければこのアセンブリの隣の DataAreas）から読み、
        /// 変わるたびに全体をそのまま（BinaryFormatter で）保存します。前の実行で保存した内容を次の実行が使えるようにするためです。
        /// </summary>
        [Serializable]
        private sealed class DataAreaStore
        {
            public readonly Dictionary<Type, List<object>> Entities = new Dictionary<Type, List<object>>();
            /// <summary>伝票の種類（伝票の型:伝区）ごとの最終伝票番号</summary>
            public readonly Dictionary<string, int> DenpyoNo = new Dictionary<string, int>();
            public readonly List<BEExclusiveProcess> Processes = new List<BEExclusiveProcess>();
            /// <summary>消込済みの伝票明細（伝票の型:ヘッダID:明細の行番号）</summary>
            public readonly HashSet<string> Reconciled = new HashSet<string>();
            public int NextId = 1;
            public int NextProcessId = 1;
            /// <summary>会社基本情報（最初の取得でデータ領域の設定から作ります）</summary>
            public BEKihonJoho KihonJoho;
            /// <summary>締切処理の記録</summary>
            public readonly List<Closing> Closings = new List<Closing>();

            public List<object> Of(Type type)
            {
                List<object> list;
                if (!Entities.TryGetValue(type, out list))
                {
                    list = new List<object>();
                    Entities[type] = list;
                }
                return list;
            }

            [NonSerialized] private string m_File;
            [NonSerialized] private byte[] m_Saved;
            [NonSerialized] private bool m_SavePending;

            /// <summary>データ領域の保存ファイルを読みます。ファイルがなければ空です。</summary>
            public static DataAreaStore Load(string dataArea)
            {
                var folder = Environment.GetEnvironmentVariable("PELRINIX_STANDIN_DATA");
                var file = Path.Combine(string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetDirectoryName(typeof(DataAreaStore).Assembly.Location), "DataAreas") : folder, dataArea + ".store");
                var saved = File.Exists(file) ? File.ReadAllBytes(file) : null;
                var store = saved != null ? (DataAreaStore)new BinaryFormatter().Deserialize(new MemoryStream(saved)) : new DataAreaStore();
                store.m_File = file;
                store.m_Saved = saved;
                return store;
            }

            /// <summary>呼び出しが保存内容を変えたかもしれないため、呼び出しがロックを抜けた後、変わっていればファイルに保存します。</summary>
            public void SaveAfterCall()
            {
                if (m_SavePending)
                    return;
                m_SavePending = true;
                // フォアグラウンドのスレッドで保存します。ホストのプロセスは終わる前にこの保存を待ちます。
                new Thread(() =>
                {
                    lock (s_Sync)
                    {
                        m_SavePending = false;
                        var stream = new MemoryStream();
                        new BinaryFormatter().Serialize(stream, this);
                        var bytes = stream.ToArray();
                        if (m_Saved != null && bytes.SequenceEqual(m_Saved))
                            return;
                        Directory.CreateDirectory(Path.GetDirectoryName(m_File));
                        File.WriteAllBytes(m_File, bytes);
                        m_Saved = bytes;
                    }
                }).Start();
            }
        }

        private static readonly object s_Sync = new object();
        private static readonly Dictionary<string, DataAreaStore> s_Areas = new Dictionary<string, DataAreaStore>(StringComparer.OrdinalIgnoreCase);

        internal const string NotFoundMessage = "対象のデータが見つかりません。";
        internal const string DuplicatedMessage = "同じコードのデータが既に登録されています。";
        internal const string UpdatedByOtherMessage = "他のユーザーによって更新されています。最新のデータを取得してからやり直してください。";
        internal const string SkippedMessage = "一括処理の中でエラーがあったため処理されませんでした。";

        #region データ領域

        /// <summary>
        /// 呼び出し元識別IDからデータ領域名を取り出します。暗号化されていれば復号します。
        /// </summary>
        internal static string DataAreaOf(string callerId)
        {
            var text = callerId.Contains("=") ? callerId : Tool.DecodeByTripleDES(callerId);
            var settings = CallerIdSettings.Parse(text);
            return settings["AdhocDataArea"] ?? settings["DataArea"] ?? string.Empty;
        }

        private static DataAreaStore Area(string callerId)
        {
            var name = DataAreaOf(callerId);
            DataAreaStore store;
            if (!s_Areas.TryGetValue(name, out store))
            {
                store = DataAreaStore.Load(name);
                s_Areas[name] = store;
            }
            store.SaveAfterCall();
            return store;
        }

        #endregion

        #region 検索

        /// <summary>
        /// 条件の「項目名」「項目名Operator」「項目名Collection」に合うエンティティを返します。
        /// </summary>
        internal static BusinessEntityResult<List<PE>> Find<PE>(string callerId, object condition, Type table = null) where PE : class
        {
            lock (s_Sync)
            {
                var found = Area(callerId).Of(table ?? typeof(PE))
                    .Where(stored => condition == null || Matches(stored, condition))
                    .Select(stored => (PE)Clone(stored))
                    .ToList();
                return new BusinessEntityResult<List<PE>> { Target = found };
            }
        }

        /// <summary>
        /// 条件の各項目のうちエンティティにもある項目で絞り込みます。演算子が指定されていなければ、
        /// 値が既定値でない項目を一致で比べます。
        /// </summary>
        private static bool Matches(object entity, object condition)
        {
            var members = Members(condition.GetType()).ToList();
            foreach (var member in members.Where(m => !m.Name.EndsWith("Operator") && !m.Name.EndsWith("Collection")))
            {
                // 伝票共通の条件項目（伝票日付・伝票番号・取引先）は伝票ごとの項目で比べます。
                var name = EntityFieldOf(entity, member.Name);
                object actual;
                List<object> details = null;
                if (!TryGet(entity, name, out actual))
                {
                    // 明細の項目（商品コードなど）は、いずれかの明細が合えば合うものとします。
                    details = DetailsWith(entity, name);
                    // 保存内容にない項目（検索用の補助フラグなど）は絞り込みに使えないため無視します。
                    if (details.Count == 0)
                        continue;
                }

                var single = GetValue(member, condition);

                // 名称1と名称2に同じ名称の条件があれば、名称1と名称2をつなげた名称で比べます（長い名称は2つに分けて入るため）。
                var pair = member.Name.EndsWith("Mei1") || member.Name.EndsWith("Mei2") ? members.FirstOrDefault(m => m.Name == member.Name.Substring(0, member.Name.Length - 1) + (member.Name.EndsWith("1") ? "2" : "1")) : null;
                if (pair != null && details == null && single is string && !IsDefault(single) && Equals(single, GetValue(pair, condition)))
                {
                    if (member.Name.EndsWith("2"))
                        continue;
                    actual = Convert.ToString(actual) + Convert.ToString(Get(entity, name.Substring(0, name.Length - 1) + "2"));
                }

                var opMember = members.FirstOrDefault(m => m.Name == member.Name + "Operator" && ValueType(m) == typeof(WhereQueryOperator));
                var op = opMember != null ? (WhereQueryOperator)GetValue(opMember, condition) : WhereQueryOperator.None;
                if (op == WhereQueryOperator.None)
                {
                    if (IsDefault(single))
                        continue;
                    op = WhereQueryOperator.Equal;
                }

                var collectionMember = members.FirstOrDefault(m => m.Name == member.Name + "Collection");
                var collection = (collectionMember != null ? GetValue(collectionMember, condition) as IEnumerable : null)?.Cast<object>().ToList() ?? new List<object>();

                if (details != null ? !details.Any(detail => Matches(Get(detail, name), op, single, collection)) : !Matches(actual, op, single, collection))
                    return false;
            }
            return true;
        }

        /// <summary>伝票共通の条件項目と、伝票ごとの項目の候補（エンティティにある最初の項目を使います）</summary>
        private static readonly Dictionary<string, string[]> s_SlipFields = new Dictionary<string, string[]>
        {
            { "DenpyoNo", new[] { "DenpyoNo", "JuchuNo", "ChumonNo", "MitsumoriNo", "TehaiNo" } },
            { "DenpyoHizuke", new[] { "Uriagebi", "Syukabi", "Shirebi", "Nyukinbi", "Shiharaibi", "Furikaebi", "Juchubi", "Hachubi", "Mitsumoribi" } },
            { "TorihikisakiCode", new[] { "TokuisakiCode", "ShiresakiCode", "SyukasakiCode", "HachusakiCode", "ShiharaisakiCode" } },
            { "TorihikisakiMei1", new[] { "TokuisakiMei1", "ShiresakiMei1", "SyukasakiMei1", "HachusakiMei1", "ShiharaisakiMei1" } },
        };

        /// <summary>
        /// 条件項目名に当たるエンティティの項目名です。伝票では伝票共通の項目名を伝票ごとの項目名に読み替えます。
        /// </summary>
        private static string EntityFieldOf(object entity, string conditionField)
        {
            string[] candidates;
            object ignored;
            if (!IsSlip(entity) || !s_SlipFields.TryGetValue(conditionField, out candidates))
                return conditionField;
            return candidates.FirstOrDefault(candidate => TryGet(entity, candidate, out ignored)) ?? conditionField;
        }

        /// <summary>
        /// 伝票の明細のうち、その項目を持つもの
        /// </summary>
        private static List<object> DetailsWith(object entity, string name)
        {
            object ignored;
            return Parts(entity).SelectMany(part => part.GetType().GetProperties()
                    .Where(p => p.GetIndexParameters().Length == 0 && typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType.IsGenericType
                        && p.PropertyType.GetGenericArguments()[0].Assembly == entity.GetType().Assembly)
                    .SelectMany(p => ((IEnumerable)p.GetValue(part, null) ?? new object[0]).Cast<object>()))
                .Where(detail => TryGetOwn(detail, name, out ignored))
                .ToList();
        }

        private static bool IsDefault(object value)
        {
            if (value == null || value is string && ((string)value).Length == 0)
                return true;
            var type = value.GetType();
            return type.IsValueType && value.Equals(Activator.CreateInstance(type));
        }

        private static bool Matches(object actual, WhereQueryOperator op, object single, List<object> collection)
        {
            switch (op)
            {
                case WhereQueryOperator.Equal:
                    return Compare(actual, single) == 0;
                case WhereQueryOperator.NotEqual:
                    return Compare(actual, single) != 0;
                case WhereQueryOperator.Greater:
                    return Compare(actual, single) > 0;
                case WhereQueryOperator.Less:
                    return Compare(actual, single) < 0;
                case WhereQueryOperator.CollectionEqual:
                    return collection.Any(item => Compare(actual, item) == 0);
                case WhereQueryOperator.CollectionNotEqual:
                    return collection.All(item => Compare(actual, item) != 0);
                case WhereQueryOperator.Range:
                    return collection.Count == 2 && Compare(actual, collection[0]) >= 0 && Compare(actual, collection[1]) <= 0;
                case WhereQueryOperator.GreaterOrEqual:
                    return Compare(actual, single) >= 0;
                case WhereQueryOperator.LessOrEqual:
                    return Compare(actual, single) <= 0;
                case WhereQueryOperator.Like:
                    return Convert.ToString(actual).Contains(Convert.ToString(single));
                case WhereQueryOperator.LikeMatchForward:
                    return Convert.ToString(actual).StartsWith(Convert.ToString(single), StringComparison.Ordinal);
                default:
                    throw new NotSupportedException(string.Format("検索演算子 '{0}' はスタンドインでは扱えません。", op));
            }
        }

        private static int Compare(object left, object right)
        {
            if (left == null || right == null)
                return left == null && right == null ? 0 : (left == null ? -1 : 1);
            if (left is string || right is string)
                return string.CompareOrdinal(Convert.ToString(left), Convert.ToString(right));
            if (left.GetType() == right.GetType() && left is IComparable && !left.GetType().IsEnum)
                return ((IComparable)left).CompareTo(right);
            // 列挙値・数値・整数日付は数値として比べます。
            return Convert.ToDecimal(Numeric(left)).CompareTo(Convert.ToDecimal(Numeric(right)));
        }

        private static object Numeric(object value)
        {
            if (value.GetType().IsEnum)
                return Convert.ToInt64(value);
            if (value is DateTime)
                return ((DateTime)value).Ticks;
            if (value is IConvertible)
                return value;
            // IntDate など数値へ明示変換できる値
            var op = value.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(m => (m.Name == "op_Explicit" || m.Name == "op_Implicit") && m.ReturnType == typeof(int));
            return op != null ? op.Invoke(null, new[] { value }) : Convert.ToString(value);
        }

        #endregion

        #region 登録・変更・削除

        /// <summary>
        /// エンティティを新規登録します。新しい Id・伝票番号・更新日時を振ります。
        /// </summary>
        internal static BEIntegrationResultList<PE> Create<PE>(string callerId, List<PE> targets, string[] keys, bool whole, bool calcTotal, bool calcTax, Type table = null) where PE : class
        {
            return Save(callerId, targets, keys, whole, (store, list, target) =>
            {
                if (keys.Length > 0 && list.Any(stored => SameKey(stored, target, keys)))
                    return DuplicatedMessage;

                var entity = Clone(target);
                SetAll(entity, "Id", store.NextId++);
                object denpyoNo;
                var numberField = EntityFieldOf(entity, "DenpyoNo");
                if (TryGet(entity, numberField, out denpyoNo) && (denpyoNo == null || Convert.ToString(denpyoNo).Trim('0', ' ') == string.Empty))
                    SetAll(entity, numberField, NextDenpyoNo(store, typeof(PE), Get(entity, "Denku") ?? Denku.Kake, true));
                if (IsSlip(entity))
                {
                    Stamp(entity);
                    SetAll(entity, "HeaderId", Get(entity, "Id"), true);
                    NumberDetails(entity);
                    Totals(entity, calcTotal, calcTax);
                }
                SetAll(entity, "Kosinbi", Now(DateTime.MinValue));
                list.Add(entity);
                return entity;
            }, table);
        }

        /// <summary>
        /// エンティティを変更します。送られた更新日時が保存内容と違えば失敗です。
        /// </summary>
        internal static BEIntegrationResultList<PE> Modify<PE>(string callerId, List<PE> targets, string[] keys, bool whole, bool calcTotal, bool calcTax, Type table = null) where PE : class
        {
            return Save(callerId, targets, keys, whole, (store, list, target) =>
            {
                var index = list.FindIndex(stored => SameKey(stored, target, keys));
                if (index < 0)
                    return NotFoundMessage;

                var stored0 = list[index];
                if (!Equals(Get(stored0, "Kosinbi"), Get(target, "Kosinbi")))
                    return UpdatedByOtherMessage;
                var locked = LockedByOther(callerId, table ?? typeof(PE), stored0, keys);
                if (locked != null)
                    return locked;

                var entity = Clone(target);
                if (IsSlip(entity))
                {
                    Stamp(entity);
                    Totals(entity, calcTotal, calcTax);
                }
                SetAll(entity, "Kosinbi", Now((DateTime)Get(stored0, "Kosinbi")));
                list[index] = entity;
                return entity;
            }, table);
        }

        /// <summary>
        /// 伝票の入力プログラムが決める項目を入れます。出荷伝票（InputURI）はデータ区分「出荷」の伝票として保存します
        /// （出荷伝票の検索はデータ区分「出荷」の伝票だけを対象にします）。
        /// </summary>
        private static void Stamp(object slip)
        {
            if (slip is BEInputURI)
                SetAll(slip, "SyukaDataKubun", UriDkbn.URI);
        }

        /// <summary>
        /// 行番号のない明細に、明細の並び順で 1 からの行番号を振ります。
        /// </summary>
        private static void NumberDetails(object slip)
        {
            var details = ListOf(slip, "D");
            for (int i = 0; details != null && i < details.Count; i++)
            {
                var sequence = details[i].GetType().GetProperty("Sequence");
                if (sequence != null && Convert.ToInt32(sequence.GetValue(details[i], null)) == 0)
                    Set(details[i], sequence, i + 1);
            }
        }

        /// <summary>
        /// 各対象を処理し、対象ごとの結果を返します。一括トランザクションでは一件でも失敗すれば何も保存しません。
        /// 処理関数は保存したエンティティか、失敗のメッセージを返します。
        /// </summary>
        private static BEIntegrationResultList<PE> Save<PE>(string callerId, List<PE> targets, string[] keys, bool whole, Func<DataAreaStore, List<object>, object, object> apply, Type table) where PE : class
        {
            lock (s_Sync)
            {
                var store = Area(callerId);
                var list = store.Of(table ?? typeof(PE));
                var backup = whole ? new List<object>(list) : null;
                var nextId = store.NextId;
                var result = new BEIntegrationResultList<PE>();
                var items = new List<BEPelrinixIntegrationResult<PE>>();

                foreach (var target in targets)
                {
                    var item = new BEPelrinixIntegrationResult<PE> { Target = target };
                    var outcome = apply(store, list, target);
                    if (outcome is string)
                    {
                        item.SetErrorInfo(ErrorCode(typeof(PE)), (string)outcome);
                        item.InnerStatus = BusinessStatus.Failure;
                    }
                    else
                    {
                        item.Target = (PE)Clone(outcome);
                    }
                    items.Add(item);
                }

                var failed = items.FirstOrDefault(item => item.InnerStatus == BusinessStatus.Failure);
                if (failed != null)
                {
                    result.SetErrorInfo(failed.ErrorCode, failed.ErrorMessage);
                    if (whole)
                    {
                        // 全体をひとつのトランザクションとして扱うため、保存内容を元に戻します。
                        list.Clear();
                        list.AddRange(backup);
                        store.NextId = nextId;
                        for (int i = 0; i < items.Count; i++)
                        {
                            items[i].Target = targets[i];
                            if (items[i].InnerStatus != BusinessStatus.Failure)
                            {
                                items[i].SetErrorInfo(ErrorCode(typeof(PE)), SkippedMessage);
                                items[i].InnerStatus = BusinessStatus.Failure;
                            }
                        }
                    }
                }

                result.Target = items;
                return result;
            }
        }

        /// <summary>
        /// エンティティを削除します。
        /// </summary>
        internal static BEResultListForIntegrationErasure Erase<PE>(string callerId, List<PE> targets, string[] keys, bool whole, Type table = null) where PE : class
        {
            lock (s_Sync)
            {
                var list = Area(callerId).Of(table ?? typeof(PE));
                var backup = new List<object>(list);
                var result = new BEResultListForIntegrationErasure();
                var items = new List<ErasureResult>();

                foreach (var target in targets)
                {
                    var index = list.FindIndex(stored => SameKey(stored, target, keys));
                    object id;
                    var item = new ErasureResult { Target = TryGet(index < 0 ? target : list[index], "Id", out id) && id != null ? Convert.ToInt32(id) : 0 };
                    var message = index < 0 ? NotFoundMessage : LockedByOther(callerId, table ?? typeof(PE), list[index], keys);
                    if (message != null)
                    {
                        item.SetErrorInfo(ErrorCode(typeof(PE)), message);
                        item.InnerStatus = BusinessStatus.Failure;
                    }
                    else
                    {
                        list.RemoveAt(index);
                    }
                    items.Add(item);
                }

                var failed = items.FirstOrDefault(item => item.InnerStatus == BusinessStatus.Failure);
                if (failed != null)
                {
                    result.SetErrorInfo(failed.ErrorCode, failed.ErrorMessage);
                    if (whole)
                    {
                        list.Clear();
                        list.AddRange(backup);
                        MarkSkipped(items, typeof(PE));
                    }
                }

                result.Target = items;
                return result;
            }
        }

        #endregion

        #region 付箋

        /// <summary>
        /// 伝票（ヘッダ Id = HeaderId）の付箋を変更します。送られた更新日時が保存内容と違えば失敗です。
        /// </summary>
        internal static BEIntegrationResultList<BEFusen> ModifyFusen<PE>(string callerId, List<BEFusen> fusenList, bool whole) where PE : class
        {
            lock (s_Sync)
            {
                var list = Area(callerId).Of(typeof(PE));
                var backup = new List<object>(list);
                var result = new BEIntegrationResultList<BEFusen>();

                foreach (var fusen in fusenList)
                {
                    var item = new BEPelrinixIntegrationResult<BEFusen> { Target = fusen };
                    var index = list.FindIndex(stored => Compare(Get(stored, "Id"), fusen.HeaderId) == 0);
                    var message = index < 0 ? NotFoundMessage
                        : !Equals(Get(list[index], "Kosinbi"), fusen.Kosinbi) ? UpdatedByOtherMessage : null;
                    if (message != null)
                    {
                        item.SetErrorInfo(ErrorCode(typeof(PE)), message);
                        item.InnerStatus = BusinessStatus.Failure;
                    }
                    else
                    {
                        var slip = Clone(list[index]);
                        SetAll(slip, "FusenComment", fusen.FusenCommentFlag);
                        SetAll(slip, "FusenString", fusen.FusenString);
                        SetAll(slip, "CommentString", fusen.CommentString);
                        SetAll(slip, "Kosinbi", Now(fusen.Kosinbi));
                        list[index] = slip;
                        fusen.Kosinbi = (DateTime)Get(slip, "Kosinbi");
                    }
                    result.Target.Add(item);
                }

                var failed = result.Target.FirstOrDefault(item => item.InnerStatus == BusinessStatus.Failure);
                if (failed != null)
                {
                    result.SetErrorInfo(failed.ErrorCode, failed.ErrorMessage);
                    if (whole)
                    {
                        list.Clear();
                        list.AddRange(backup);
                        MarkSkipped(result.Target, typeof(PE));
                    }
                }
                return result;
            }
        }

        #endregion

        #region ロック

        /// <summary>
        /// 対象をロックします。ロックは TORMETO サーバーの排他レコードとして取るため、
        /// CPExclusiveRecord.BatchUnlock やログオフで解除されます。他のユーザーがロックしている対象があれば失敗です。
        /// </summary>
        internal static BILockResult<PE> Lock<PE>(string callerId, List<PE> targets, string[] keys, bool existCheck, Type table = null) where PE : class
        {
            lock (s_Sync)
            {
                var list = Area(callerId).Of(table ?? typeof(PE));
                var result = new BILockResult<PE>();

                foreach (var target in targets)
                {
                    var stored = list.FirstOrDefault(item => SameKey(item, target, keys));
                    if (stored == null && existCheck)
                    {
                        result.SetErrorInfo(ErrorCode(typeof(PE)), NotFoundMessage);
                        return result;
                    }

                    object id;
                    var targetId = TryGet(stored ?? target, "Id", out id) && id != null ? Convert.ToInt32(id) : 0;
                    var code = KeyText(stored ?? target, keys);
                    var locked = TORMETO.Server.TormetoServer.Current.LockRecord(callerId, (table ?? typeof(PE)).Name + ":" + code, targetId);
                    if (locked.Status == BusinessStatus.Failure)
                    {
                        // 一括でロックできなければ、この呼び出しで取ったロックも解除します。
                        TORMETO.Server.TormetoServer.Current.BatchUnlock(callerId, result.BELockList.ConvertAll(l => new BEExclusiveRecord { Id = l.Id }));
                        result.BELockList.Clear();
                        result.EntityList.Clear();
                        result.SetErrorInfo(ErrorCode(typeof(PE)), locked.ErrorMessage);
                        return result;
                    }

                    result.BELockList.Add(new BELock { Id = locked.BusinessValue, TargetId = targetId, TargetCode = code });
                    if (stored != null)
                        result.EntityList.Add((PE)Clone(stored));
                }
                return result;
            }
        }

        /// <summary>
        /// 他のユーザーがロックしている対象なら、そのメッセージを返します。TORMETO サーバーの排他レコードに
        /// 同じ対象のロックを取れるかで確かめ、取れたロックはすぐに解除します。
        /// </summary>
        private static string LockedByOther(string callerId, Type entityType, object stored, string[] keys)
        {
            object id;
            var targetId = TryGet(stored, "Id", out id) && id != null ? Convert.ToInt32(id) : 0;
            var probe = TORMETO.Server.TormetoServer.Current.LockRecord(callerId, entityType.Name + ":" + KeyText(stored, keys), targetId);
            if (probe.Status == BusinessStatus.Failure)
                return probe.ErrorMessage;
            TORMETO.Server.TormetoServer.Current.BatchUnlock(callerId, new List<BEExclusiveRecord> { new BEExclusiveRecord { Id = probe.BusinessValue } });
            return null;
        }

        #endregion

        #region 伝票番号・排他プロセス

        /// <summary>
        /// 伝票の次の番号を伝区ごとに返します。updateLast が true なら番号を使用済みにします。
        /// </summary>
        internal static BusinessIntResult GetDenpyoNo<PE>(string callerId, bool updateLast, Denku denku = Denku.Kake)
        {
            lock (s_Sync)
            {
                return new BusinessIntResult { BusinessValue = NextDenpyoNo(Area(callerId), typeof(PE), denku, updateLast) };
            }
        }

        private static int NextDenpyoNo(DataAreaStore store, Type slipType, object denku, bool updateLast)
        {
            int last;
            var category = slipType.Name + ":" + denku;
            store.DenpyoNo.TryGetValue(category, out last);
            if (updateLast)
                store.DenpyoNo[category] = last + 1;
            return last + 1;
        }

        /// <summary>
        /// 処理の排他を開始します。同じデータ領域で同じプログラムが実行中なら開始しません。
        /// </summary>
        internal static BIExclusiveProcessResult StartProcess(string callerId, string programId)
        {
            lock (s_Sync)
            {
                var store = Area(callerId);
                var result = new BIExclusiveProcessResult();
                var conflicted = store.Processes.Where(process => process.ProgramId == programId).ToList();
                if (conflicted.Count > 0)
                {
                    result.ConflictedPrograms = conflicted;
                    return result;
                }

                var started = new BEExclusiveProcess { Id = store.NextProcessId++, ProgramId = programId, DataArea = DataAreaOf(callerId), UpdateTime = DateTime.Now };
                store.Processes.Add(started);
                result.StartedProcess = started;
                result.ConflictedPrograms = new List<BEExclusiveProcess>();
                return result;
            }
        }

        /// <summary>
        /// 処理の排他を終了します。
        /// </summary>
        internal static BusinessResult EndProcess(string callerId, int id)
        {
            lock (s_Sync)
            {
                var result = new BusinessResult();
                if (Area(callerId).Processes.RemoveAll(process => process.Id == id) == 0)
                    result.SetErrorInfo("PELRINIX_STANDIN", string.Format("排他情報 {0} は登録されていません。", id));
                return result;
            }
        }

        #endregion

        /// <summary>
        /// 一括トランザクションが失敗したとき、成功した項目も処理されなかった（元に戻した）ことにします。
        /// </summary>
        private static void MarkSkipped<T>(IEnumerable<T> items, Type entityType) where T : BusinessResult
        {
            foreach (var item in items)
            {
                var innerStatus = item.GetType().GetProperty("InnerStatus");
                if ((BusinessStatus)innerStatus.GetValue(item, null) == BusinessStatus.Failure)
                    continue;
                item.SetErrorInfo(ErrorCode(entityType), SkippedMessage);
                innerStatus.SetValue(item, BusinessStatus.Failure, null);
            }
        }

        #region 伝票の合計

        /// <summary>
        /// 明細から税額（calcTax）と合計・税率別合計（calcTotal）を計算します。
        /// 税込区分 0 は外税、1 は内税として、税額は切り捨てます。
        /// </summary>
        private static void Totals(object slip, bool calcTotal, bool calcTax)
        {
            var details = ListOf(slip, "D");
            if (details == null)
                return;

            if (calcTax)
            {
                foreach (var detail in details)
                {
                    var kingaku = Decimal(detail, "Kingaku");
                    var rate = Decimal(detail, "ZeiRitsu");
                    var inclusive = Decimal(detail, "ZeikomiKubun") == 1;
                    SetAll(detail, "SotoZeigaku", inclusive ? 0m : Math.Floor(kingaku * rate / 100m));
                    SetAll(detail, "UchiZeigaku", inclusive ? Math.Floor(kingaku * rate / (100m + rate)) : 0m);
                }
            }

            if (!calcTotal)
                return;

            var total = Parts(slip).Skip(1).FirstOrDefault(part => part.GetType().Name.EndsWith("T"));
            var rows = ListOf(slip, "Z");
            var headerId = Get(slip, "Id");
            if (total != null)
                Sum(total, details.Cast<object>());
            if (rows != null)
            {
                var rowType = rows.GetType().GetGenericArguments()[0];
                rows.Clear();
                foreach (var byRate in details.Cast<object>().GroupBy(detail => Decimal(detail, "ZeiRitsu")).OrderBy(g => g.Key))
                {
                    var row = Activator.CreateInstance(rowType);
                    SetAll(row, "HeaderId", headerId);
                    SetAll(row, "ZeiRitsu", byRate.Key);
                    Sum(row, byRate);
                    rows.Add(row);
                }
            }
        }

        /// <summary>
        /// 合計行の「～Gokei」項目に明細の金額と税額の合計を入れます。
        /// </summary>
        private static void Sum(object row, IEnumerable<object> details)
        {
            var list = details.ToList();
            foreach (var property in row.GetType().GetProperties().Where(p => p.CanWrite && p.Name.EndsWith("Gokei")))
            {
                var source = property.Name == "SotoZeiGokei" ? "SotoZeigaku"
                    : property.Name == "UchiZeiGokei" ? "UchiZeigaku"
                    : property.Name.Contains("Zei") ? null : "Kingaku";
                if (source != null)
                    Set(row, property, list.Sum(detail => Decimal(detail, source)));
            }
        }

        private static IList ListOf(object slip, string suffix)
        {
            return slip.GetType().GetProperties()
                .Where(p => p.GetIndexParameters().Length == 0 && typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType.IsGenericType
                    && p.PropertyType.GetGenericArguments()[0].Name.EndsWith(suffix))
                .Select(p => (IList)p.GetValue(slip, null))
                .FirstOrDefault(list => list != null);
        }

        /// <summary>伝票（入力系のエンティティ。入金・支払のように明細のない伝票もあります）</summary>
        private static bool IsSlip(object entity)
        {
            return entity.GetType().Name.StartsWith("BEInput", StringComparison.Ordinal);
        }

        private static decimal Decimal(object entity, string name)
        {
            object value;
            return TryGetOwn(entity, name, out value) && value != null ? Convert.ToDecimal(Numeric(value)) : 0m;
        }

        #endregion

        #region リフレクション

        private static IEnumerable<MemberInfo> Members(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).Cast<MemberInfo>()
                .Concat(type.GetFields(BindingFlags.Public | BindingFlags.Instance));
        }

        private static Type ValueType(MemberInfo member)
        {
            return member is PropertyInfo ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;
        }

        private static object GetValue(MemberInfo member, object target)
        {
            return member is PropertyInfo ? ((PropertyInfo)member).GetValue(target, null) : ((FieldInfo)member).GetValue(target);
        }

        /// <summary>
        /// エンティティとその構成部分（ヘッダなど、リスト以外の契約型のプロパティ）
        /// </summary>
        private static IEnumerable<object> Parts(object entity)
        {
            yield return entity;
            foreach (var property in entity.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length == 0 && property.PropertyType.IsClass && property.PropertyType.Assembly == entity.GetType().Assembly
                    && !typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
                {
                    // 構成部分の中の構成部分（検品伝票の中の仕入伝票のヘッダなど）も含めます。
                    var part = property.GetValue(entity, null);
                    if (part != null)
                    {
                        foreach (var inner in Parts(part))
                            yield return inner;
                    }
                }
            }
        }

        private static bool TryGetOwn(object target, string name, out object value)
        {
            var member = Members(target.GetType()).FirstOrDefault(m => m.Name == name);
            value = member != null ? GetValue(member, target) : null;
            return member != null;
        }

        private static bool TryGet(object entity, string name, out object value)
        {
            foreach (var part in Parts(entity))
            {
                if (TryGetOwn(part, name, out value))
                    return true;
            }
            value = null;
            return false;
        }

        private static object Get(object entity, string name)
        {
            object value;
            TryGet(entity, name, out value);
            return value;
        }

        /// <summary>
        /// エンティティとその構成部分（withLists なら明細も）にある同名のプロパティすべてに値を入れます。
        /// </summary>
        private static void SetAll(object entity, string name, object value, bool withLists = false)
        {
            var targets = Parts(entity).ToList();
            foreach (var property in entity.GetType().GetProperties())
            {
                if (withLists && property.GetIndexParameters().Length == 0 && typeof(IList).IsAssignableFrom(property.PropertyType) && property.PropertyType.IsGenericType)
                    targets.AddRange(((IEnumerable)property.GetValue(entity, null) ?? new object[0]).Cast<object>());
            }
            foreach (var target in targets)
            {
                var property = target.GetType().GetProperty(name);
                if (property != null && property.CanWrite)
                    Set(target, property, value);
            }
        }

        private static void Set(object target, PropertyInfo property, object value)
        {
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            property.SetValue(target, value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type), null);
        }

        private static bool SameKey(object stored, object target, string[] keys)
        {
            return keys.Length > 0 && keys.All(key => Compare(Get(stored, key), Get(target, key)) == 0);
        }

        private static string KeyText(object entity, string[] keys)
        {
            return string.Join(",", keys.Select(key => Convert.ToString(Get(entity, key))));
        }

        /// <summary>
        /// 更新日時を秒単位で振ります。前回の更新日時より必ず後にします。
        /// </summary>
        private static DateTime Now(DateTime previous)
        {
            var now = DateTime.Now;
            now = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, DateTimeKind.Unspecified);
            return now > previous ? now : previous.AddSeconds(1);
        }

        private static string ErrorCode(Type entityType)
        {
            return "PELRINIX_STANDIN_" + entityType.Name;
        }

        private static readonly MethodInfo s_MemberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// エンティティを構成部分とリストごと複製します。保存内容が呼び出し元の変更を受けないようにするためです。
        /// </summary>
        private static object Clone(object source)
        {
            if (source == null || source is string || source.GetType().IsValueType)
                return source;

            var copy = s_MemberwiseClone.Invoke(source, null);
            for (var type = source.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var value = field.GetValue(source);
                    if (value == null || value is string || field.FieldType.IsValueType)
                        continue;
                    if (value is IList && value.GetType().IsGenericType)
                    {
                        var list = (IList)Activator.CreateInstance(value.GetType());
                        foreach (var item in (IList)value)
                            list.Add(Clone(item));
                        field.SetValue(copy, list);
                    }
                    else if (value.GetType().Assembly == source.GetType().Assembly)
                    {
                        field.SetValue(copy, Clone(value));
                    }
                }
            }
            return copy;
        }

        #endregion
    }
}
