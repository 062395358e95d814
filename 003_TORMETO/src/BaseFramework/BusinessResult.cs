/*
 * Carries the outcome of business-layer calls. BusinessResult holds an error code, error message,
 * error level and an optional nested result, and decides Status from the code and message alone.
 * The typed subclasses add a BusinessValue of one type beside that outcome, and the generic
 * BusinessResult<T> covers any type. BusinessErrorCodeInfo splits an 11-character error code into
 * fixed-position parts and classifies the method and constraint parts by their leading characters.
 * BusinessResult builds a new BusinessErrorCodeInfo from its code on every read of ErrorCodeInfo.
 */
using System;
using System.Diagnostics;

namespace TORMETO.BaseFramework
{
    #region 具象戻り値クラス

    /// <summary>
    /// <para>ビジネス実行結果も含めて bool型を返すメソッドの戻り値のためのクラス。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class BusinessBoolResult : BusinessResult
    {
        /// <summary>
        /// Setting BusinessValue does not change Status, and setting an error does not clear the
        /// value, so a failed result can still hold true.
        /// </summary>
        private bool m_Value;

        public BusinessBoolResult() : base() { }

        public bool BusinessValue
        {
            get { return this.m_Value; }
            set { this.m_Value = value; }
        }
    }

    /// <summary>
    /// <para>ビジネス実行結果も含めて byte[] 型を返すメソッドの戻り値のためのクラス。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class BusinessBytesResult : BusinessResult
    {
        /// <summary>
        /// The array reference is stored and returned as given, so later changes to that array by
        /// any holder are visible through the result.
        /// </summary>
        private byte[] m_Value;

        public BusinessBytesResult() : base() { }

        public byte[] BusinessValue
        {
            get { return this.m_Value; }
            set { this.m_Value = value; }
        }
    }

    /// <summary>
    /// <para>ビジネス実行結果も含めて decimal 型を返すメソッドの戻り値のためのクラス。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class BusinessDecimalResult : BusinessResult
    {
        private decimal m_Value;

        public BusinessDecimalResult() : base() { }

        public decimal BusinessValue
        {
            get { return this.m_Value; }
            set { this.m_Value = value; }
        }
    }

    /// <summary>
    /// <para>ビジネス実行結果も含めて int型を返すメソッドの戻り値のためのクラス。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class BusinessIntResult : BusinessResult
    {
        private int m_Value;

        public BusinessIntResult() : base() { }

        public int BusinessValue
        {
            get { return this.m_Value; }
            set { this.m_Value = value; }
        }
    }

    /// <summary>
    /// <para>エラー払い出しのエラーコード情報を格納する。</para>
    /// <para>エラーコードは、11桁の拡張エラーコードを想定しています。（今のところ、これ以外の文字列長でも処理を続行できるようになっていますが、処理対象外扱いとなります。）</para>
    /// <para>Layer（レイヤ番号） – Category（区分） – ClassCode（コンポーネント識別子） – MethodCode（メソッド行番号） / ConstraintCode（異常系分岐通番）</para>
    /// <para>・Layer - レイヤ番号２桁（例："01"）</para>
    /// <para>・Category - 区分３桁数字（例："001"の「001」：認証失敗）</para>
    /// <para>テクニカル・コーディング規約でビジネスロジック層に定義されているものを除く。</para>
    /// <para>（コード変換マスターには用途）</para>
    /// <para>ビジネスロジック層での戻り値設定の為に拡張されているもの
    /// （注：Exceptionの場合、ビジネスロジック層以外でスローされています。システム管理系の区分も含む。）
    ///（例：システム管理のサーバーの設定）</para>
    /// <para>・ClassCode -  クラス・コード 5桁（例："01101"）</para>
    /// <para>法規・プログラム識別子Ｂ規約の３桁と共通部品部が見つけた１桁を結合したもの
    ///（共通部品は2、業務アプリケーションは0、ただしclient/serverは1、WSインタフェースは2とする）</para>
    /// <para>・MethodCode -  メソッド行番号 3桁（例："001"）　すべてのソースコード中のメソッドが存在する行番号（昇順）</para>
    /// <para>・ConstraintCode -  異常系分岐通番 3桁（例："001"）　処理中で異常系処理が発生したことを示す通番。
    ///          ※詳細規約において、１メソッドあたり３桁までとしているが、このフレームワークでは、将来使うかも知れないので、パディングはなし。</para>
    /// </summary>
    [Serializable]
    public struct BusinessErrorCodeInfo
    {
        // -------------------------------------------------
        // ===以下その他インスタンスメンバ

