/*
 * Splits SQL text into keyword tokens. The static Formalize step comes first: it strips "--"
 * comments, collapses whitespace, joins the lines with single spaces and pads brackets and
 * semicolons, so every token ends up separated by one ' '. The caller then assigns the text to
 * Sql, which resets the read position, and calls ParseNext repeatedly; each call reads one token
 * and may read the table name after it. The result is exposed through Keyword. The fields
 * m_Position and m_FromNextIn carry state from one call to the next, and PeekNextToken and
 * MatchNextToken look ahead by saving and then restoring or advancing m_Position.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace TORMETO.ApplicationIntegration.Customize
{
    /// <summary>
    /// SQLトークン解析クラスです。
    /// </summary>
    public class SqlTokenizer
    {
        #region ● フィールド

        /// <summary>
        /// ReadToken splits only at ' ', so tabs and newlines must already be turned into spaces,
        /// which Formalize does.
        /// </summary>
        private string m_Sql;         // SQL文
        /// <summary>
        /// Stays null until Sql is first assigned; ParseNext treats null as "no SQL set" and
        /// throws.
        /// </summary>
        private SqlKeyword m_Keyword; // 最後に読み取ったキーワード
        /// <summary>
        /// After each ReadToken this sits just past the single separator space it consumed, that
        /// is, on the first character of the next token.
        /// </summary>
        private int m_Position;       // 読み取り位置
        /// <summary>
        /// Set after FROM and OF and cleared by joins, WHERE, GROUP/ORDER BY, set operators, WITH,
        /// FOR and NOWAIT; ON, HAVING and AS leave it unchanged.
        /// </summary>
        private bool m_FromNextIn;    // 次のIN文をFROMNEXTに変換する

        #endregion

        #region ● 静的メソッド

        /// <summary>
        /// SQL文に含まれる改行・タブ文字・空白の重複をすべて単一空白に整形します。
        /// また、SQLコメントもすべて取り除かれます。
        /// </summary>
        /// <param name="sql">元の任意のSQL</param>
        /// <returns>整形されたSQL</returns>
        public static string Formalize(string sql)
        {
            // For example, "SELECT a,\n\tb  -- c\nFROM t" becomes "SELECT a, b FROM t": the middle
            // line is cut at its comment to "\tb  " and trimmed to "b".
            var sb = new StringBuilder();
            string line;

            using (var sr = new StringReader(sql))
            {
                while ((line = sr.ReadLine()) != null)
                {
                    line = FormalizeLine(line);
                    // A line that is a comment from its first character yields null and a blank
                    // line yields "", so both are skipped and add no extra space.
                    if (!string.IsNullOrEmpty(line))
                    {
                        // The space goes only between kept lines, so the result has no leading or
                        // trailing space.
                        if (0 < sb.Length)
                        {
                            sb.Append(' ');
                        }
                        sb.Append(line);
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the index of the first "--" that lies outside a quoted literal, or -1 if there
        /// is none; "a = '--x' -- y" gives the index of the second "--".
        /// </summary>
        private static int FindCommentPos(string line)
        {
            bool literalString = false;

            for (int i = 0; i < line.Length; i++)
            {
                // A doubled quote ('') toggles twice, which leaves the literal state correct for
                // escaped quotes.
                if (line[i] == '\'')
                {
                    literalString = !literalString;
                }
                else if (!literalString && line[i] == '-' && (i + 1) < line.Length && line[i + 1] == '-')
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Normalises one line: it cuts off the comment, trims, turns tabs into spaces, collapses
        /// runs of spaces outside literals and puts a space on each side of "(", ")" and ";". For
        /// example, "count(x);" becomes "count ( x ) ;".
        /// </summary>
        private static string FormalizeLine(string line)
        {
            // コメント文除去
            int commentPos = FindCommentPos(line);
            // A line that is entirely a comment returns null so that Formalize drops it.
            if (0 == commentPos)
            {
                return null;
            }
            else if (0 < commentPos)
            {
                line = line.Substring(0, commentPos);
            }

            // Only spaces and tabs are trimmed from the ends; the tabs inside are replaced
            // afterwards so that they join the space collapsing below.
            line = line.Trim(new char[] { ' ', '\t' }).Replace('\t', ' ');

            var sb = new StringBuilder(line.Length);
            // True when the previous character kept was a space outside a literal; a second such
            // space is then skipped.
            bool space = false;
            // Tracked separately from FindCommentPos because quotes are toggled again here while
            // copying.
            bool literalString = false;

            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];

                // 文字列リテラル判定
                if (c == '\'')
                {
                    literalString = !literalString;
                }

                // 空白文字整形
                if (c == ' ' && !literalString)
                {
                    // Spaces inside quotes are never collapsed, so literal values stay exactly as
                    // written.
                    if (space)
                    {
                        continue;
                    }

                    space = true;
                }
                else
                {
                    space = false;
                }

                // カッコ付近整形
                if (!literalString)
                {
                    // ピシッとしたカッコに整形
                    if (c == '(' || c == ')' || c == ';')
                    {
                        // A space is added before the bracket only if the text built so far does
                        // not already end in one, so "a (b" stays "a ( b" and does not gain a
                        // double space.
                        if (0 < sb.Length && sb[sb.Length - 1] != ' ')
                        {
                            sb.Append(' ');
                        }
                    }
                }

                sb.Append(c);

                // カッコ後整形
                if (!literalString)
                {
                    if (c == '(' || c == ')' || c == ';')
                    {
                        // A space is added after the bracket only if the next source character is
                        // not already a space; nothing is added at the end of the line.
                        if ((i + 1) < line.Length && line[i + 1] != ' ')
                        {
                            sb.Append(' ');
                        }
                    }
                }
            }

            return sb.ToString();
        }

        #endregion

        #region ● プロパティ

        /// <summary>
        /// SQL文を取得または設定します。
        /// </summary>
        public string Sql
        {
            get { return m_Sql; }
            set
            {
                // Assigning the text is the only way to start parsing, because it replaces the
                // null keyword that ParseNext checks for.
                m_Sql = value;

                // 次への解析の準備
                m_Keyword = new SqlKeyword();
                // Parsing restarts at the beginning of the new text; m_FromNextIn is not reset
                // here.
                m_Position = 0;
            }
        }

        /// <summary>
        /// カッコ内のトークンを解析するかどうか取得または設定します。
        /// </summary>
        /// <value>カッコ内のトークンを解析する場合は <c>true</c> 。</value>
        public bool StepInBrackets { get; set; }

        #endregion

        #region ● メソッド

        /// <summary>
        /// 次のキーワードを解析します。
        /// 解析したキーワードの情報は、<see cref="Keyword"/> プロパティから取得します。
        /// </summary>
        /// <returns>
        /// 次のキーワードが解析された場合は <c>true</c>、それ以外は <c>false</c> 。
        /// </returns>
        public bool ParseNext()
        {
            // Fires only if Sql has never been assigned, because m_Keyword is created in the Sql
            // setter.
            if (null == m_Keyword)
            {
                throw new InvalidOperationException("SQL文が設定されていません。");
            }

            // 解析結果を初期化
            m_Keyword = new SqlKeyword();

            // 解析元がなければ未解析
            if (this.Sql.Length <= m_Position)
            {
                // When this returns false, Keyword is the empty keyword created just above, not
                // the previous result.
                return false;
            }

            // 次のトークンを取得
            string token = ReadToken();
            // Holds the name read by ReadTableToken or ReadToken for keywords that carry a table
            // or alias.
            string table = null;

            // 終わりに達していれば未解析
            if (string.IsNullOrEmpty(token))
            {
                return false;
            }

            // Matching ignores case, so "Select", "SELECT" and "select" all take the same branch.
            switch (token.ToLower())
            {
                // SELECT文に関するキーワード：
                case "select":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Select);
                    break;
                case "into":
                    // ReadTableToken also joins dotted parts, so "into dbo . t" gives the name
                    // "dbo.t".
                    table = ReadTableToken();
                    m_Keyword = new SqlKeyword(SqlKeywordType.Into, table);
                    break;
                case "from":
                    table = ReadTableToken();
                    m_Keyword = new SqlKeyword(SqlKeywordType.From, table);
                    // After FROM, any tokens that match no keyword are reported as FromNext until
                    // a clause keyword clears the flag, for example "b" in "from a b where".
                    m_FromNextIn = true;
                    break;
                case "as":
                    // The alias is read as one plain token, without joining dotted parts.
                    table = ReadToken();
                    m_Keyword = new SqlKeyword(SqlKeywordType.As, table);
                    break;
                case "inner":
                    // Each join keyword ends the FROM list, so later unknown tokens are reported
                    // as unknown and not as FromNext.
                    m_FromNextIn = false;
                    m_Keyword = new SqlKeyword(SqlKeywordType.Inner);
                    break;
                case "left":
                    m_FromNextIn = false;
                    m_Keyword = new SqlKeyword(SqlKeywordType.Left);
                    break;
                case "right":
                    m_FromNextIn = false;
                    m_Keyword = new SqlKeyword(SqlKeywordType.Right);
                    break;
                case "full":
                    m_FromNextIn = false;
                    m_Keyword = new SqlKeyword(SqlKeywordType.Full);
                    break;
                case "outer":
                    m_FromNextIn = false;
                    m_Keyword = new SqlKeyword(SqlKeywordType.Outer);
                    break;
                case "join":
                    m_FromNextIn = false;
                    table = ReadTableToken();
                    m_Keyword = new SqlKeyword(SqlKeywordType.Join, table);
                    break;
                case "on":
                    m_Keyword = new SqlKeyword(SqlKeywordType.On);
                    break;
                case "where":
                    m_FromNextIn = false;
                    m_Keyword = new SqlKeyword(SqlKeywordType.Where);
                    break;
                case "group":
                    m_FromNextIn = false;
                    // After ReadToken the position sits at the "B" of "BY"; adding 2 lands on the
                    // following space, which the next ReadToken skips as leading space. "GROUP BY"
                    // written with more than one space or without BY is not handled.
                    m_Keyword = new SqlKeyword(SqlKeywordType.GroupBy);
                    // BYの分位置を進める
                    m_Position += 2;
                    break;
                case "having":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Having);
                    break;
                case "order":
                    m_FromNextIn = false;
                    m_Keyword = new SqlKeyword(SqlKeywordType.OrderBy);
                    // BYの分位置を進める
                    m_Position += 2;
                    break;
                case "with":
                    m_FromNextIn = false;
                    m_Keyword = new SqlKeyword(SqlKeywordType.With);
                    break;
                // INSERT文に関するキーワード：
                case "insert":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Insert);
                    break;
                case "values":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Values);
                    break;
                // UPDATE文に関するキーワード：
                case "update":
                    table = ReadTableToken();
                    m_Keyword = new SqlKeyword(SqlKeywordType.Update, table);
                    break;
                case "set":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Set);
                    break;
                // DELETE文に関するキーワード：
                case "delete":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Delete);
                    break;
                // CREATE/DROP/ALTER文に関するキーワード：
                case "create":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Create);
                    break;
                case "drop":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Drop);
                    break;
                case "alter":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Alter);
                    break;
                // ENABLE/DISABLE文に関するキーワード：
                case "enable":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Enable);
                    break;
                case "disable":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Disable);
                    break;
                // TRUNCATE文に関するキーワード：
                case "truncate":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Truncate);
                    break;
                // テーブル名に関するキーワード：
                case "table":
                    table = ReadTableToken();
                    m_Keyword = new SqlKeyword(SqlKeywordType.Table, table);
                    break;
                // UNION文に関するキーワード：
                case "union":
                    m_FromNextIn = false;
                    m_Keyword = new SqlKeyword(SqlKeywordType.Union);
                    break;
                // EXCEPT文に関するキーワード：
                case "except":
                    m_FromNextIn = false;
                    m_Keyword = new SqlKeyword(SqlKeywordType.Except);
                    break;
                // INTERSECT文に関するキーワード：
                case "intersect":
                    m_FromNextIn = false;
                    m_Keyword = new SqlKeyword(SqlKeywordType.Intersect);
                    break;
                // MERGE (UPSERT) 文に関するキーワード：
                case "merge":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Merge);
                    break;
                // BULK INSERT 文に関するキーワード：
                case "bulk":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Bulk);
                    break;
                // クエリオプションやヒントに関するキーワード：
                case "option":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Option);
                    break;
                // 出力先に関するキーワード：
                case "output":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Output);
                    break;
                // XML 出力：
                case "openxml":
                    m_Keyword = new SqlKeyword(SqlKeywordType.OpenXml);
                    break;
                // 集計に関するキーワード：
                case "tablesample":
                    m_Keyword = new SqlKeyword(SqlKeywordType.TableSample);
                    break;
                case "pivot":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Pivot);
                    break;
                case "unpivot":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Unpivot);
                    break;
                // 高度な文字列 (自然言語) フィルタ
                case "freetext":
                    m_Keyword = new SqlKeyword(SqlKeywordType.FreeText);
                    break;
                case "using":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Using);
                    break;
                // その他キーワード：
                case "for":
                    m_FromNextIn = false;
                    // If "update" comes next (in any case), it is consumed and FOR UPDATE becomes
                    // one keyword; otherwise only "for" is consumed and it is reported as unknown.
                    if (MatchNextToken("update"))
                    {
                        m_Keyword = new SqlKeyword(SqlKeywordType.ForUpdate);
                    }
                    else
                    {
                        m_Keyword.UnknownToken = token;
                    }
                    break;
                // OFはLOCK時、テーブルカラムのみ
                case "of":
                    // OF starts a column list just like FROM, so the tokens that follow it become
                    // FromNext.
                    table = ReadTableToken();
                    m_Keyword = new SqlKeyword(SqlKeywordType.Of, table);
                    m_FromNextIn = true;
                    break;
                case "nowait":
                    m_FromNextIn = false;
                    m_Keyword = new SqlKeyword(SqlKeywordType.NoWait);
                    break;
                case "returning":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Returning);
                    break;
                // 特殊な記号：
                case "(":
                    // These match only a lone bracket token; with StepInBrackets off, ReadToken
                    // returns a whole bracketed group such as "( 1, 2 )" instead.
                    m_Keyword = new SqlKeyword(SqlKeywordType.BracketFrom);
                    break;
                case ")":
                    m_Keyword = new SqlKeyword(SqlKeywordType.BracketTo);
                    break;
                case ";":
                    m_Keyword = new SqlKeyword(SqlKeywordType.Semicolon);
                    break;
                default:
                    // The token is not a recognised keyword; where it is reported depends on
                    // whether a FROM or OF list is still open.
                    if (m_FromNextIn)
                    {
                        // "from<<>>where"のパターンから<<>>を拾う
                        m_Keyword = new SqlKeyword(SqlKeywordType.FromNext, token);
                    }
                    else
                    {
                        m_Keyword.UnknownToken = token;
                    }
                    break;
            }

            // True is returned for unknown tokens too, so callers must check Keyword to tell them
            // from keywords; only the end of the input gives false.
            return true;
        }

        /// <summary>
        /// Reads characters from m_Position up to a space outside quotes and brackets, then
        /// consumes that space; leading spaces are skipped. Returns null at the end of the text and
        /// can return "" when only spaces are left.
        /// </summary>
        private string ReadToken()
        {
            // 解析元がなければnull
            if (this.Sql.Length <= m_Position)
            {
                return null;
            }

            var sb = new StringBuilder();
            bool argument = false;
            bool literalString = false;
            // Bracket depth outside literals; while it is not 0 and StepInBrackets is off, spaces
            // are kept inside the token, so "IN (1, 2)" yields "IN" followed by "( 1, 2 )".
            int up = 0;

            for (; m_Position < this.Sql.Length; m_Position++)
            {
                char c = this.Sql[m_Position];

                // 文字列リテラル判定
                if (c == '\'')
                {
                    literalString = !literalString;
                }

                // カッコを飛び越えるかどうかを判定
                if (!literalString)
                {
                    // Quotes are checked before brackets, so a bracket inside a quoted string does
                    // not change the depth.
                    if (c == '(')
                    {
                        up++;
                    }
                    else if (c == ')')
                    {
                        up--;
                    }
                }

                // 空白文字に達した場合
                if (c == ' ' && !literalString)
                {
                    // カッコ構文を無視する条件を満たした場合
                    if (this.StepInBrackets || up == 0)
                    {
                        // 1文字でも読んでいれば位置を進めて終了
                        // (複数の空白が1つの区切りとして扱われるようにする)
                        if (argument)
                        {
                            // Consumes exactly one separator space, which leaves m_Position on the
                            // next token as MatchNextToken and the GROUP/ORDER step expect.
                            m_Position++;
                            break;
                        }
                        // 空白直後は何もしない
                        continue;
                    }
                }

                // Set for any character kept, including brackets, so a token can be "(" alone when
                // StepInBrackets is on.
                argument = true;
                sb.Append(c);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Reads a name and keeps adding following tokens while IsTableTokens joins them. For "dbo
        /// . t where": "dbo" and "." join, "." and "t" join, then "t" and "where" do not, giving
        /// "dbo.t".
        /// </summary>
        private string ReadTableToken()
        {
            string tableToken = ReadToken();

            if (!string.IsNullOrEmpty(tableToken))
            {
                // Remembers where the candidate next token starts, so it can be read again if it
                // turns out not to be part of the name.
                int backPosition = m_Position;
                string token1 = tableToken;
                string token2 = ReadToken();

                while (IsTableTokens(token1, token2))
                {
                    tableToken += token2;

                    backPosition = m_Position;
                    token1 = token2;
                    token2 = ReadToken();
                }

                // Rewinds over the last token read, which was not joined, so that ParseNext reads
                // it next (for example "where").
                m_Position = backPosition;
            }

            return tableToken;
        }

        /// <summary>
        /// Skips names that equal any of the given tokens (case-insensitive) and returns the first
        /// one that does not, or null at the end of the text.
        /// </summary>
        private string ReadTableToken(params string[] exclusiveTokens)
        {
            string nextToken = null;

            // A null array means nothing is excluded, so one name is read.
            if (null == exclusiveTokens)
            {
                nextToken = ReadTableToken();
            }
            else
            {
                do
                {
                    nextToken = ReadTableToken();
                }
                // 除外トークンに一致しなくなるか、
                // 読み取れなくなるまで繰り返します。
                while (!exclusiveTokens.All(x => 0 != string.Compare(nextToken, x, true))
                    && null != nextToken);
            }

            return nextToken;
        }

        /// <summary>
        /// Two adjacent tokens belong to one dotted name when either is "." or the dot sits at
        /// their boundary, as in "dbo." + "t" or "dbo" + ".t"; a null or empty token never joins.
        /// </summary>
        private static bool IsTableTokens(string token1, string token2)
        {
            if (!string.IsNullOrEmpty(token1) &&
                !string.IsNullOrEmpty(token2))
            {
                if (token1 == "." || token2 == ".")
                {
                    return true;
                }
                if (token1.EndsWith("."))
                {
                    return true;
                }
                if (token2.StartsWith("."))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 最後に解析したキーワードを取得します。
        /// <see cref="ParseNext"/> メソッドを実行しない限り常に同じ値が返ります。
        /// </summary>
        public SqlKeyword Keyword
        {
            // Holds null before Sql is assigned, and after that an empty keyword until ParseNext
            // finds something.
            get { return m_Keyword; }
        }

        /// <summary>
        /// 次に解析する1つのトークンを取得します。
        /// </summary>
        /// <returns>
        /// <see cref="ParseNext"/> メソッドを実行すると返されるトークン。
        /// </returns>
        public string PeekNextToken()
        {
            string token = null;
            int backPosition = m_Position;

            try
            {
                token = ReadToken();
            }
            finally
            {
                // Restoring the position in finally keeps the parse position unchanged even if
                // reading throws.
                m_Position = backPosition;
            }

            return token;
        }

        /// <summary>
        /// 次のトークンが指定したトークンと一致するかどうか調べます。
        /// 一致した場合は、そのトークンまで解析位置を進めます。一致しない場合は何もしません。
        /// </summary>
        /// <param name="matchToken">次のトークンと等しいかどうか調べるトークン。</param>
        /// <returns>
        /// 解析位置を進めた場合は <c>true</c> 。
        /// 一致しなかった場合は <c>false</c> 。
        /// </returns>
        private bool MatchNextToken(string matchToken)
        {
            // Comparison ignores case, and a null peek (end of text) never matches a non-null
            // token.
            if (0 == string.Compare(PeekNextToken(), matchToken, true))
            {
                // Jumps over the matched text directly; this works because the position already
                // sits on the token's first character. The space after it is then skipped by the
                // next ReadToken.
                m_Position += matchToken.Length;
                return true;
            }

            return false;
        }

        #endregion
    }
}
