/*
 * Holds one parsed SQL keyword: its type, the comma-separated table names after it, an optional
 * raw token, and the inner query when the text is a parenthesised SELECT. The constructors split
 * table text, UnknownToken's setter re-runs subquery detection, and ToString joins all parts into
 * one line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TORMETO.ApplicationIntegration.Customize
{
    /// <summary>
    /// ҁO(̐)܂łǂݍ킯ĂȂƂłFexpand-o(.`#)
    /// </summary>
    [Serializable]
    public class SqlKeyword
    {
        /// <summary>
        /// Backing field for UnknownToken; stays null until the internal setter runs.
        /// </summary>
        private string m_UnknownToken = null;

        #region Constructor

        internal SqlKeyword()
            : this(SqlKeywordType.Unknown, string.Empty)
        {
        }

        internal SqlKeyword(SqlKeywordType keywordType)
            : this(keywordType, string.Empty)
        {
        }

        /// <summary>
        /// For From, FromNext and Join, a parenthesised SELECT becomes SubQuery and TableNames
        /// stays empty; otherwise the text is split on commas and trimmed, so "a, b ,c" gives
        /// ["a","b","c"].
        /// </summary>
        internal SqlKeyword(SqlKeywordType type, string tableName)
        {
            this.Type = type;
            this.TableNames = new string[] { };

            if (!string.IsNullOrEmpty(tableName))
            {
                bool subquery = false;
                if ((type == SqlKeywordType.From) || (type == SqlKeywordType.FromNext) || (type == SqlKeywordType.Join))
                {
                    subquery = this.SetSubQuery(tableName);
                }

                if (!subquery)
                {
                    var names = tableName.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    this.TableNames = names.Select(x => x.Trim()).ToArray();
                }
            }
        }

        private bool SetSubQuery(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                this.SubQuery = null;
                return false;
            }

            // The prefix match ignores case under the current culture, while the " )" suffix match
            // is exact.
            if (!text.StartsWith("( SELECT ", true, System.Globalization.CultureInfo.CurrentCulture)
                || !text.EndsWith(" )"))
            {
                this.SubQuery = null;
                return false;
            }
            //   ɐ؂肽H
            text = text.Remove(0, 2);
            // With the line above, drops the two-character "( " and " )" wrappers, so "( SELECT x
            // FROM t )" becomes "SELECT x FROM t".
            text = text.Remove(text.Length - 2, 2);
            this.SubQuery = text;

            return true;
        }
        #endregion

        #region Properties

        public SqlKeywordType Type { get; private set; }

        /// <summary>
        /// @XL[[h
        /// </summary>
        public string[] TableNames { get; internal set; }

        public string UnknownToken
        {
            get { return this.m_UnknownToken; }
            // Assigning a token that is not a subquery clears any SubQuery set earlier.
            internal set
            {
                this.m_UnknownToken = value;
                this.SetSubQuery(value);
            }
        }

        public string SubQuery { get; private set; }

        #endregion

        #region Method

        /// <summary>
        /// subquery ɕ̂Ă邩H
        /// </summary>
        /// <returns></returns>
        public bool ContainsSubQueryTables()
        {
            if (string.IsNullOrEmpty(this.SubQuery))
            {
                return false;
            }

            return (this.TableNames != null) && (this.TableNames.Length > 0);
        }

        /// <summary>
        /// Produces "[Type] names token [subquery]text", for example "[From] a, b"; an empty
        /// TableNames still adds a trailing space.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("[{0}]", this.Type);

            if (this.TableNames != null)
            {
                sb.AppendFormat(" {0}", string.Join(", ", this.TableNames));
            }

            if (!string.IsNullOrEmpty(this.UnknownToken))
            {
                sb.AppendFormat(" {0}", this.UnknownToken);
            }

            if (!string.IsNullOrEmpty(this.SubQuery))
            {
                sb.AppendFormat(" [subquery]{0}", this.SubQuery);
            }

            return sb.ToString();
        }
        #endregion
    }
}