        /// <summary>
        /// <para>エラーコード。</para>
        /// </summary>
        private readonly string m_ErrorCode;

        /// <summary>
        /// <para>レイヤー。</para>
        /// </summary>
        private readonly string m_Layer;

        /// <summary>
        /// <para>区分。</para>
        /// </summary>
        private readonly string m_Category;

        /// <summary>
        /// <para>クラスコード。</para>
        /// </summary>
        private readonly string m_ClassCode;

        /// <summary>
        /// <para>メソッドコード。</para>
        /// </summary>
        private readonly string m_MethodCode;

        /// <summary>
        /// <para>制約コード。</para>
        /// </summary>
        private readonly string m_ConstraintCode;

        // -------------------------------------------------
        // ===以下プロパティ

        /// <summary>
        /// <para>エラーコード。</para>
        /// </summary>
        public string ErrorCode { get { return this.m_ErrorCode; } }

        /// <summary>
        /// <para>エラー番号（レイヤー番号）。</para>
        /// </summary>
        public string Layer { get { return this.m_Layer; } }

        /// <summary>
        /// <para>区分。</para>
        /// </summary>
        public string Category { get { return this.m_Category; } }

        /// <summary>
        /// <para>クラスコードを取得する。</para>
        /// </summary>
        public string ClassCode { get { return this.m_ClassCode; } }

        /// <summary>
        /// <para>メソッドコード。</para>
        /// </summary>
        public string MethodCode { get { return this.m_MethodCode; } }

        /// <summary>
        /// <para>制約コード。</para>
        /// </summary>
        public string ConstraintCode { get { return this.m_ConstraintCode; } }

        /// <summary>
        /// <para>システム用メソッド処理を行った時に呼出しがあるメソッドかどうか。</para>
        /// </summary>
        public bool IsCommonMethod
        {
            // Decides by the first character of MethodCode: '0', '1' or '2' count as common. For a
            // code that is not 11 characters long, MethodCode is empty, no StartsWith matches, and
            // IsApplicationMethod becomes true.
            get { return MethodCode.StartsWith("0") || MethodCode.StartsWith("1") || MethodCode.StartsWith("2"); }
        }

        /// <summary>
        /// <para>業務アプリケーションのメソッド処理を行った時に呼出しがあるメソッドかどうか。</para>
        /// </summary>
        public bool IsApplicationMethod
        {
            get { return !IsCommonMethod; }
        }

        /// <summary>
        /// <para>コード変換マスター登録チェック処理を行う制約エラーか。</para>
        /// </summary>
        public bool IsCommonConstraint
        {
            // Constraint codes are classed by their first character: 0 to 2 are common, 3 to 4 are
            // class, exactly "900" is an exception, and anything else is method-level. For
            // example, "567" is none of the first three, so IsMethodConstraint is true. "950" is
            // also method-level, since only the exact string 900 counts as an exception.
            get { return ConstraintCode.StartsWith("0") || ConstraintCode.StartsWith("1") || ConstraintCode.StartsWith("2"); }
        }

        /// <summary>
        /// <para>クラスレベルの制約／設計視点の制約のタイミングで行う制約エラーか。</para>
        /// </summary>
        public bool IsClassConstraint
        {
            get { return ConstraintCode.StartsWith("3") || ConstraintCode.StartsWith("4"); }
        }

