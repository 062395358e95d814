/*
 * Holds one search criterion: a caption, an operator, and either a single Value or a Collection of
 * values. The Set methods choose the operator and store the operands. Validate then picks which
 * operands to check by operator and hands each one to ValidateValue, which subclasses override
 * with type-specific rules. Failures are raised as TormetoBEException, which BEValidator turns
 * into message text. CopyTo transfers the criterion, but not the caption, to another instance of
 * the same T.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORMETO.BaseFramework.Common
{
    /// <summary>
    /// 検索条件を格納するジェネリッククラス
    /// </summary>
    /// <typeparam name="T">扱うデータの型</typeparam>
    public class BEConditionParameter<T> : ITormetoBEValidatable
    {
        /// <summary>
        /// 項目名
        /// </summary>
        public string Caption { get; }

        /// <summary>
        /// 設定値の取得/設定
        /// 一致、不一致、より大きい、以上、より小さい、以下、前方一致、あいまい検索で使用
        /// </summary>
        public T Value { get; private set; }

        /// <summary>
        /// 条件値のコレクションの取得/設定
        /// コレクション一致、コレクション不一致、範囲検索で使用
        /// </summary>
        public List<T> Collection { get; private set; } = new List<T>();

        /// <summary>
        /// 演算子の取得/設定
        /// </summary>
        public WhereQueryOperator Operator { get; private set; }

        /// <summary>
        /// 値のチェックを行うデリゲート
        /// </summary>
        protected Action<T> ValidateAction { get; }

        /// <summary>
        /// 範囲検索（開始）で等しい値を含むかどうかを取得/設定する
        /// </summary>
        public bool EqualFrom { get; private set; } = true;

        /// <summary>
        /// 範囲検索（終了）で等しい値を含むかどうかを取得/設定する
        /// </summary>
        public bool EqualTo { get; private set; } = true;

        /// <summary>
        /// 検索項目を初期化します。
        /// </summary>
        /// <param name="caption">項目名</param>
        public BEConditionParameter(string caption)
        {
            // Caption is the only state set here. Operator stays at its default until a Set method
            // is called, and EqualFrom and EqualTo start true.
            this.Caption = caption;
        }

        /// <summary>
        /// 妥当性チェックを行います。
        /// </summary>
        public virtual void Validate()
        {
            // Operators not listed below fall through with no check at all.
            switch (this.Operator)
            {
                case WhereQueryOperator.Equal:
                case WhereQueryOperator.NotEqual:
                case WhereQueryOperator.Greater:
                case WhereQueryOperator.GreaterOrEqual:
                case WhereQueryOperator.Less:
                case WhereQueryOperator.LessOrEqual:
                    // Only Value is checked for these comparison operators.
                    this.ValidateValue(this.Value);
                    break;

                case WhereQueryOperator.CollectionEqual:
                case WhereQueryOperator.CollectionNotEqual:
                    // An empty Collection is rejected before any element check, so SetInCollection
                    // with an empty sequence fails here.
                    if (!this.Collection.Any())
                    {
                        throw new TormetoBEException(this.Caption + " のコレクションが指定されていません。");
                    }

                    // ForEach stops at the first exception, so only the first invalid element is
                    // reported.
                    this.Collection.ForEach(value => this.ValidateValue(value));
                    break;

                case WhereQueryOperator.Range:
                    // Exactly two elements are required: from at index 0 and to at index 1. Their
                    // order is not compared here, so a from value greater than the to value still
                    // passes.
                    if (this.Collection.Count != 2)
                    {
                        throw new TormetoBEException(this.Caption + " の範囲が指定されていません。");
                    }

                    this.Collection.ForEach(value => this.ValidateValue(value));
                    break;

                case WhereQueryOperator.Like:
                case WhereQueryOperator.LikeMatchForward:
                    // For T = string, a null Value also fails this test, so SetLike(null) reports
                    // the LIKE message rather than the missing-value one.
                    if (!(this.Value is string))
                    {
                        throw new TormetoBEException("文字列以外の値 " + this.Caption + " でLIKE検索を行うことはできません。");
                    }
                    this.ValidateValue(this.Value);
                    break;
            }
        }

        /// <summary>
        /// 項目の値と等しい項目を対象として設定します。
        /// </summary>
        /// <param name="value"></param>
        public void SetEqual(T value)
        {
            // Value-based setters leave Collection untouched, so elements added earlier remain but
            // Validate ignores them for these operators.
            this.Value = value;
            this.Operator = WhereQueryOperator.Equal;
        }

        /// <summary>
        /// 項目の値と異なる項目を対象として設定します。
        /// </summary>
        /// <param name="value"></param>
        public void SetNotEqual(T value)
        {
            this.Value = value;
            this.Operator = WhereQueryOperator.NotEqual;
        }

        /// <summary>
        /// 項目の値より大きい項目を対象として設定します。
        /// </summary>
        /// <param name="value"></param>
        public void SetGreater(T value)
        {
            this.Value = value;
            this.Operator = WhereQueryOperator.Greater;
        }

        /// <summary>
        /// 項目の値以上の項目を対象として設定します。
        /// </summary>
        /// <param name="value"></param>
        public void SetGreaterOrEqual(T value)
        {
            this.Value = value;
            this.Operator = WhereQueryOperator.GreaterOrEqual;
        }

        /// <summary>
        /// 項目の値より小さい項目を対象として設定します。
        /// </summary>
        /// <param name="value"></param>
        public void SetLess(T value)
        {
            this.Value = value;
            this.Operator = WhereQueryOperator.Less;
        }

        /// <summary>
        /// 項目の値以下の項目を対象として設定します。
        /// </summary>
        /// <param name="value"></param>
        public void SetLessOrEqual(T value)
        {
            this.Value = value;
            this.Operator = WhereQueryOperator.LessOrEqual;
        }

        /// <summary>
        /// 指定したコレクションと等しい項目を対象として設定します。
        /// </summary>
        /// <param name="collection"></param>
        public void SetInCollection(IEnumerable<T> collection)
        {
            // AddRange appends, so a second SetInCollection call adds to the earlier values
            // instead of replacing them. Value is left as it was.
            this.Collection.AddRange(collection);
            this.Operator = WhereQueryOperator.CollectionEqual;
        }

        /// <summary>
        /// 指定したコレクションと等しくない項目を対象として設定します。
        /// </summary>
        /// <param name="collection"></param>
        public void SetNotInCollection(IEnumerable<T> collection)
        {
            this.Collection.AddRange(collection);
            this.Operator = WhereQueryOperator.CollectionNotEqual;
        }

        /// <summary>
        /// 指定した範囲内の項目を対象として設定します。
        /// </summary>
        /// <param name="fromValue"></param>
        /// <param name="toValue"></param>
        /// <param name="equalFrom"></param>
        /// <param name="equalTo"></param>
        public void SetBetween(T fromValue, T toValue, bool equalFrom = true, bool equalTo = true)
        {
            // Values are appended, so calling SetBetween twice leaves four elements, and Validate
            // then rejects the Range because Count is not 2.
            this.Collection.Add(fromValue);
            this.Collection.Add(toValue);
            this.Operator = WhereQueryOperator.Range;
            // Only this method changes EqualFrom and EqualTo, and other operators ignore them.
            this.EqualFrom = equalFrom;
            this.EqualTo = equalTo;
        }

        /// <summary>
        /// 指定した値とあいまいに一致する項目を対象として設定します。
        /// </summary>
        /// <param name="value"></param>
        public void SetLike(T value)
        {
            this.Value = value;
            this.Operator = WhereQueryOperator.Like;
        }

        /// <summary>
        /// 指定した値と前方向にあいまいに一致する項目を対象として設定します。
        /// </summary>
        /// <param name="value"></param>
        public void SetLikeMatchForward(T value)
        {
            this.Value = value;
            // Validate requires Value to be a string for this operator and for Like.
            this.Operator = WhereQueryOperator.LikeMatchForward;
        }

        /// <summary>
        /// 値のチェックを行います。
        /// </summary>
        /// <param name="value"></param>
        protected virtual void ValidateValue(T value)
        {
            // 値がnullでないかチェックします。
            if (value == null)
            {
                // For a value-type T this comparison is never true, so the check only matters for
                // reference types.
                throw new TormetoBEException(this.Caption + " の値が指定されていません。");
            }

            if (this.ValidateAction != null)
            {
                this.ValidateAction(value);
            }
        }

        /// <summary>
        /// 自分自身の値をコピーします。
        /// </summary>
        /// <param name="target"></param>
        public void CopyTo(BEConditionParameter<T> target)
        {
            // Value is assigned directly, so a reference-type Value is shared by both instances.
            target.Value = this.Value;
            // A new list keeps later Set calls on either instance from changing the other's
            // Collection. Caption is get-only and stays the target's own.
            target.Collection = new List<T>(this.Collection);
            target.Operator = this.Operator;
            target.EqualFrom = this.EqualFrom;
            target.EqualTo = this.EqualTo;
        }
    }
}
