/*
 * Checks a single SQL template and records its statement type (SELECT, INSERT, UPDATE, DELETE or
 * DDL), whether it reads or writes, and which tables it reads and writes. It throws
 * SqlTemplateException on any construct it rejects, without stopping for warnings. Parse drives a
 * SqlTokenizer over the formalized text. Every keyword first passes the per-token checks; the
 * keyword that decides the type goes to ParseTemplateType, and later keywords go to
 * ParseStatement, which fills the table lists and sets StatementClosed. A set operator causes a
 * reset and a second pass with StepInBrackets on. Nested subqueries are checked by a fresh parser
 * instance, and the template is rejected unless the statement was closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORMETO.ApplicationIntegration.Customize
{
    /// <summary>
    /// SQLテンプレートを解析する。
    /// </summary>
    public class SqlTemplateParser
    {
        #region [Public Properties]

        /// <summary>
        /// SQLテンプレートの種類
        /// </summary>
        public SqlTemplateType Type { get; private set; }

        /// <summary>
        /// SQLテンプレートの入出力種別
        /// </summary>
        public SqlTemplateIoType IoType { get; private set; }

        /// <summary>
        /// 読み取り対象として使用するテーブル名
        /// </summary>
        public List<string> ReadingTables { get; private set; }

        /// <summary>
        /// 書き込み対象として使用するテーブル名
        /// </summary>
        public List<string> WritingTables { get; private set; }

        /// <summary>
        /// SQLテンプレートの構文に不備が見つかったときの警告メッセージ
        /// </summary>
        /// <remarks>
        /// <para>構文に不備があった場合でもSQLテンプレートの解析を中止しない。</para>
        /// </remarks>
        public List<string> Warnings { get; private set; }

        #endregion

        #region [Private Properties]

        /// <summary>
        /// 集合演算があるか
        /// </summary>
        private bool SetOperation { get; set; }

        /// <summary>
        /// サブクエリを閉じたタイミング
        /// </summary>
        private bool StatementClosed { get; set; }

        #endregion

        #region [Class Methods]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlTemplateParser()
        {
            // The properties start in the same state as after Initialize, so results read before
            // any Parse call show Unknown kinds and empty lists.
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // Parse treats Type == Unknown as meaning the statement type is not decided yet, so
            // this reset sends the next token to ParseTemplateType.
            Type = SqlTemplateType.Unknown;
            IoType = SqlTemplateIoType.Unknown;

            // New lists are assigned rather than cleared, so lists taken from an earlier Parse
            // keep their contents when the parser is reused.
            ReadingTables = new List<string>();
            WritingTables = new List<string>();
            Warnings = new List<string>();

            // SetOperation asks Parse for the second pass. StatementClosed must be true when Parse
            // ends, or the template is rejected.
            SetOperation = false;
            StatementClosed = false;
        }

        /// <summary>
        /// SQLテンプレートを解析する。
        /// </summary>
        /// <param name="sqlTemplate">SQLテンプレート</param>
        public void Parse(string sqlTemplate)
        {
            // 初期化処理を行っておく
            Initialize();

            // トークナイザ生成
            var tokenizer = new SqlTokenizer();

            // SQLテンプレート整形
            var formalizedStatement = SqlTokenizer.Formalize(sqlTemplate);

            // 解析対象をセットする
            tokenizer.Sql = formalizedStatement;

            // Within each loop the three validators see every token, including the one that fixes
            // the type. ValidateSubQuery must run before ParseStatement because it replaces
            // keyword.TableNames with the subquery's read tables, which ParseStatement then
            // records.
            while (tokenizer.ParseNext())
            {
                // 解析したトークンの評価
                var keyword = tokenizer.Keyword;

                // サブクエリのみで実行することはできない
                ValidateSingleStatement(keyword);

                // セミコロンはスキップできない
                ValidateWithoutSemicolon(keyword);

                // サブクエリを検証
                // サブクエリの場合は再解析
                ValidateSubQuery(keyword);

                // SQLテンプレートの種類を解析
                if (Type == SqlTemplateType.Unknown)
                {
                    // The token that decides the type is not also handed to ParseStatement. Tokens
                    // such as UNION or VALUES leave Type Unknown, so the following token is tried
                    // here again.
                    ParseTemplateType(tokenizer, keyword);
                    continue;
                }

                // ステートメントを解析
                ParseStatement(keyword);
            }

            // UNION句を含む場合は、再解析し、最終的なSELECT句の内容だけ取得する
            if (SetOperation)
            {
                // Initialize empties the type, both flags, both table lists and also the warnings
                // merged from subqueries. Only what the second pass collects is kept, e.g. for
                // 'SELECT a FROM t1 UNION SELECT a FROM t2'.
                Initialize();
                ParseStatementWithSetOps(formalizedStatement);
            }

            // テーブルのスキーマを検証
            ValidateTableSchema();

            // 複数テーブルの入出力
            ValidateSingleTable();

            // 解析したSQLテンプレートを検証する
            ValidateStandardSql(formalizedStatement);
            // StatementClosed is set only by FROM, by INTO of an INSERT, by SET of an UPDATE, or
            // by a DDL keyword. A set operator clears it again, so a template that ends right
            // after UNION, or never reaches one of these keywords, fails here.
            if (!StatementClosed)
            {
                throw new SqlTemplateException("SQLテンプレートの解析に失敗しました。構文が正しくないかサポートされていない文法を利用している可能性があります。");
            }
        }

        /// <summary>
        /// SQLテンプレートの種類を解析する
        /// </summary>
        /// <param name="tokenizer">トークナイザ</param>
        /// <param name="keyword">トークンの種別</param>
        private void ParseTemplateType(SqlTokenizer tokenizer, SqlKeyword keyword)
        {
            // Runs only while Type is Unknown. The first branch that assigns Type ends this phase
            // for the rest of the pass.
            switch (keyword.Type)
            {
                // SELECT句
                case SqlKeywordType.Select:
                    // パラメータや分類コードのマスタ情報取得などを想定しているため、
                    // SELECTかつ読み取りで確定させておく
                    Type = SqlTemplateType.Select;
                    // Read is set here, but a later INTO (SELECT ... INTO) raises IoType to Write
                    // in ParseStatement while Type stays Select.
                    IoType = SqlTemplateIoType.Read;
                    break;
                // UNION句
                case SqlKeywordType.Union:
                // EXCEPT句
                case SqlKeywordType.Except:
                // INTERSECT句
                case SqlKeywordType.Intersect:
                    // 後からINSERT句などが出現するので、SELECT句で確定させずに
                    // 最終的なSQLテンプレートの解析をやり直す
                    SetOperation = true;
                    // Only the pass is flagged. Type stays Unknown, so the keyword after the
                    // operator is tried again for the type.
                    break;
                // INSERT句
                case SqlKeywordType.Insert:
                    Type = SqlTemplateType.Insert;
                    IoType = SqlTemplateIoType.Write;
                    // INSERTは入力対象のテーブル名の前に'INTO'を取るので、検証する
                    if (!MatchNextToken(tokenizer.PeekNextToken(), "into"))
                    {
                        // Only the INTO is checked here. The INTO token itself is expected to
                        // reach ParseStatement, whose Into branch records the target table and
                        // closes the statement.
                        throw new SqlTemplateException("INSERT コマンドはテーブル名の前に 'INTO' を指定する必要があります。");
                    }
                    break;
                // UPDATE句
                case SqlKeywordType.Update:
                    Type = SqlTemplateType.Update;
                    IoType = SqlTemplateIoType.Write;
                    // The UPDATE keyword carries its own target table names. AddUsingTables throws
                    // if it carries none, and each target is then checked against the reserved
                    // names TOP and ONLY.
                    AddUsingTables(WritingTables, keyword.TableNames);
                    // 検証しやすいように、WritingTables分ループさせている
                    WritingTables.ForEach(x => ValidateTableName(x));
                    break;
                // DELETE句
                case SqlKeywordType.Delete:
                    Type = SqlTemplateType.Delete;
                    IoType = SqlTemplateIoType.Write;
                    // DELETEは入力対象のテーブル名の前に'FROM'を取るので、検証する
                    if (!MatchNextToken(tokenizer.PeekNextToken(), "from"))
                    {
                        // The table itself arrives later through the From branch of
                        // ParseStatement. That branch puts it in WritingTables because Type is
                        // already Delete.
                        throw new SqlTemplateException("DELETE コマンドはテーブル名の前に 'FROM' を指定する必要があります。");
                    }
                    break;
                // DDL句
                case SqlKeywordType.Create:
                case SqlKeywordType.Drop:
                case SqlKeywordType.Alter:
                case SqlKeywordType.Enable:
                case SqlKeywordType.Disable:
                case SqlKeywordType.Truncate:
                    // DDL records no tables, and ValidateSingleTable does not check it.
                    // StatementClosed is set here because no FROM, INTO or SET branch will close a
                    // DDL statement.
                    Type = SqlTemplateType.Ddl;
                    IoType = SqlTemplateIoType.Write;
                    // DDLはステートメントの解析が発生しないので、ここで解析完了とさせる
                    StatementClosed = true;
                    break;
                case SqlKeywordType.With:
                    // WITH, MERGE and BULK are rejected only while the type is still undecided. A
                    // WITH seen after that point falls into ParseStatement's skip case.
                    throw new SqlTemplateException("WITH 句による副問い合わせは使用できません。");
                case SqlKeywordType.Merge:
                    throw new SqlTemplateException("MERGE コマンドは使用できません。");
                case SqlKeywordType.Bulk:
                    throw new SqlTemplateException("BULK INSERT コマンドは使用できません。");
                // SQLテンプレートの種類判定に使用しないトークンはスキップする
                case SqlKeywordType.Values:
                case SqlKeywordType.Set:
                case SqlKeywordType.Table:
                default:
                    // VALUES, SET, TABLE and unlisted tokens leave Type Unknown. They are passed
                    // over until a deciding keyword arrives.
                    break;
            }
        }

        /// <summary>
        /// ステートメントを解析する
        /// </summary>
        /// <param name="keyword">トークンの種別</param>
        private void ParseStatement(SqlKeyword keyword)
        {
            // Runs for every token after the type is fixed, in both passes. It sorts table names
            // into ReadingTables or WritingTables by keyword and by the current Type.
            switch (keyword.Type)
            {
                // FROM句
                case SqlKeywordType.From:
                case SqlKeywordType.FromNext:
                    // SELECT句の場合も確実にSELCT句を閉じる
                    StatementClosed = true;
                    // For DELETE the FROM table is the one being changed, so it counts as a write;
                    // for every other type FROM tables are reads. Example: 'DELETE FROM t1' puts
                    // t1 in WritingTables, and 'SELECT a FROM t1' puts it in ReadingTables.
                    if (Type == SqlTemplateType.Delete)
                    {
                        AddUsingTables(WritingTables, keyword.TableNames);
                        // 検証しやすいように、WritingTables分ループさせている
                        WritingTables.ForEach(x => ValidateTableName(x));
                    }
                    else
                    {
                        AddUsingTables(ReadingTables, keyword.TableNames);
                    }
                    break;
                // JOIN句
                case SqlKeywordType.Join:
                    // NOT NULL制約を期待して、マスタ情報取得などにOUTER JOINでのみ使いつVIEWを使用されても
                    // 考慮しない
                    AddUsingTables(ReadingTables, keyword.TableNames);
                    break;
                // INTO句
                case SqlKeywordType.Into:
                    // INTO always means a write, which turns SELECT ... INTO into a writing
                    // SELECT. It closes the statement only when the type is Insert.
                    IoType = SqlTemplateIoType.Write;
                    AddUsingTables(WritingTables, keyword.TableNames);
                    if (Type == SqlTemplateType.Insert)
                    {
                        // INSERT句の場合は入力対象テーブル名を評価したら解析完了になります
                        StatementClosed = true;
                    }
                    break;
                // SET句
                case SqlKeywordType.Set:
                    // SET closes only an UPDATE. The UPDATE target was already taken from the
                    // UPDATE keyword in ParseTemplateType.
                    if (Type == SqlTemplateType.Update)
                    {
                        // UPDATE句の場合は更新対象のカラム名と値を評価したら解析完了
                        StatementClosed = true;
                    }
                    break;
                // TABLE句
                case SqlKeywordType.Table:
                    // TABLE tokens add to WritingTables whatever the current Type is.
                    AddUsingTables(WritingTables, keyword.TableNames);
                    break;
                // UNION句
                case SqlKeywordType.Union:
                // EXCEPT句
                case SqlKeywordType.Except:
                // INTERSECT句
                case SqlKeywordType.Intersect:
                    // 後からINSERT句などが出現するので、SELECT句で確定させずに
                    // 最終的なSQLテンプレートの解析をやり直す
                    SetOperation = true;
                    // 集合演算のみの解析を防ぐ
                    StatementClosed = false;
                    break;
                // SQLテンプレートの種類判定に使用しないトークンはスキップする
                case SqlKeywordType.Select:
                case SqlKeywordType.With:
                    // SELECT and WITH add no tables here. In the second pass, SELECT tokens never
                    // reach this method.
                    break;
                default:
                    // Any other token adds tables only when the keyword reports subquery tables.
                    // After ValidateSubQuery these are the subquery's read tables, so nested reads
                    // land in ReadingTables.
                    if (keyword.ContainsSubQueryTables())
                    {
                        AddUsingTables(ReadingTables, keyword.TableNames);
                    }
                    break;
            }
        }

        /// <summary>
        /// Second pass, run only after a set operator was seen and the state was reset. Each SELECT
        /// token marks the template as Select, and every other token goes through ParseStatement,
        /// so the FROM, JOIN and INTO tables of all branches are collected.
        /// ValidateSingleStatement, ValidateWithoutSemicolon and ValidateSubQuery are not run again
        /// here.
        /// </summary>
        private void ParseStatementWithSetOps(string sqlTemplate)
        {
            var tokenizer = new SqlTokenizer();
            tokenizer.Sql = sqlTemplate;
            tokenizer.StepInBrackets = true; // UNIONにかっこで囲ったSELECT句は文字列中に直接表記されるため

            while (tokenizer.ParseNext())
            {
                var keyword = tokenizer.Keyword;
                if (keyword.Type == SqlKeywordType.Select)
                {
                    // UNIONの場合はSELECT句以外設定しない
                    Type = SqlTemplateType.Select;
                    // Read is set only when IoType is still Unknown, so a Write set by an INTO in
                    // an earlier branch is kept.
                    if (IoType == SqlTemplateIoType.Unknown)
                    {
                        IoType = SqlTemplateIoType.Read;
                    }
                    continue;
                }
                else
                {
                    ParseStatement(keyword);
                }
            }
        }

        /// <summary>
        /// テーブル名を対象テーブル一覧に追加する。
        /// </summary>
        /// <param name="usingTables">対象となるテーブル一覧</param>
        /// <param name="tableNames">追加するテーブル名一覧</param>
        private static void AddUsingTables(List<string> usingTables, params string[] tableNames)
        {
            // A null or empty array is an error, but empty entries inside a non-empty array are
            // dropped. Example: { "", "T1" } adds only T1.
            if (tableNames == null || tableNames.Length == 0)
            {
                throw new SqlTemplateException("対象となるテーブルが指定されていません。");
            }
            // Names are compared case-insensitively with entries already in the list, so "t1" is
            // not added to a list that already holds "T1".
            var addTables = tableNames.Where(x => !string.IsNullOrEmpty(x)).Where(x => !usingTables.Any(y => string.Compare(x, y, true) == 0));
            usingTables.AddRange(addTables);
        }

        /// <summary>
        /// 次のトークンが 'INTO' か 'FROM' で取得されていることを検証する
        /// </summary>
        /// <param name="actual">取得した次のトークン</param>
        /// <param name="expected">期待される'INTO'か'FROM'</param>
        /// <returns>期待通りの場合は true</returns>
        private bool MatchNextToken(string actual, string expected)
        {
            // A missing next token, as at the end of the text, counts as a mismatch, so the caller
            // throws.
            if (string.IsNullOrEmpty(actual))
            {
                return false;
            }
            // The comparison ignores case, so "Into" and "INTO" both match "into".
            return (string.Compare(actual, expected, true) == 0);
        }

        /// <summary>
        /// テンプレートから取得出来たテーブル名のバリデーションチェックを行う。
        /// </summary>
        /// <param name="target">テーブル名</param>
        private void ValidateTableName(string target)
        {
            // UPDATE TOP 句は標準SQLを逸脱しているのと
            // FROM TOP 句はView定義と紛らわしいので格納域に使うことを許容しない
            var invalidTableNames = new string[] { "top", "only" };
            // Matching ignores case, so a target named "Top" or "ONLY" is rejected just like
            // "top".
            if (invalidTableNames.Any(x => string.Compare(x, target, true) == 0))
            {
                throw new SqlTemplateException(string.Format("テーブル名として '{0}' は使用できません。", target));
            }
        }

        /// <summary>
        /// 解析したSQLテンプレートでスキーマが含まれていないか検証する
        /// </summary>
        private void ValidateTableSchema()
        {
            // スキーマ修飾されたオブジェクトを含む場合は例外とする
            // 許容しない理由は2つ。
            // 1. スキーマを指定する場合、通常DBOを含まないスキーマのオブジェクトを使用する
            //    通常DBOのスキーマを指定すると、VIEWの定義SQLと大差がなくなってしまう。
            // 2. PROCEDUREにも対応させる場合PCA.dboのスキーマも使うことになり
            //    PROCEDURE定義作成の方法と大差がなくなってしまう。
            Action<List<string>> validate = tables =>
            {
                // Any dot marks a qualified name, so both schema.table and longer names such as
                // db.schema.table are rejected. Parse calls this after the optional second pass,
                // so the tables from that pass are the ones checked.
                foreach (var table in tables)
                {
                    if (table.Contains('.'))
                    {
                        throw new SqlTemplateException(string.Format("スキーマ修飾されたテーブル '{0}' は使用できません。", table));
                    }
                }
            };
            validate(ReadingTables); // 読み取り専用テーブル
            validate(WritingTables); // 書き込み操作があるテーブル
        }

        /// <summary>
        /// 入力または出力が複数テーブルを操作しようとする文法がないか検証する
        /// </summary>
        private void ValidateSingleTable()
        {
            // Only INSERT, UPDATE and DELETE must have exactly one write target, so zero targets
            // fails as well as two. SELECT ... INTO and DDL are not checked here.
            switch (Type)
            {
                case SqlTemplateType.Insert:
                case SqlTemplateType.Update:
                case SqlTemplateType.Delete:
                    if (WritingTables.Count != 1)
                    {
                        throw new SqlTemplateException("書き込み対象として複数のテーブルを指定することはできません。");
                    }
                    break;
            }
        }

        /// <summary>
        /// 標準SQLでサポートしない拡張句や関数が含まれていないか検証する
        /// </summary>
        /// <param name="sqlTemplate">検証対象のSQLテンプレート</param>
        private void ValidateStandardSql(string sqlTemplate)
        {
            // A separate third scan of the formalized text, with brackets stepped into so keywords
            // inside subqueries and set-operation branches are checked too.
            var tokenizer = new SqlTokenizer();
            tokenizer.Sql = sqlTemplate;
            tokenizer.StepInBrackets = true; // UNIONにかっこで囲ったSELECT句は文字列中に直接表記されるため

            while (tokenizer.ParseNext())
            {
                var keyword = tokenizer.Keyword;
                switch (keyword.Type)
                {
                    // DBMS固有の句を基本的に使用させない 
                    case SqlKeywordType.Option:
                    case SqlKeywordType.Output:
                    case SqlKeywordType.OpenXml:
                    case SqlKeywordType.TableSample:
                    case SqlKeywordType.Pivot:
                    case SqlKeywordType.Unpivot:
                    case SqlKeywordType.FreeText:
                    case SqlKeywordType.Using:
                    case SqlKeywordType.Returning:
                        // The message shows the upper-cased enum name, not the text as the
                        // template wrote it.
                        throw new SqlTemplateException(string.Format("標準SQLの拡張キーワード '{0}' は使用できません。", keyword.Type.ToString().ToUpper()));

                    // 文字列結合などの"LEFT()","RIGHT()","UPDATE()"を使用させない
                    case SqlKeywordType.Left:
                    case SqlKeywordType.Right:
                    case SqlKeywordType.Update:
                        // LEFT, RIGHT and UPDATE are rejected only as function calls, when "("
                        // follows, so LEFT JOIN or an UPDATE statement still pass.
                        if (tokenizer.PeekNextToken() == "(")
                        {
                            throw new SqlTemplateException(string.Format("組み込み関数 '{0}' は使用できません。", keyword.Type.ToString().ToUpper()));
                        }
                        break;

                    // XMLノード, JSON, CLR属性, バイナリ処理 情報関連
                    case SqlKeywordType.Unknown:
                        // () がない関数かどうかで見分ける
                        int result = Array.IndexOf(s_BracketslessInvalidFunctions, keyword.UnknownToken.ToUpper());
                        // Names without brackets are rejected wherever they appear as an unknown
                        // token. Upper-casing makes case irrelevant: "user" becomes "USER", which
                        // is found at index 4, so the result is at least 0 and the template is
                        // rejected.
                        if (0 <= result)
                        {
                            throw new SqlTemplateException(string.Format("組み込み関数 '{0}' は使用できません。", keyword.UnknownToken.ToString().ToUpper()));
                        }

                        // その他のは()でくくったものだけが出現するので、事前に排除しいておく
                        result = Array.IndexOf(s_InvalidFunctions, keyword.UnknownToken.ToUpper());
                        // Names in s_InvalidFunctions are rejected only when "(" follows. A column
                        // named Day passes, while DAY(x) is rejected.
                        if (0 <= result && tokenizer.PeekNextToken() == "(")
                        {
                            throw new SqlTemplateException(string.Format("組み込み関数 '{0}' は使用できません。", keyword.UnknownToken.ToString().ToUpper()));
                        }
                        break;

                    // スキップ対象のトークンはここで特別に処理しない
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 単一のテンプレート以外の内容を検出した場合（連続する2つ目のテンプレートの先頭トークンを検出した場合）、例外にする。
        /// </summary>
        /// <param name="keyword">トークン情報</param>
        private void  ValidateSingleStatement(SqlKeyword keyword)
        {
            // Before the type is fixed, any keyword may start the one allowed statement, so
            // nothing is checked.
            if (Type == SqlTemplateType.Unknown)
            {
                return;
            }
            // 単一の SQL文 のみにしか対応しないので遭遇したら例外とする
            var withinValidateTarget = false;
            switch (keyword.Type)
            {
                case SqlKeywordType.Select:
                    // A SELECT counts as a second statement only once StatementClosed is set. In
                    // 'SELECT a FROM t SELECT b FROM u' the first FROM closes the statement, so
                    // the second SELECT throws. After UNION the flag is false again, so the next
                    // branch's SELECT passes.
                    if (StatementClosed)
                    {
                        withinValidateTarget = true;
                    }
                    break;

                case SqlKeywordType.Insert:
                case SqlKeywordType.Update:
                case SqlKeywordType.Delete:
                case SqlKeywordType.Create:
                case SqlKeywordType.Drop:
                case SqlKeywordType.Alter:
                case SqlKeywordType.Enable:
                case SqlKeywordType.Disable:
                case SqlKeywordType.Truncate:
                    // These keywords count as a new statement whenever the type is already known,
                    // even if the first statement is still open.
                    withinValidateTarget = true;
                    break;
            }
            if (withinValidateTarget == true)
            {
                var message = "2つ目のSQLテンプレート '{0}' を検出しました。SQLテンプレートファイルに複数のSQLテンプレートを含めることはできません。";
                throw new SqlTemplateException(string.Format(message, keyword.Type.ToString().ToUpper()));
            }
        }

        /// <summary>
        /// テンプレートにセミコロンが含まれていないか
        /// </summary>
        /// <param name="keyword">トークン情報</param>
        private void ValidateWithoutSemicolon(SqlKeyword keyword)
        {
            // A semicolon anywhere fails, even a single trailing one after one statement.
            if (keyword.Type == SqlKeywordType.Semicolon)
            {
                throw new SqlTemplateException("セミコロンは使用できません。");
            }
        }

        /// <summary>
        /// 副問い合わせを再度、解析する
        /// </summary>
        /// <param name="keyword">副問い合わせクエリを含むトークン情報</param>
        private void ValidateSubQuery(SqlKeyword keyword)
        {
            // Keywords without subquery text pass unchanged.
            if (string.IsNullOrEmpty(keyword.SubQuery))
            {
                return;
            }
            var subQuery = new SqlTemplateParser();
            // The nested parser runs every check of Parse, recursing into deeper subqueries. Its
            // exceptions propagate out of this Parse unchanged.
            subQuery.Parse(keyword.SubQuery);
            // Only a reading SELECT is accepted. A subquery that is DML, DDL or SELECT ... INTO
            // (which sets IoType to Write) fails.
            if (subQuery.Type != SqlTemplateType.Select || subQuery.IoType != SqlTemplateIoType.Read)
            {
                throw new SqlTemplateException("サブクエリに SELECT 句を検出できませんでした。");
            }
            // Warnings are merged first. Then keyword.TableNames is replaced, so the tables
            // ParseStatement records for this keyword are the subquery's read tables.
            Warnings.AddRange(subQuery.Warnings);

            // 再度の表標記操作は抑制する
            keyword.TableNames = subQuery.ReadingTables.ToArray();
        }
        #endregion

        #region [Fields]

        /// <summary>
        /// 使用できないSQLの組み込み関数
        /// </summary>
        static string[] s_InvalidFunctions = new string[] {
"APP_NAME",
"APPLOCK_MODE",
"APPLOCK_TEST",
"ASSEMBLYPROPERTY",
"ASYMKEY_ID",
"ATN2",
"BINARY_CHECKSUM",
"CERT_ID",
"CERTPROPERTY",
"CHANGE_TRACKING_CLEANUP_VERSION",
"CHANGE_TRACKING_CURRENT_VERSION",
"CHANGETABLE",
"CHAR",
"CHARINDEX",
"CHECKSUM",
"CHECKSUM_AGG",
"COL_LENGTH",
"COL_NAME",
"COLLATIONPROPERTY",
"COLUMNPROPERTY",
"COLUMNS_UPDATED",
"CONNECTIONPROPERTY",
"CONTAINSTABLE",
"CONTEXT_INFO",
"CONVERT",
"COUNT_BIG",
"CRYPT_GEN_RANDOM",
"CURRENT_REQUEST_ID",
"CURSOR_STATUS",
"DATABASE_PRINCIPAL_ID",
"DATABASEPROPERTY",
"DATABASEPROPERTYEX",
"DATALENGTH",
"DATEADD",
"DATEDIFF",
"DATENAME",
"DATEPART",
"DAY",
"DB_ID",
"DB_NAME",
"DECRYPTBYASYMKEY",
"DECRYPTBYCERT",
"DECRYPTBYKEY",
"DECRYPTBYPASSPHRASE",
"DENSE_RANK",
"DECRYPTBYKEYAUTOCERT",
"DIFFERENCE",
"ENCRYPTBYASYMKEY",
"ENCRYPTBYCERT",
"ENCRYPTBYKEY",
"ENCRYPTBYPASSPHRASE",
"ERROR_LINE",
"ERROR_MESSAGE",
"ERROR_NUMBER",
"ERROR_PROCEDURE",
"ERROR_SEVERITY",
"ERROR_STATE",
"EVENTDATA",
"FILE_ID",
"FILE_IDEX",
"FILE_NAME",
"FILEGROUP_ID",
"FILEGROUP_NAME",
"FILEGROUPPROPERTY",
"FILEPROPERTY",
"FORMATMESSAGE",
"FREETEXTTABLE",
"FULLTEXTCATALOGPROPERTY",
"FULLTEXTSERVICEPROPERTY",
"GET_FILESTREAM_TRANSACTION_CONTEXT",
"GETANCESTOR",
"GETANSINULL",
"GETDATE",
"GETDESCENDANT",
"GETLEVEL",
"GETREPARENTEDVALUE",
"GETROOT",
"GETUTCDATE",
"GROUPING",
"GROUPING_ID",
"HAS_DBACCESS",
"HAS_PERMS_BY_NAME",
"HASHBYTES",
"HOST_ID",
"HOST_NAME",
"IDENT_CURRENT",
"IDENT_INCR",
"IDENT_SEED",
"IDENTITY",
"INDEX_COL",
"INDEXKEY_PROPERTY",
"INDEXPROPERTY",
"IS_MEMBER",
"IS_OBJECTSIGNED",
"IS_SRVROLEMEMBER",
"ISDATE",
"ISDESCENDANTOF",
"ISNULL",
"ISNUMERIC",
"KEY_GUID",
"KEY_ID",
"LEN",
"LOG",
"LOG10",
"LTRIM",
"MONTH",
"NEWID",
"NEWSEQUENTIALID",
"NTILE",
"OBJECT_DEFINITION",
"OBJECT_ID",
"OBJECT_NAME",
"OBJECT_SCHEMA_NAME",
"OBJECTPROPERTY",
"OBJECTPROPERTYEX",
"OPENDATASOURCE",
"OPENQUERY",
"OPENROWSET",
"OPENXML",
"ORIGINAL_DB_NAME",
"ORIGINAL_LOGIN",
"PARSENAME",
"PATHNAME",
"PATINDEX",
"PERMISSIONS",
"PUBLISHINGSERVERNAME",
"PWDCOMPARE",
"PWDENCRYPT",
"QUOTENAME",
"RAND",
"RANK",
"REPLICATE",
"ROUND",
"ROW_NUMBER",
"ROWCOUNT_BIG",
"RTRIM",
"SCHEMA_ID",
"SCHEMA_NAME",
"SCOPE_IDENTITY",
"SERVERPROPERTY",
"SESSIONPROPERTY",
"SIGNBYASYMKEY",
"SIGNBYCERT",
"SOUNDEX",
"SPACE",
"SQL_VARIANT_PROPERTY",
"SQUARE",
"STATS_DATE",
"STDEV",
"STDEVP",
"STR",
"STUFF",
"SUBSTRING",
"SUSER_ID",
"SUSER_NAME",
"SUSER_SID",
"SUSER_SNAME",
"SWITCHOFFSET",
"SYSDATETIME",
"SYSDATETIMEOFFSET",
"SYSUTCDATETIME",
"TEXTPTR",
"TEXTVALID",
"TODATETIMEOFFSET",
"TOSTRING",
"TRIGGER_NESTLEVEL",
"TYPE_ID",
"TYPE_NAME",
"TYPEPROPERTY",
"UNICODE",
"USER_ID",
"USER_NAME",
"VAR",
"VARP",
"VERIFYSIGNEDBYCERT",
"VERIFYSIGNEDBYASYMKEY",
"XACT_STATE",
"YEAR",};

        /// <summary>
        /// SQLの組み込み関数のうち()なしの関数の辞書
        /// </summary>
        static string[] s_BracketslessInvalidFunctions = new string[] {
"CURRENT_TIMESTAMP",
"MIN_ACTIVE_ROWVERSION",
"SETUSER",
"SYSTEM_USER",
"USER",};

        #endregion
    }
}
