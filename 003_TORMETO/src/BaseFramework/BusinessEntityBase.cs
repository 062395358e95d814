/*
 * Gives entity classes value equality by reflection, deep copying, rewriting of string properties,
 * readable ToString output and validation helpers. Equals and CopyTo walk the runtime type chain
 * up to object and handle each level's own declared fields through EqualsShallow or CopyToShallow.
 * Dictionaries, arrays and other collections are handled element by element; field attributes can
 * change how elements are compared or cloned, and class-level CustomIgnoredEntityItemAttribute
 * entries exclude fields by name. Clone builds a new instance of the runtime type and fills it
 * through CopyTo, whose element copies go through CreateClonedObject and may recurse into child
 * entities. EnumerateStringProperties visits public read-write string properties, including those
 * inside lists and child entities, and writes back any non-null string its callback returns.
 */
#region UsingStatements
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Linq;
#endregion

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// BusinessLogicとControllerのエンティティの共通機能
    /// </summary>
    [Serializable()]
    public class BusinessEntityBase : ICloneable
    {
        #region IgnoredOperation enum
        /// <summary>
        /// 強調フィールドの無視する演算式
        /// </summary>
        private enum CustomIgnoredOperation
        {
            /// <summary>
            /// 等値比較演算子
            /// </summary>
            Equals,
            /// <summary>
            /// コピー演算子
            /// </summary>
            Clone
        }

        #endregion

        #region overrride Equals GetHashCode
        /// <summary>
        /// 自身へのハッシュ値を取得します。
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Equals needs the exact runtime type to match, so the type's hash keeps equal
            // instances on equal hash codes, and it does not change when a field changes.
            return this.GetType().GetHashCode();
        }

        /// <summary>
        /// このインスタンスのフィールドを別のインスタンスのフィールドと比較します。
        /// </summary>
        /// <param name="obj">比較対象インスタンス</param>
        /// <returns>等しい場合は<see langword="true"/></returns>
        public override bool Equals(object obj)
        {
            // A null argument is never equal, and returning here also keeps obj.GetType() below
            // from being called on null.
            if (obj == null)
                return false;
            // The exact runtime types must match, so a base-class instance never equals a derived
            // one even when every shared field matches; GetHashCode depends on this rule.
            if (this.GetType() != obj.GetType())
                return false;
            // This class declares no == operator and both operands are typed as base or object, so
            // this is a reference check that skips the field walk when obj is this same instance.
            if (this == obj)
                return true;
            Type type = this.GetType();
            // Each level is compared on its own because EqualsShallow sees only the fields a type
            // declares itself; for a type C deriving from B deriving from BusinessEntityBase, the
            // loop checks C, then B, then BusinessEntityBase, and stops at object.
            while (type != typeof(object))
            {
                // The first level with an unequal field ends the walk with false.
                if (EqualsShallow(type, obj) == false)
                    return false;
                type = type.BaseType;
            }
            //全フィールドが等しかったらtrue
            return true;
        }

        /// <summary>
        /// 対象クラスの浅いレベルの等値比較を行います。
        /// </summary>
        /// <param name="thisType">対象クラス型</param>
        /// <param name="targetObj">比較対象</param>
        /// <returns>等しい場合は<see langword="true"/></returns>
        /// <remarks>
        /// 本メソッドの比較は浅いレベルなので、フィールドのクラス型がBusinessEntityBaseから派生した
        /// 場合でも、そのフィールドの比較はフィールドの型のEqualsによる比較となります。
        /// </remarks>
        private bool EqualsShallow(Type thisType, object targetObj)
        {
            // DeclaredOnly together with Public and NonPublic picks up private fields and
            // auto-property backing fields too, but only those declared directly on thisType.
            BindingFlags bindingAttr = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;   //このクラス自身で定義したパブリック&インターナルインスタンスフィールド
            FieldInfo[] targetFields = thisType.GetFields(bindingAttr);                                                                      //フィールド情報
            object thisValue, targetValue;

            //本クラスで比較を無視するフィールドを取得
            CustomIgnoredEntityItemAttribute[] ignoredAttrs = thisType.GetCustomAttributes(
                typeof(CustomIgnoredEntityItemAttribute), false) as CustomIgnoredEntityItemAttribute[];

            // The same FieldInfo is read from both objects, which works only because Equals has
            // already checked that both share the same runtime type.
            for (int i = 0; i < targetFields.Length; i++)
            {
                thisValue = targetFields[i].GetValue(this);
                targetValue = targetFields[i].GetValue(targetObj);

                // Ignore attributes are read from thisType alone with inherit false, so an
                // attribute on a base class covers only the fields that class itself declares.
                if (ExistsIgnoredField(ignoredAttrs, targetFields[i], CustomIgnoredOperation.Equals))
                {
                    //無視属性があったら比較しないでください
                    continue;
                }

                //もし、絶対に等しいならもう次へ
                if (thisValue == null && targetValue == null)
                {
                    continue;
                }
                if (thisValue == null || targetValue == null)
                {
                    // Exactly one side is null here, since the both-null case has already been
                    // skipped.
                    return false;
                }

                //等値比較属性を取得しておく(特別な比較を行うコンテナやシーケンスフィールドが便利)
                CustomEquatableEntityItemsAttribute equalAttr = null;

                //フィールド型
                if (ReflectionHelper.IsDictionary(targetFields[i]))
                {
                    //辞書コンテナの場合は、基本的にフィールドの参照では等値比較ができないので、
                    //コンテナの値同士をすべて比較してください

                    //フィールドの値はIDictionaryとして扱えます
                    IDictionary thisDic = thisValue as IDictionary;
                    // Both casts succeed because both values come from the same field, whose
                    // declared type implements IDictionary.
                    IDictionary targetDic = targetValue as IDictionary;

                    //個数がちがったら比較するまでもありませんが
                    if (thisDic.Count != targetDic.Count)
                        return false;

                    //値同士を比較してください
                    IDictionaryEnumerator thisDicEnum = thisDic.GetEnumerator();
                    // Pairs are compared by position in each dictionary's enumeration order, so
                    // the same keys must come out in the same order on both sides for the
                    // dictionaries to be equal.
                    IDictionaryEnumerator targetDicEnum = targetDic.GetEnumerator();

                    //特別な比較属性を取得 見つからなかったらnullになります
                    equalAttr = FindCustomAttribute<CustomEquatableEntityItemsAttribute>(targetFields[i]);

                    // The loop only ends through break once both enumerators finish on the same
                    // step; any earlier mismatch returns false.
                    while (true)
                    {
                        // Both MoveNext calls run on every pass so the two enumerators stay in
                        // step even when one of them is already exhausted.
                        bool thisEnumlatingSucceed = thisDicEnum.MoveNext();
                        bool targetEnumlatingSucceed = targetDicEnum.MoveNext();
                        //ふたつの列挙結果が等しくなかったら等しくない
                        if (thisEnumlatingSucceed != targetEnumlatingSucceed)
                            return false;
                        //ふたつの列挙に関してループが終了したら、そこにおけた要素をすべて比較した
                        if ((thisEnumlatingSucceed && targetEnumlatingSucceed) == false)
                            break;
                        //各要素の一意なキーがちがったら等しくない
                        if (thisDicEnum.Key.Equals(targetDicEnum.Key) == false)
                            return false;
                        //caution:各要素のValue側はnullを許容する
                        //Valueがnullの場合は、相手側のValueもnullであるかを比較する
                        if (thisDicEnum.Value == null ? targetDicEnum.Value != null :
                            EqualsByAttribute(thisDicEnum.Value, targetDicEnum.Value, equalAttr) == false)
                        {
                            // A null value on this side matches only a null value on the other
                            // side under the same key.
                            return false;
                        }
                    }
                }
                else if (ReflectionHelper.IsEnumerable(targetFields[i]))
                {
                    //要素を順番に比較し、個数の違いは列挙の終了位置で判定します
                    IEnumerator thisEnum = (thisValue as IEnumerable).GetEnumerator();
                    // Arrays and lists end up in this branch, while dictionaries never do because
                    // they are tested first; a count mismatch shows as one enumerator ending
                    // early, e.g. [1,2] against [1,2,3] fails on the third MoveNext.
                    IEnumerator targetEnum = (targetValue as IEnumerable).GetEnumerator();

                    //特別な比較属性を取得 見つからなかったらnullになります
                    equalAttr = FindCustomAttribute<CustomEquatableEntityItemsAttribute>(targetFields[i]);

                    while (true)
                    {
                        bool thisEnumlatingSucceed = thisEnum.MoveNext();
                        bool targetEnumlatingSucceed = targetEnum.MoveNext();
                        //ふたつの列挙結果が等しくなかったら等しくない
                        if (thisEnumlatingSucceed != targetEnumlatingSucceed)
                            return false;
                        //ふたつの列挙に関してループが終了したら、そこにおけた要素をすべて比較した
                        if ((thisEnumlatingSucceed && targetEnumlatingSucceed) == false)
                            break;
                        //caution:要素はnullを許容する
                        if (thisEnum.Current == null ? targetEnum.Current != null :
                            EqualsByAttribute(thisEnum.Current, targetEnum.Current, equalAttr) == false)
                        {
                            // As with dictionary values, a null element here matches only a null
                            // element at the same position on the other side.
                            return false;
                        }
                    }
                }
                else
                {
                    //それ以外はフィールドの値のEqualsで比較します
                    if (thisValue.Equals(targetValue) == false)
                        return false;
                }
            }
            //全フィールドが等しかったらtrue
            return true;
        }

        /// <summary>
        /// 指定属性のフィールドを検索します。
        /// </summary>
        /// <typeparam name="TAttribute">検索するカスタム属性型</typeparam>
        /// <param name="field">検索対象フィールド情報</param>
        /// <returns>保持する場合はattribute、保持しない場合はnull</returns>
        private static TAttribute FindCustomAttribute<TAttribute>(FieldInfo field) where TAttribute : Attribute
        {
            // With inherit false the attribute must sit on the field itself;
            // Attribute.GetCustomAttribute throws AmbiguousMatchException when more than one
            // instance of that attribute is applied.
            Attribute attr = Attribute.GetCustomAttribute(field, typeof(TAttribute), false);
            if (attr == null)
                return null;
            // The result is null when the field carries no such attribute, and callers then fall
            // back to plain Equals or the default cloning path.
            return attr as TAttribute;
        }

        /// <summary>
        /// 指定属性が存在するかを確認 + 指定属性が指定の操作で適用されるか確認 + フィールド名が一致するか確認
        /// </summary>
        /// <param name="ignoredAttrs">チェック対象の無視属性一覧を含む配列</param>
        /// <param name="field">チェック対象のフィールド</param>
        /// <param name="op">対象の操作(何を適用するか)</param>
        /// <returns>指定属性が存在して 指定属性が指定の操作で適用されて フィールド名が一致していればtrue 以外はfalse</returns>
        private static bool ExistsIgnoredField(
            CustomIgnoredEntityItemAttribute[] ignoredAttrs, FieldInfo field, CustomIgnoredOperation op)
        {
            // ignore decides whether a name-matched attribute covers the requested operation,
            // through its EqualsOperation flag for comparing or its CloneOperation flag for
            // copying.
            Func<CustomIgnoredEntityItemAttribute, bool> ignore = (attr) =>
            {
                return (op == CustomIgnoredOperation.Equals && attr.EqualsOperation)
                    || (op == CustomIgnoredOperation.Clone && attr.CloneOperation);
            };
            // True as soon as any class-level attribute both names this field and covers op, so
            // two attributes for one field, each covering one operation, combine.
            return Array.Exists(ignoredAttrs, (attr) =>
            {
                string fieldname = attr.FieldName;
                // An exact name match is tried first, whether or not the configured name starts
                // with m_.
                if (fieldname == field.Name)
                {
                    return ignore(attr);
                }
                else if (fieldname.StartsWith(@"m_", StringComparison.Ordinal) == false)
                {
                    //m_接頭辞なしで指定された場合は、m_付きフィールドと
                    //自動実装プロパティのバッキングフィールドも対象とします

                    string mfieldNormal = string.Format("m_{0}", fieldname);
                    // Example: FieldName "Price" matches the fields Price, m_Price and
                    // <Price>k__BackingField, while FieldName "m_Price" matches only the field
                    // m_Price.
                    string mfieldGenerated = string.Format("<{0}>k__BackingField", fieldname);
                    //次候補がmフィールドだったらチェック
                    if ((mfieldNormal == field.Name) || (mfieldGenerated == field.Name))
                    {
                        return ignore(attr);
                    }
                }
                // The attribute names some other field, so this attribute does not exclude the
                // current field.
                return false;
            });
        }

        /// <summary>
        /// 等値比較属性に従って2つの値を比較します。
        /// </summary>
        /// <param name="thisValue">比較元の値</param>
        /// <param name="targetValue">比較対象の値</param>
        /// <param name="equalAttr">等値比較属性</param>
        /// <returns>等しい場合は<see langword="true"/></returns>
        private static bool EqualsByAttribute(object thisValue, object targetValue, CustomEquatableEntityItemsAttribute equalAttr)
        {
            // With no attribute on the field, the element's own Equals decides at the end.
            if (equalAttr != null)
            {
                // An attribute with no Type, or with typeof(object), means reference identity, so
                // two distinct child entities with equal fields compare unequal here.
                if ((equalAttr.Type == null) || (equalAttr.Type == typeof(object)))
                {
                    //型指定なしの場合は参照の等値比較
                    return thisValue == targetValue;
                }
                else if (equalAttr.Type == typeof(IEntityId))
                {
                    //IDによる比較
                    IEntityId thisId = thisValue as IEntityId;
                    IEntityId targetId = targetValue as IEntityId;
                    // If either element does not implement IEntityId, control falls through to the
                    // plain Equals at the end.
                    if (thisId != null && targetId != null)
                    {
                        // Only the Id values are compared, so elements with the same Id but
                        // different other fields count as equal.
                        return thisId.Id == targetId.Id;
                    }
                }
                else if (equalAttr.Type == typeof(ICustomEquatable))
                {
                    //カスタム等値比較を呼び出し
                    ICustomEquatable custom = thisValue as ICustomEquatable;
                    // If thisValue does not implement ICustomEquatable, the plain Equals below is
                    // used instead.
                    if (custom != null)
                    {
                        return custom.CustomizedEquals(targetValue);
                    }
                }
            }
            // thisValue is never null here because every caller handles null elements before
            // calling this method.
            return thisValue.Equals(targetValue);
        }
        #endregion

        #region virtual MustOverride Clone
        /// <summary>
        /// 指定したオブジェクトに対して、フィールドをコピーします。
        /// </summary>
        /// <param name="obj">コピー先インスタンス</param>
        protected virtual void CopyTo(object obj)
        {
            //一番目のクラスはおそらく、このクラス(BusinessEntityBase)もしくは派生クラスだと思う
            Type classType = this.GetType();
            // obj must not be null, and the walk follows the target's type chain rather than this
            // one's.
            Type coreType = obj.GetType();
            //object以外のとき
            while (coreType != typeof(object))
            {
                //脚注:typeがthisの型またはその基底クラスのときのみCopyToShallowする
                if (coreType == classType || classType.IsSubclassOf(coreType))
                {
                    // Only levels shared by both types are copied; if this is a C deriving from B
                    // and obj is a B, the B and BusinessEntityBase fields are copied, and a level
                    // that exists only in the target is skipped.
                    CopyToShallow(coreType, obj);
                }
                // Moving to BaseType eventually reaches object and ends the loop.
                coreType = coreType.BaseType;
            }
        }

        /// <summary>
        /// クラス Type で定義される直接のフィールドのみをコピーします。
        /// </summary>
        /// <param name="thisType">コピー対象クラスタイプ</param>
        /// <param name="targetObj">コピー先インスタンス</param>
        private void CopyToShallow(Type thisType, object targetObj)
        {
            // These are the same flags as in EqualsShallow, so copying and comparing see the same
            // per-level fields, private ones included.
            BindingFlags bindingAttr = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;   //このクラス自身で定義したパブリック&インターナルインスタンスフィールド
            FieldInfo[] thisFields = thisType.GetFields(bindingAttr);

            //本クラスでコピーを無視するフィールドを取得
            CustomIgnoredEntityItemAttribute[] ignoredAttrs = thisType.GetCustomAttributes(
                typeof(CustomIgnoredEntityItemAttribute), false) as CustomIgnoredEntityItemAttribute[];

            //コピー対象フィールドを1つ1つコピーする
            for (int i = 0; i < thisFields.Length; i++)
            {
                // thisValue is read before the ignore test but is unused when the field turns out
                // to be ignored.
                object thisValue = thisFields[i].GetValue(this);
                Type fieldType = thisFields[i].FieldType;

                // An ignored field keeps whatever value the target instance already holds.
                if (ExistsIgnoredField(ignoredAttrs, thisFields[i], CustomIgnoredOperation.Clone))
                {
                    //無視属性があったらコピーしないでください
                    continue;
                }

                if (thisValue == null)
                {
                    // A null source value is written through, so an existing target value for this
                    // field is cleared.
                    thisFields[i].SetValue(targetObj, null);
                }
                else
                {
                    CustomClonableEntityItemsAttribute cloneAttr = null;

                    if (ReflectionHelper.IsDictionary(thisFields[i]))
                    {
                        // A fresh dictionary of the field's declared type is built with its
                        // parameterless constructor, so that type must be concrete; the source
                        // dictionary is never shared with the target.
                        IDictionary newDicValue = Activator.CreateInstance(fieldType) as IDictionary;
                        //クローン化属性を取得
                        cloneAttr = FindCustomAttribute<CustomClonableEntityItemsAttribute>(thisFields[i]);

                        // Entries are added in the source's enumeration order; a duplicate key
                        // cannot occur because they come from one dictionary.
                        foreach (DictionaryEntry entry in (thisValue as IDictionary))
                        {
                            //任意系要素はobject型
                            object cloned = entry.Value == null ? null : CreateClonedObject(entry.Value, cloneAttr);
                            // Keys are shared rather than cloned, and a null value is kept as
                            // null.
                            newDicValue.Add(entry.Key, cloned);
                        }
                        // The target's previous dictionary, if any, is replaced rather than merged
                        // into.
                        thisFields[i].SetValue(targetObj, newDicValue);
                    }
                    else if (ReflectionHelper.IsArray(thisFields[i]))
                    {
                        //フィールドがT[]のときは、そのまま代入すると
                        //参照コピーが行われてしまうので、コピーオブジェクトを作成して
                        //コピー先のフィールドに代入しないといけない
                        Array thisArray = thisValue as Array;

                        //要素の型で新しい配列を作成
                        Array newArrayValue = Array.CreateInstance(fieldType.GetElementType(), thisArray.Length);

                        //クローン化属性を取得
                        cloneAttr = FindCustomAttribute<CustomClonableEntityItemsAttribute>(thisFields[i]);

                        //配列の各要素のクローンを設定
                        for (int index = 0; index < thisArray.Length; index++)
                        {
                            // A null element stays null because the new array starts with all
                            // default values; a reference element that CreateClonedObject cannot
                            // handle is also stored as null.
                            if (thisArray.GetValue(index) != null)
                            {
                                object cloned = CreateClonedObject(thisArray.GetValue(index), cloneAttr);
                                // Each element is stored at the same index, so the copy keeps the
                                // source's length and order.
                                newArrayValue.SetValue(cloned, index);
                            }
                        }
                        // Arrays are tested after dictionaries but before the broader enumerable
                        // check, since arrays also implement IEnumerable.
                        thisFields[i].SetValue(targetObj, newArrayValue);
                    }
                    else if (ReflectionHelper.IsEnumerable(thisFields[i]))
                    {
                        /*
                         * IEnumerableはAddメソッドが定義されていないので代わりに
                         *   generic        : 型引数を受け取るAddメソッド
                         *   non generic    : IList.Add(object)
                         * を呼び出して要素を追加する
                         */

                        object newEnumeratedValue = Activator.CreateInstance(fieldType);
                        // invokeTarget stays null when no suitable Add exists, and the new
                        // collection is then assigned empty.
                        MethodInfo invokeTarget = null;
                        // fieldType is the field's declared type, which Activator has just
                        // instantiated, so it must be concrete with a parameterless constructor.
                        if (fieldType.IsGenericType)
                        {
                            // Only the first type argument is used to find Add; for List<string>
                            // this finds Add(string).
                            Type genericPlacedType = fieldType.GetGenericArguments()[0];
                            // GetMethod returns null when the type has no public Add taking
                            // exactly that parameter type.
                            invokeTarget = fieldType.GetMethod("Add", new Type[] { genericPlacedType });
                        }
                        else
                        {
                            //non genericで旧式な
                            invokeTarget = fieldType.GetInterface(typeof(IList).ToString()).GetMethod("Add", new Type[] { typeof(object) });
                        }

                        //要素の追加処理
                        if (invokeTarget != null)
                        {
                            //クローン化属性を取得
                            cloneAttr = FindCustomAttribute<CustomClonableEntityItemsAttribute>(thisFields[i]);

                            IEnumerable thisEnumerable = thisValue as IEnumerable;
                            // Items are added in source enumeration order, and null items are
                            // added as null.
                            foreach (var item in thisEnumerable)
                            {
                                object newEnumeratedItem = null;
                                //要素ない場合はnull
                                if (item != null)
                                {
                                    newEnumeratedItem = CreateClonedObject(item, cloneAttr);
                                }
                                // Invoke passes the cloned item in an argument array, as
                                // MethodInfo.Invoke requires.
                                invokeTarget.Invoke(newEnumeratedValue, new object[] { newEnumeratedItem });
                            }
                        }
                        // The new collection is assigned even when no Add method was found,
                        // leaving the target with an empty collection.
                        thisFields[i].SetValue(targetObj, newEnumeratedValue);
                    }
                    else
                    {
                        // IsSubclassOf is false for BusinessEntityBase itself, so a field declared
                        // exactly as BusinessEntityBase goes to the plain assignment branch and
                        // shares the reference.
                        if (fieldType.IsSubclassOf(typeof(BusinessEntityBase)))
                        {
                            //単純なフィールドがBusinessEntityBase派生クラスのときは
                            //コピー先のフィールドを使い(なければ作成し)
                            //そこへCopyToをしてください
                            BusinessEntityBase thisChild = thisValue as BusinessEntityBase;
                            // An existing target child is reused and filled in place, so other
                            // references to that child object see the copied values.
                            object targetEntityField = thisFields[i].GetValue(targetObj);
                            if (targetEntityField == null)
                            {
                                // The new child is created at the field's declared type; because
                                // CopyTo walks the target's chain, a more derived source child
                                // only has the levels of the declared type copied.
                                targetEntityField = Activator.CreateInstance(fieldType);
                            }
                            // This recursion copies the child's own collections and nested
                            // entities by the same rules.
                            thisChild.CopyTo(targetEntityField);
                            // Writing the field back matters when the child was just created; for
                            // a reused child it stores the same reference again.
                            thisFields[i].SetValue(targetObj, targetEntityField);
                        }
                        else
                        {
                            //浅いコピーで大丈夫ですー
                            thisFields[i].SetValue(targetObj, thisValue);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 指定フィールドから指定クローン化属性でクローンオブジェクトを作成します。
        /// </summary>
        /// <param name="targeObj">クローン対象</param>
        /// <param name="cloneAttr">クローン化属性</param>
        /// <returns>クローンオブジェクト</returns>
        private static object CreateClonedObject(object targeObj, CustomClonableEntityItemsAttribute cloneAttr)
        {
            // targeObj must be non-null; callers filter nulls out.
            Type targeType = targeObj.GetType();
            // clonedObj stays null until one of the steps below produces a copy, and the checks
            // run in a fixed order: value types, then the attribute, then child entities, then
            // ICloneable.
            object clonedObj = null;
            // Primitives and enums are value types as well, so every value-type element returns
            // the same boxed object, and storing it into an array or collection copies the value.
            if (targeType.IsPrimitive || targeType.IsValueType || targeType.IsEnum)
            {
                clonedObj = targeObj;
            }

            // The clone attribute is only consulted for reference-type elements, since value types
            // were handled above.
            if ((clonedObj == null) && (cloneAttr != null))
            {
                // An attribute with no Type, or with typeof(object), means the copy shares the
                // same element reference.
                if ((cloneAttr.Type == null) || (cloneAttr.Type == typeof(object)))
                {
                    //型指定なしの場合は参照をそのまま使用
                    clonedObj = targeObj;
                }
                else if (cloneAttr.Type == typeof(ICustomClonable))
                {
                    //属性の型指定がカスタムクローンインターフェースだったら
                    ICustomClonable custom = targeObj as ICustomClonable;
                    // An element that does not implement ICustomClonable falls through to the
                    // entity and ICloneable steps below.
                    if (custom != null)
                    {
                        //カスタムクローン化を呼び出し
                        clonedObj = custom.CustomizedClone();
                    }
                }
            }

            // This is the default path for reference elements without a usable attribute.
            if (clonedObj == null)
            {
                BusinessEntityBase child = targeObj as BusinessEntityBase;
                if (child != null)
                {
                    //子要素か
                    clonedObj = Activator.CreateInstance(targeType);
                    // A new instance of the element's runtime type is filled through CopyTo, which
                    // copies every level of its chain.
                    child.CopyTo(clonedObj);
                }
            }

            // String elements are handled here, since string implements ICloneable.
            if (clonedObj == null)
            {
                //子要素もBusinessEntityBaseだとは限らない(SortedListなど)
                ICloneable cloneable = targeObj as ICloneable;
                if (cloneable != null)
                {
                    clonedObj = cloneable.Clone();
                }
            }

            // Null when no step applies, and callers store that null in the copy in place of the
            // element.
            return clonedObj;
        }
        #endregion
        #region Addin
        /// <summary>
        /// XMLから取得した文字列を補正します。
        /// </summary>
        public void CorrectFromXml()
        {
            //BusinessEntityBaseを継承する全クラスの全プロパティを対象
            EnumerateStringProperties(null, (prop, str) =>
            {
                // A null string is left untouched, because a null result tells
                // EnumerateStringPropertyCore not to write back; otherwise "a\nb" becomes "ab", or
                // "a" + Environment.NewLine + "b" when the property carries AllowNewLineAttribute.
                if (str == null)
                    return null;
                //基本的に、プロパティ表示で非対応の改行文字("\n"単体の方)を破棄する
                //しかし、AllowNewLineAttribute属性がついた場合は、Environment.NewLineに変換する
                return prop.GetCustomAttribute(typeof(AllowNewLineAttribute)) == null ?
                        str.Replace("\n", string.Empty) : str.Replace("\n", Environment.NewLine);
            });
        }

        /// <summary>
        /// ドリーム2.1で使用できない文字が含まれているかを取得します。
        /// </summary>
        /// <param name="value">使用できない文字が含まれる最初の文字列を設定します。</param>
        /// <returns>このインスタンスの文字列に1つ以上ドリーム2.1で使用できないかを判定する値</returns>
        /// <remarks>ドリーム2.1で使用できない文字とは。現時点ではサロゲートペア領域を示します。</remarks>
        public bool ExistsUnusableStringOnDream21(out string value)
        {
            // value stays null when no property string matches.
            value = null;
            //使用できない文字を含む文字列を保持
            List<string> targets = new List<string>();

            //ignore対象かの判定メソッド
            Func<Type, bool> enumerateFor = (type) =>
            {
                // The type-level attribute excludes an entity, and since this filter is passed
                // into the recursion, each nested entity whose own type carries the attribute is
                // skipped too.
                return (type.GetCustomAttribute(typeof(IgnoreUnusableStringOnDream21Attribute)) == null);
            };
            EnumerateStringProperties(enumerateFor, (prop, str) =>
            {
                string unusable;
                // Every matching string is collected even though only the first one is reported;
                // the out value from StringTool is not used.
                if (StringTool.ExistsSupplementaryPlane(str, out unusable))
                    targets.Add(str);
                //文字列は変更しないのでnullを返します
                return null;
            });
            // Any is true only if at least one visited string matched.
            bool existsAnyTargets = targets.Any();
            if (existsAnyTargets)
            {
                // The first match in property-visiting order is reported, with child entities and
                // list elements visited where their property comes.
                value = targets.First();
            }
            return existsAnyTargets;
        }

        /// <summary>
        /// このインスタンスのフィールドのうち
        /// 文字列型のフィールド値に対して操作を適用できるかを行います
        /// </summary>
        /// <param name="enumerateFor">null以外の場合。指定した型のフィールドのみ処理対象にできます</param>
        /// <param name="correnctStringProperty">列挙対象の文字列プロパティに対して、正規化を行うメソッド</param>
        protected void EnumerateStringProperties(
            Func<Type, bool> enumerateFor, Func<PropertyInfo, string, string> correnctStringProperty)
        {
            // Only public instance properties are considered, which GetProperties also returns
            // when they are inherited.
            const BindingFlags bfOnProperty = BindingFlags.Instance | BindingFlags.Public;
            Type thisType = this.GetType();
            // The filter is applied to this instance's runtime type; rejecting it skips all of its
            // properties and any child entities they hold.
            if ((enumerateFor != null) && (enumerateFor(thisType) == false))
            {
                //ignore対象検出
                return;
            }
            PropertyInfo[] thisProperties = thisType.GetProperties(bfOnProperty);
            foreach (PropertyInfo thisProp in thisProperties)
            {
                // Properties lacking either a getter or a setter are skipped, so strings behind
                // read-only properties are never visited.
                if (thisProp.CanRead && thisProp.CanWrite)
                {
                    // Each property is handled with this instance as the write-back target.
                    EnumerateStringProperty(this, thisProp, enumerateFor, correnctStringProperty);
                }
            }
        }

        /// <summary>
        /// BusinessEntityの指定Property(1つのみ対象)を列挙を行います
        /// </summary>
        /// <param name="target">列挙対象プロパティ かつ 操作適用対象インスタンス</param>
        /// <param name="memberProp">列挙対象プロパティ情報</param>
        /// <param name="enumerateFor">nullでない場合、この値に一致する型のフィールドのみ処理対象にできます</param>
        /// <param name="correctStringProperty">列挙対象の文字列プロパティに対して、正規化を行うメソッド</param>
        private static void EnumerateStringProperty(
            object target, PropertyInfo memberProp, Func<Type, bool> enumerateFor, Func<PropertyInfo, string, string> correctStringProperty)
        {
            //IList以外暗黙的にキャストできないのでIList
            if (ReflectionHelper.IsEnumerable(memberProp))
            {
                // IsEnumerable excludes string, so only collection-typed properties come here; a
                // null value or a collection that does not implement IList, such as a dictionary,
                // is left alone.
                IList propValue = memberProp.GetValue(target, null) as IList;
                if (propValue != null)
                {
                    for (int i = 0; i < propValue.Count; i++)
                    {
                        // Each element is passed with its index so a rewritten string can be
                        // stored back at the same list position.
                        EnumerateStringPropertyCore(propValue, memberProp, i, propValue[i], enumerateFor, correctStringProperty);
                    }
                    // This return only exits early; the method ends after this branch anyway.
                    return;
                }
            }
            else
            {
                // The property value is read and passed with index -1, which makes the Core method
                // write back through the property setter.
                object propValue = memberProp.GetValue(target, null);
                EnumerateStringPropertyCore(target, memberProp, -1, propValue, enumerateFor, correctStringProperty);
            }
        }

        /// <summary>
        /// 指定値が持つ文字列を特殊処理します
        /// </summary>
        /// <param name="target">列挙対象プロパティ かつ 操作適用対象インスタンス</param>
        /// <param name="memberProp">列挙対象プロパティ情報</param>
        /// <param name="listIndex">指定インデックスがIListの場合、対象指定インデックス(IListでない場合は-1)</param>
        /// <param name="value">列挙対象プロパティの値</param>
        /// <param name="enumerateFor">nullでない場合、この値に一致する型のフィールドのみ処理対象にできます</param>
        /// <param name="correctStringProperty">列挙対象の文字列プロパティに対して、正規化を行うメソッド</param>
        private static void EnumerateStringPropertyCore(
            object target, PropertyInfo memberProp, int listIndex, object value,
            Func<Type, bool> enumerateFor, Func<PropertyInfo, string, string> correctStringProperty)
        {
            // At most one branch below applies, tried in the order entity, string, then list;
            // other values such as numbers are ignored.
            BusinessEntityBase child = value as BusinessEntityBase;
            string propString = value as string;
            IList propList = value as IList;

            // A child entity is processed through its own properties, and the filter is checked
            // against the child's type.
            if (child != null)
            {
                //BusinessEntityBaseならば再帰呼出し
                child.EnumerateStringProperties(enumerateFor, correctStringProperty);
                return;
            }
            else if (propString != null)
            {
                //文字列(ISerializableでありIEnumerable)
                propString = correctStringProperty(memberProp, propString);
                // A null result from the callback leaves the value unchanged, which is how
                // read-only callbacks avoid any writes.
                if (propString != null)
                {
                    // A non-negative index means target is the list that holds this string, not
                    // the entity.
                    if (0 <= listIndex)
                    {
                        (target as IList)[listIndex] = propString;
                    }
                    else
                    {
                        // The rewritten string goes through the property's setter on the entity.
                        memberProp.SetValue(target, propString, null);
                    }
                    return;
                }
            }
            else if (propList != null)
            {
                // Nested lists are walked recursively with the inner list as the target, while
                // memberProp stays the outer property, so callbacks see that outer property's
                // attributes.
                for (int i = 0; i < propList.Count; i++)
                {
                    EnumerateStringPropertyCore(propList, memberProp, i, propList[i], enumerateFor, correctStringProperty);
                }
                return;
            }
            //それ以外の値は処理対象外
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// このインスタンスのコピーを作成します。
        /// </summary>
        public virtual object Clone()
        {
            // The runtime type needs a parameterless constructor for Activator to create the copy.
            object _entityClone = Activator.CreateInstance(this.GetType());
            // CopyTo is virtual, so a derived override decides what is copied into the new
            // instance.
            this.CopyTo(_entityClone);
            return _entityClone;
        }
        #endregion

        #region DataContractSerializer
        /// <summary>
        /// DataContractSerializerによるディープコピー
        /// </summary>
        /// <returns>クローンオブジェクト</returns>
        public virtual object CloneBySerializer()
        {
            //シリアライザ用意
            DataContractSerializer serializer = new DataContractSerializer(this.GetType());

            //メモリストリームに書く
            using (MemoryStream ms = new MemoryStream())
            {
                //ストリームはライタを閉じても開いたままにする
                using (XmlDictionaryWriter writer = XmlDictionaryWriter.CreateBinaryWriter(ms, null, null, false))
                {
                    //実際にシリアライズ
                    serializer.WriteObject(writer, this);
                    // The writer was created with ownsStream false so the MemoryStream stays open
                    // after it is disposed, and Flush pushes every byte into the stream before it
                    // is rewound and read.
                    writer.Flush();
                }

                //読み込み側の準備
                ms.Position = 0;

                // Reading starts from the rewound stream; Max quotas keep large graphs from being
                // rejected by reader size limits, and the result is a separate object graph.
                using (XmlDictionaryReader reader = XmlDictionaryReader.CreateBinaryReader(ms, XmlDictionaryReaderQuotas.Max))
                {
                    //返す
                    return serializer.ReadObject(reader);
                }
            }
        }
        #endregion

        #region ToStringオーバーライド
        /// <summary>
        /// ToStringオーバーライドして上げます。
        /// Entiyに対して、ToStringしたときに、わかりやすい文字列を取得する為の実装
        /// リフレクションを用いているため、計算コストが高いのに注意してください
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // This variable is captured by the lambda and reassigned for each matching property,
            // which works because ForEach runs the calls one after another.
            ToStringParameterAttribute toStringParameter;
            Type thisType = this.GetType();

            //プロパティを取得
            PropertyInfo[] pInfos = thisType.GetProperties(BindingFlags.Public | BindingFlags.Instance);

            //ToStringParameter属性探索対象を抽出する
            Type attrType = typeof(ToStringParameterAttribute);

            // Properties are appended in the order GetProperties returns them, separated by single
            // spaces.
            StringBuilder entityText = new StringBuilder();
            //探索
            Array.ForEach(pInfos, (propInfo) =>
                {
                    //ToStringParameter属性が設定されていて かつ getterが定義されていれば
                    if (propInfo.IsDefined(attrType, true) && propInfo.CanRead)
                    {
                        // The property name is used unless the attribute supplies a non-empty
                        // Caption.
                        string name = propInfo.Name;
                        Type propType = propInfo.PropertyType;

                        //プロパティ型がサポート対象の型であれば
                        if (IsToStringSupportedType(propType))
                        {
                            // inherit true lets the attribute be found when it is declared on an
                            // overridden base property, and the first instance found is the one
                            // used.
                            toStringParameter = propInfo.GetCustomAttributes(attrType, true)[0] as ToStringParameterAttribute;
                            //Getterの実行
                            //獲得属性にCaptionが指定されている場合はその文字列を採用します
                            if (String.IsNullOrEmpty(toStringParameter.Caption) == false)
                            {
                                name = toStringParameter.Caption;
                            }
                            object value = propInfo.GetValue(this, null);
                            string strValue = (String.Empty);

                            // A null value is shown as the literal text (null).
                            if (value == null)
                            {
                                strValue = ("(null)");
                            }
                            else
                            {
                                // This default text is replaced below for enums, IntDate and
                                // IntTime.
                                strValue = value.ToString();
                                if (propType.IsEnum)
                                {
                                    //列挙型
                                    strValue = Enum.GetName(propType, value);
                                }
                                else if (propType == typeof(IntDate))
                                {
                                    IntDate intDateInstance = (IntDate)value;
                                    // IntDate is formatted through its own ToString with the
                                    // pattern yyyy/MM/dd.
                                    strValue = (intDateInstance.ToString("yyyy/MM/dd"));
                                }
                                else if (propType == typeof(IntTime))
                                {
                                    IntTime intTimeInstance = (IntTime)value;
                                    // Minute and second are zero-padded to two digits but the hour
                                    // is not, so Hour 9, Minute 5, Second 0 gives "9:05:00".
                                    strValue = (string.Format("{0}:{1:D2}:{2:D2}", intTimeInstance.Hour, intTimeInstance.Minute, intTimeInstance.Second));
                                }
                            }

                            /* MEMO:
                             * +演算で文字列結合すると、見えないトコロで大量のオブジェクトインスタンスが生成されることに気をつけて下さい */
                            if (0 < entityText.Length)
                            {
                                // Example output: "Id=3 Name=abc", with a separator added only
                                // after the first pair.
                                entityText.Append(" ");
                            }
                            //Formatで文字列連結緒よりパフォーマンスを"若干"高める
                            entityText.AppendFormat("{0}={1}", name, strValue);
                        }
                    }
                }
            );

            //文字列化
            if (0 < entityText.Length)
            {
                // The built text is returned only when at least one property qualified; otherwise
                // object's ToString yields the type name.
                return entityText.ToString();
            }
            else
            {
                //存在しない場合
                return base.ToString();
            }
        }

        /// <summary>
        /// プロパティ型がToStringでサポートされている型かを判断します。
        /// </summary>
        /// <param name="propertyType">判断対象の型情報</param>
        /// <returns>判断対象の型がToStringでサポートされている型 = true 判断対象の型がToStringでサポートされていない型 = false</returns>
        private static bool IsToStringSupportedType(Type propertyType)
        {
            // プリミティブ型およびEnumはサポート対象
            if (propertyType.IsPrimitive || propertyType.IsEnum)
            {
                // Primitives cover bool, char and the built-in numeric types except decimal;
                // Nullable<T> and other structs are not supported.
                return true;
            }

            // 判定用の配列作成
            Type[] supportedTypes = { typeof(String), typeof(decimal), typeof(IntDate), typeof(IntTime) };
            // StringとdecimalとIntDateとIntTimeはサポート対象
            return Array.Exists(supportedTypes, supportedType => supportedType == propertyType);
        }
        #endregion

        #region ValidationHelperメソッド
        /// <summary>
        /// 〇〇ValidationItemで使用されるヘルパメソッド。
        /// </summary>
        /// <param name="throwOnError">エンティティ例外が発生した場合、即時スローする場合はtrue,そうでない場合はfalse</param>
        /// <param name="validatePredicate">トライブロックに対応するアクション</param>
        /// <returns>例外が発生しなかった場合はTrue、そうでなかった場合はFalse</returns>
        protected internal static bool ValidateItemHelper(bool throwOnError, Action validatePredicate)
        {
            // throwOnErrorがFalseの場合はエラーをスローせず、結果を戻り値で返します。
            bool returnValue = false;

            // The argument check throws TormetoBEException even when throwOnError is false.
            if (validatePredicate == null)
            {
                throw new TormetoBEException("validatePredicateにnullを指定することはできません。");
            }

            // Only TormetoBEException is caught; any other exception from the action always
            // propagates, whatever throwOnError says.
            try
            {
                // The action runs once, and true is recorded only if it finishes without throwing.
                validatePredicate.Invoke();
                returnValue = true;
            }
            catch (TormetoBEException)
            {
                // With throwOnError true, the original exception is rethrown with its stack trace
                // kept.
                if (throwOnError == true)
                {
                    //throwOnError == trueの場合処理を中断してリスローする
                    throw;
                }
            }
            // false is returned only when the action threw a TormetoBEException and throwOnError
            // was false.
            return returnValue;
        }

        /// <summary>
        /// 複数の検証を順に行うヘルパメソッド。最初に失敗した検証で止まります。
        /// </summary>
        /// <param name="throwOnError">エンティティ例外が発生した場合、即時スローする場合はtrue,そうでない場合はfalse</param>
        /// <param name="validatePredicates">トライブロックに対応するアクション</param>
        /// <returns>例外が発生しなかった場合はTrue、そうでなかった場合はFalse</returns>
        protected internal static bool ValidateItemHelper(bool throwOnError, params Action[] validatePredicates)
        {
            // A null array throws TormetoBEException whatever throwOnError says.
            if (validatePredicates == null)
            {
                throw new TormetoBEException("validatePredicateにnullを指定することはできません。");
            }
            // Actions run in array order, and an empty array returns true.
            foreach (Action validatePredicate in validatePredicates)
            {
                // A single Action argument binds to the non-params overload, so each action gets
                // its own try/catch, and a null element throws TormetoBEException there.
                if (!ValidateItemHelper(throwOnError, validatePredicate))
                {
                    // Later actions are not run after the first failure.
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