        /// <summary>
        /// <para>メソッド実装の制約のタイミングで行う制約エラーか。</para>
        /// </summary>
        public bool IsMethodConstraint
        {
            // Defined by elimination, so it is also true when ConstraintCode is empty because the
            // error code was not 11 characters long.
            get { return !IsCommonConstraint && !IsClassConstraint && !IsException; }
        }


        /// <summary>
        /// <para>コードレベルの制約／システム障害等の例外であるか。</para>
        /// </summary>
        public bool IsException
        {
            get { return ConstraintCode == "900"; }
        }

        // -------------------------------------------------
        // ===以下コンストラクタ

        public BusinessErrorCodeInfo(string errorCode)
        {
            // The input string is kept as given even when it cannot be split, so ErrorCode always
            // returns exactly what was passed in.
            this.m_ErrorCode = errorCode;

            // Only an 11-character code is split. For "01001234567" this gives Layer "01",
            // Category "001", ClassCode "01001", MethodCode "234" and ConstraintCode "567".
            // ClassCode takes characters 0 to 4, so it equals Layer followed by Category.
            if (!string.IsNullOrEmpty(errorCode) && errorCode.Length == 11)
            {
                this.m_Layer = errorCode.Substring(0, 2);
                this.m_Category = errorCode.Substring(2, 3);
                this.m_ClassCode = errorCode.Substring(0, 5);
                this.m_MethodCode = errorCode.Substring(5, 3);
                this.m_ConstraintCode = errorCode.Substring(8, 3);
            }
            else
            {
                // Any other length, including null or empty, sets every part to an empty string.
                // The classification properties then see empty strings, not null, when the struct
                // comes from this constructor.
                this.m_Layer = string.Empty;
                this.m_Category = string.Empty;
                this.m_ClassCode = string.Empty;
                this.m_MethodCode = string.Empty;
                this.m_ConstraintCode = string.Empty;
            }
        }
    }
    #endregion

