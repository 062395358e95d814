/*
 * Defines the validation exceptions for business-entity input. Each one derives from
 * TormetoBEException, so it carries the target item name and an arbitrary tag object. Most types
 * only pass target, message and tag to the base. The string-length, range, regex, collection-count
 * and decimal-digit types also keep the limits or pattern involved and show them in ToString. The
 * string-length and range types write their limits in GetObjectData and read them back by the same
 * key names in their protected serialization constructor. Constructors that take limits throw a
 * plain TormetoBEException when their arguments are unusable.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace TORMETO.BaseFramework
{
    #region 値の形式などに関する例外

    /// <summary>
    /// <para>・文字列ならば最大の長さ、最小のサイズ、固定の長さなどを表す。</para>
    /// <para>・配列ならば要素数などを表す。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEStringLengthException : TormetoBEException
    {
        /// <summary>
        /// <para>許容できる最小の長さを取得する。</para>
        /// <para>許容できる長さが  3文字以上 ～ 100文字未満 の場合は、"3" が返される。</para>
        /// <para>許容できる長さが  3文字未満 の場合は、"0" が返される。</para>
        /// </summary>
        private int m_MinLength;

        /// <summary>
        /// <para>許容できる最大の長さを取得する。</para>
        /// <para>許容できる長さが  3文字以上 ～ 100文字未満 の場合は、"100" が返される。</para>
        /// <para>許容できる長さが  100文字以上 の場合は、"0" が返される。</para>
        /// </summary>
        private int m_MaxLength;

        /// <summary>
        /// <para>バイト長ではなく、文字列の要素数について評価していることを示す。</para>
        /// </summary>
        private bool m_Unicode;

        #region コンストラクタ

        /// <summary>
        /// The parameterless and message-only constructors leave MinLength, MaxLength and Unicode
        /// at 0, 0 and false, and leave Target and Tag null.
        /// </summary>
        public TormetoBEStringLengthException() : base() { }

        public TormetoBEStringLengthException(string message) : base(message) { }

        /// <summary>
        /// Overloads that take an EventLogEntryType pass it down to TormetoException, which tries
        /// to write the message to the event log while the exception is being built. The overloads
        /// without it write nothing.
        /// </summary>
        public TormetoBEStringLengthException(string message, EventLogEntryType type) : base(message, type) { }
        public TormetoBEStringLengthException(string message, Exception exp) : base(message, exp) { }

        public TormetoBEStringLengthException(string message, Exception exp, EventLogEntryType type) : base(message, exp, type) { }

        /// <summary>
        /// Reads back the three values that GetObjectData stored under the keys MinLength,
        /// MaxLength and Unicode. A key renamed in only one of the two places makes GetInt32 or
        /// GetBoolean throw during deserialization.
        /// </summary>
        protected TormetoBEStringLengthException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            if (null != info)
            {
                this.m_MinLength = info.GetInt32("MinLength");
                this.m_MaxLength = info.GetInt32("MaxLength");
                this.m_Unicode = info.GetBoolean("Unicode");
            }
        }

        /// <summary>
        /// <para>長さチェックの例外を生成する。個々のプロジェクトでは、この例外を使わずに、</para>
        /// <para>StringValidatorクラスの各メソッドを使用すること。</para>
        /// </summary>
        /// <param name="target">対象項目</param>
        /// <param name="message">説明文</param>
        /// <param name="tag">任意のオブジェクト</param>
        /// <param name="maxLength">許容できる最大の長さを取得する</param>
        /// <param name="unicode">バイト長ではなく、文字列の要素数について評価していることを示す</param>
        public TormetoBEStringLengthException(string target, string message, object tag, int maxLength, bool unicode) : base(target, message, tag)
        {
            // A maximum of zero or below is refused. An exception built through this overload
            // therefore has MaxLength of at least 1, while MinLength stays 0, which the property
            // docs read as no lower limit.
            if (0 >= maxLength)
            {
                throw new TormetoBEException("許容できる文字列の長さとして0以下を指定することはできません。");
            }
            this.m_MaxLength = maxLength;
            this.m_Unicode = unicode;
        }

        /// <summary>
        /// <para>長さチェックの例外を生成する。個々のプロジェクトでは、この例外を使わずに、</para>
        /// <para>StringValidatorクラスの各メソッドを使用すること。</para>
        /// </summary>
        /// <param name="target">対象項目</param>
        /// <param name="message">説明文</param>
        /// <param name="tag">任意のオブジェクト</param>
        /// <param name="minLength">許容できる最小の長さを取得する</param>
        /// <param name="maxLength">許容できる最大の長さを取得する</param>
        /// <param name="unicode">バイト長ではなく、文字列の要素数について評価していることを示す</param>
        public TormetoBEStringLengthException(string target, string message, object tag, int minLength, int maxLength, bool unicode) : base(target, message, tag)
        {
            // Both bounds must be 1 or more. For example, minLength 3 with maxLength 100 is stored
            // as given, while minLength 0 throws before maxLength is looked at.
            if (0 >= minLength)
            {
                throw new TormetoBEException("許容できる文字列の最小の長さとして0以下を指定することはできません。");
            }
            if (0 >= maxLength)
            {
                throw new TormetoBEException("許容できる文字列の最大の長さとして0以下を指定することはできません。");
            }
            this.m_MinLength = minLength;
            this.m_MaxLength = maxLength;
            this.m_Unicode = unicode;
        }

        #endregion

        /// <summary>
        /// <para>許容できる最小の長さを取得する。</para>
        /// <para>許容できる範囲が  3以上 ～ 100未満 の場合は、"3" が返される。</para>
        /// <para>許容できる範囲が  3未満 の場合は、"0" が返される。</para>
        /// </summary>
        public int MinLength
        {
            get { return this.m_MinLength; }
        }

        /// <summary>
        /// <para>許容できる最大の長さを取得する。</para>
        /// <para>許容できる範囲が  3以上 ～ 100未満 の場合は、"100" が返される。</para>
        /// <para>許容できる範囲が  100以上 の場合は、"0" が返される。</para>
        /// </summary>
        public int MaxLength
        {
            get { return this.m_MaxLength; }
        }

        /// <summary>
        /// <para>バイト長ではなく、文字列の要素数について評価していることを示す。</para>
        /// </summary>
        public bool Unicode
        {
            get { return this.m_Unicode; }
        }

        /// <summary>
        /// <para>シリアル化オブジェクトに情報を格納する。</para>
        /// </summary>
        /// <param name="info">シリアル化に必要なデータを格納したオブジェクト</param>
        /// <param name="context">コンテキスト情報（ストリーム等）</param>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Adds the subclass values first and then calls the base, which stores Target and Tag.
            // When info is null the subclass values are skipped, but the base call still runs with
            // that null info.
            if (null != info)
            {
                info.AddValue("MinLength", this.MinLength);
                info.AddValue("MaxLength", this.MaxLength);
                info.AddValue("Unicode", this.Unicode);
            }
            base.GetObjectData(info, context);
        }

        #region Object オーバーライド

        /// <summary>
        /// <para>オブジェクトの文字列表現を取得する。</para>
        /// </summary>
        public override string ToString()
        {
            // Overrides Exception.ToString, so the text holds only the target, tag, limits and
            // Unicode flag, not the message or stack trace. A null Tag prints as empty text.
            return string.Format("対象項目={0} 任意のオブジェクト={1} 最小長={2} 最大長={3} UNICODE={4}",
                this.Target, this.Tag, this.MinLength, this.MaxLength, this.Unicode);
        }

        #endregion
    }

    /// <summary>
    /// <para>パスワードの複雑さ属性のエラーを表す例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEPasswordComplexException : TormetoBEException
    {
        /// <summary>
        /// Adds no state of its own. Handlers tell this failure apart from the others only by its
        /// type, and Target and Tag come from TormetoBEException.
        /// </summary>
        public TormetoBEPasswordComplexException(string target, string message, object tag) : base(target, message, tag) { }
    }

    /// <summary>
    /// <para>数値属性のエラーを表す例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEStringNumberException : TormetoBEException
    {
        /// <summary>
        /// Like the other single-constructor types here, it needs target, message and tag, and adds
        /// nothing beyond the type itself.
        /// </summary>
        public TormetoBEStringNumberException(string target, string message, object tag) : base(target, message, tag) { }
    }

    /// <summary>
    /// <para>数値属性のエラーを表す例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEStringDecimalException : TormetoBEException
    {
        public TormetoBEStringDecimalException(string target, string message, object tag) : base(target, message, tag) { }
    }


    /// <summary>
    /// <para>電話番号の形式属性のエラーを表す例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBETelFormatException : TormetoBEException
    {
        public TormetoBETelFormatException(string target, string message, object tag) : base(target, message, tag) { }
    }

    /// <summary>
    /// <para>郵便番号の形式属性のエラーを表す例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEZipFormatException : TormetoBEException
    {
        public TormetoBEZipFormatException(string target, string message, object tag) : base(target, message, tag) { }
    }

    /// <summary>
    /// <para>Nullableかどうかは考慮せずに、数値型の範囲チェックを行う例外の基底クラス。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBERangeException<T> : TormetoBEException where T : struct
    {
        #region private メンバー

        /// <summary>
        /// Both bounds are nullable so that a check with only one limit can record the other as
        /// null. The five-argument constructor refuses the case where both are null.
        /// </summary>
        private Nullable<T> m_MinValue;
        private Nullable<T> m_MaxValue;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// These constructors leave both bounds null, a state the five-argument constructor does
        /// not allow.
        /// </summary>
        public TormetoBERangeException() : base() { }

        public TormetoBERangeException(string message) : base(message) { }

        public TormetoBERangeException(string message, EventLogEntryType type) : base(message, type) { }
        public TormetoBERangeException(string message, Exception exp) : base(message, exp) { }

        public TormetoBERangeException(string message, Exception exp, EventLogEntryType type) : base(message, exp, type) { }

        /// <summary>
        /// Nullable values are stored boxed, so a missing bound comes back as null and is cast back
        /// to an empty Nullable&lt;T&gt;. The two keys must match the ones written in
        /// GetObjectData.
        /// </summary>
        protected TormetoBERangeException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            if (null != info)
            {
                this.m_MinValue = (Nullable<T>)info.GetValue("MinValue", typeof(Nullable<T>));
                this.m_MaxValue = (Nullable<T>)info.GetValue("MaxValue", typeof(Nullable<T>));
            }
        }

        /// <summary>
        /// <para>範囲チェックの例外を生成する。個々のプロジェクトでは、この例外を使わずに、</para>
        /// <para>NumberValidatorクラスの各メソッドを使用すること。</para>
        /// </summary>
        /// <param name="target">対象項目</param>
        /// <param name="message">説明文</param>
        /// <param name="tag">任意のオブジェクト</param>
        /// <param name="minValue">許容できる最小の値</param>
        /// <param name="maxValue">許容できる最大の値</param>
        public TormetoBERangeException(string target, string message, object tag, Nullable<T> minValue, Nullable<T> maxValue) : base(target, message, tag)
        {
            // At least one bound must be present. For example, minValue 3 with maxValue null is
            // accepted and means only a lower limit, while null for both throws.
            if (!minValue.HasValue && !maxValue.HasValue)
            {
                throw new TormetoBEException("最小値と最大値の両方にnullを指定することはできません。");
            }

            m_MinValue = minValue;
            m_MaxValue = maxValue;
        }

        #endregion

        /// <summary>
        /// <para>許容できる最小の値を取得する。</para>
        /// <para>許容できる範囲が  3以上 ～ 100未満 の場合は、"3" が返される。</para>
        /// <para>許容できる範囲が  3未満 の場合は、null が返される。</para>
        /// </summary>
        public Nullable<T> MinValue
        {
            get { return this.m_MinValue; }
        }

        /// <summary>
        /// <para>許容できる最大の値を取得する。</para>
        /// <para>許容できる範囲が  3以上 ～ 100未満 の場合は、"100" が返される。</para>
        /// <para>許容できる範囲が  100以上 の場合は、null が返される。</para>
        /// </summary>
        public Nullable<T> MaxValue
        {
            get { return this.m_MaxValue; }
        }

        /// <summary>
        /// <para>シリアル化オブジェクトに情報を格納する。</para>
        /// </summary>
        /// <param name="info">シリアル化に必要なデータを格納したオブジェクト</param>
        /// <param name="context">コンテキスト情報（ストリーム等）</param>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (null != info)
            {
                // AddValue boxes each Nullable<T>, writing null for a missing bound, and the
                // serialization constructor reads that back as null.
                info.AddValue("MinValue", this.MinValue);
                info.AddValue("MaxValue", this.MaxValue);
            }
            base.GetObjectData(info, context);
        }

        #region Object オーバーライド
        /// <summary>
        /// <para>オブジェクトの文字列表現を取得する。</para>
        /// </summary>
        public override string ToString()
        {
            // An absent bound prints as empty text. A lower-only range of 3 therefore ends with
            // 最小値=3 最大値= and nothing after it.
            return string.Format("対象項目={0} 任意のオブジェクト={1} 最小値={2} 最大値={3}",
                this.Target, this.Tag, this.MinValue, this.MaxValue);
        }
        #endregion
    }

    /// <summary>
    /// <para>西暦年が妥当な範囲かどうかのエラーを表す例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEYearException : TormetoBEException
    {
        public TormetoBEYearException(string target, string message, object tag) : base(target, message, tag) { }
    }

    /// <summary>
    /// <para>文字列が半角かどうかのエラーを表す例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEStringHalfCharsException : TormetoBEException
    {
        public TormetoBEStringHalfCharsException(string target, string message, object tag) : base(target, message, tag) { }
    }

    /// <summary>
    /// <para>正規表現適合属性のエラーを表す例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEStringRegexException : TormetoBEException
    {
        /// <summary>
        /// 評価に使用しているの正規表現パターン文字列を格納します。
        /// </summary>
        private string m_MatchPattern;

        /// <summary>
        /// The pattern is required: null or empty throws before the exception is built. Since this
        /// is the only constructor, MatchPattern is never null or empty on an instance.
        /// </summary>
        public TormetoBEStringRegexException(string target, string message, object tag, string matchPattern) : base(target, message, tag)
        {
            if (string.IsNullOrEmpty(matchPattern))
            {
                throw new TormetoBEException("正規表現パターン文字列としてnullまたは空文字列を指定することはできません。");
            }
            this.m_MatchPattern = matchPattern;
        }

        public string MatchPattern
        {
            get { return this.m_MatchPattern; }
        }

        /// <summary>
        /// Prints target, tag and pattern but not the message, in the same way as the other
        /// overrides in this file.
        /// </summary>
        public override string ToString()
        {
            return string.Format("対象項目={0} 任意のオブジェクト={1} 正規表現={2}",
                this.Target, this.Tag, this.MatchPattern);
        }
    }

    /// <summary>
    /// <para>日付が空（DateTimeProxy.EmptyDateTime）かどうかのエラーを表す例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEDateEmptyException : TormetoBEException
    {
        public TormetoBEDateEmptyException(string target, string message, object tag) : base(target, message, tag) { }
    }

    /// <summary>
    /// <para>列挙型で無効な値が入っているエラーを表す例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEEnumException : TormetoBEException
    {
        public TormetoBEEnumException(string target, string message, object tag) : base(target, message, tag) { }
    }

    /// <summary>
    /// <para>[Flags] 列挙型で無効な値が入っているエラーを表す例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEFlagsException : TormetoBEException
    {
        public TormetoBEFlagsException(string target, string message, object tag) : base(target, message, tag) { }
    }

    /// <summary>
    /// <para>Guid型が初期値（Empty）かどうかのエラーを表す例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEGuidEmptyException : TormetoBEException
    {
        public TormetoBEGuidEmptyException(string target, string message, object tag) : base(target, message, tag) { }
    }

    /// <summary>
    /// <para>コレクション・インスタンスの要素数チェックの例外を表します。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBECollectionCountException<T> : TormetoBEException
    {
        #region プライベート・メンバ

        /// <summary>
        /// 許容できる最小の個数。
        /// </summary>
        private Nullable<int> m_MinCount;

        /// <summary>
        /// 許容できる最大の個数。
        /// </summary>
        private Nullable<int> m_MaxCount;

        #endregion プライベート・メンバ

        #region コンストラクタ / デストラクタ

        /// <summary>
        /// <para>要素数チェックの例外のインスタンスを生成します。</para>
        /// </summary>
        /// <param name="target">対象項目</param>
        /// <param name="message">説明文</param>
        /// <param name="tag">任意のオブジェクト</param>
        /// <param name="minCount">許容できる最小の個数。</param>
        /// <param name="maxCount">許容できる最大の個数。</param>
        public TormetoBECollectionCountException(string target, string message, object tag, Nullable<int> minCount, Nullable<int> maxCount) : base(target, message, tag)
        {
            // Follows the same both-null rule as the range exception: minCount 1 with maxCount
            // null is accepted, while two nulls throw.
            if (!minCount.HasValue && !maxCount.HasValue)
            {
                throw new TormetoBEException("最小数と最大数の両方にnullを指定することはできません。");
            }

            this.m_MinCount = minCount;
            this.m_MaxCount = maxCount;
        }

        #endregion コンストラクタ / デストラクタ

        #region プロパティ

        /// <summary>
        /// <para>許容できる最小の要素数。</para>
        /// <para>プロパティは null の場合は指定が無いことを示す。</para>
        /// </summary>
        public Nullable<int> MinCount
        {
            get { return this.m_MinCount; }
        }

        /// <summary>
        /// <para>許容できる最大の要素数。</para>
        /// <para>プロパティは null の場合は指定が無いことを示す。</para>
        /// </summary>
        public Nullable<int> MaxCount
        {
            get { return this.m_MaxCount; }
        }

        #endregion プロパティ

        #region Object オーバーライド

        /// <summary>
        /// <para>オブジェクトの文字列表現を取得する。</para>
        /// </summary>
        public override string ToString()
        {
            // A null count prints as empty text. The labels are the same 最小値 and 最大値 used by the
            // range exception.
            return string.Format("対象項目={0} 任意のオブジェクト={1} 最小値={2} 最大値={3}",
                this.Target, this.Tag, this.MinCount, this.MaxCount);
        }

        #endregion Object オーバーライド
    }

    /// <summary>
    /// <para>Decimal型が指定した小数点以下の固定の桁数でなく、0で終わってないかどうかのエラーを表す例外クラスです。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class TormetoBEDecimalZeroEndException : TormetoBEException
    {
        #region コンストラクタ / デストラクタ

        /// <summary>
        /// Digits is stored as passed, with no range check. It is read-only from outside because
        /// its setter is private.
        /// </summary>
        public TormetoBEDecimalZeroEndException(string target, string message, object tag, int digits) : base(target, message, tag)
        {
            this.Digits = digits;
        }

        #endregion コンストラクタ / デストラクタ
        
        #region プロパティ

        /// <summary>
        /// <para>小数点以下の桁数を取得します。</para>
        /// </summary>
        public int Digits { get; private set; }        

        #endregion プロパティ
    }
    #endregion
}