    #region 戻り値クラス
    /// <summary>
    /// <para>処理の成否と、処理状態を取得する情報を格納します。</para>
    /// <para>ビジネスの状態も表します。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class BusinessResult
    {
        #region プライベート・メンバ

        /// <summary>
        /// <para>業務のエラーレベルを取得または設定する</para>
        /// <para>＜[BR] 業務エラーレベル＞</para>
        /// </summary>
        private BusinessErrorLevel m_ErrorLevel;

        /// <summary>
        /// <para>エラーコード。</para>
        /// </summary>
        private string m_ErrorCode = string.Empty;

        /// <summary>
        /// <para>エラーメッセージ。</para>
        /// </summary>
        private string m_ErrorMessage = string.Empty;

        /// <summary>
        /// <para>例外に対するBusinessResultを格納する</para>
        /// </summary>
        private BusinessResult m_InnerResult;

        #endregion プライベート・メンバ

        #region プロパティ

        /// <summary>
        /// <para>処理の成否、エラーメッセージの有無、成功扱いの警告メッセージの有無を取得します。</para>
        /// </summary>
        public BusinessStatus Status
        {
            get
            {
                // Failure is reported when either the code or the message is non-empty. ErrorLevel
                // and InnerResult play no part, so a result with only an inner result set still
                // reads as Success.
                if (0 < this.ErrorCode.Length)
                {
                    return BusinessStatus.Failure;
                }

                if (0 < this.ErrorMessage.Length)
                {
                    return BusinessStatus.Failure;
                }

                return BusinessStatus.Success;
            }
        }

        /// <summary>
        /// <para>エラーコードを取得または設定します。</para>
        /// </summary>
        public string ErrorCode
        {
            get { return this.m_ErrorCode; }
            // Null is stored as an empty string, which keeps the Length checks in Status from
            // throwing.
            set { this.m_ErrorCode = value != null ? value : string.Empty; }
        }

        /// <summary>
        /// <para>成功扱いの場合はメッセージまたは空文字列を返します。</para>
        /// <para>失敗の場合はエラーメッセージ。</para>
        /// </summary>
        public string ErrorMessage
        {
            get { return this.m_ErrorMessage; }
            // Follows the same null-to-empty rule as ErrorCode, so setting only a message is
            // enough to make Status a Failure.
            set { this.m_ErrorMessage = value != null ? value : string.Empty; }
        }

        /// <summary>
        /// <para>業務のエラーレベルを取得または設定する</para>
        /// <para>＜[BR] 業務エラーレベル＞</para>
        /// </summary>
        public BusinessErrorLevel ErrorLevel
        {
            get { return this.m_ErrorLevel; }
            set { this.m_ErrorLevel = value; }
        }

        /// <summary>
        /// <para>Inner（内部）で発生した例外に対する、BusinessResultを取得または設定する</para>
        /// <para>＜[BR] Inner BusinessResult＞</para>
        /// </summary>
        public BusinessResult InnerResult
        {
            get { return this.m_InnerResult; }
            // Holds another BusinessResult by reference. Neither Status nor ToString looks at it.
            set { this.m_InnerResult = value; }
        }

        /// <summary>
        /// <para>エラー払い出しのエラーコード情報を取得する。</para>
        /// </summary>
        public BusinessErrorCodeInfo ErrorCodeInfo { get { return new BusinessErrorCodeInfo(this.m_ErrorCode); } }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// <para>エラーコードとエラーメッセージを設定する</para>
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        public void SetErrorInfo(string errorCode, string errorMessage)
        {
            // Goes through the properties so that null arguments become empty strings. Passing
            // null for both arguments returns the result to Success.
            this.ErrorCode = errorCode;
            this.ErrorMessage = errorMessage;
        }

        /// <summary>
        /// <para>オブジェクトの文字列表現を取得する。</para>
        /// </summary>
        /// <returns>オブジェクトの文字列表現。</returns>
        public override string ToString()
        {
            // Status is computed when this is called, so the text reflects the current code and
            // message. With only a code set it reads, for example, "Failure
            // (ErrorCode=01001234567, ErrorMessage=)".
            return string.Format("{0} (ErrorCode={1}, ErrorMessage={2})",
                this.Status.ToString(), this.ErrorCode, this.ErrorMessage);
        }

        #endregion メソッド
    }

    /// <summary>
    /// <para>処理の成否、エラーメッセージ、処理状態を取得する情報を持ち、最後に実行した処理メソッドの戻り値情報を格納します。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class BusinessResult<T> : BusinessResult
    {
        /// <summary>
        /// Holds a value of any type, which is default(T) until set. The value is independent of
        /// Status, as in the non-generic typed results.
        /// </summary>
        private T m_Value;

        public BusinessResult() : base() { }

        public T BusinessValue
        {
            get { return this.m_Value; }
            set { this.m_Value = value; }
        }

    }

    /// <summary>
    /// <para>ビジネス実行結果も含めて short型を返すメソッドの戻り値のためのクラス。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class BusinessShortResult : BusinessResult
    {
        private short m_Value;

        public BusinessShortResult() : base() { }

        public short BusinessValue
        {
            get { return this.m_Value; }
            set { this.m_Value = value; }
        }
    }

    /// <summary>
    /// <para>ビジネス実行結果も含めて string型を返すメソッドの戻り値のためのクラス。</para>
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    public class BusinessStringResult : BusinessResult
    {
        /// <summary>
        /// A null string is kept as null here, whereas the ErrorCode and ErrorMessage setters
        /// replace null with an empty string.
        /// </summary>
        private string m_Value;

        public BusinessStringResult() : base() { }

        public string BusinessValue
        {
            get { return this.m_Value; }
            set { this.m_Value = value; }
        }
    }

    #endregion

}
