/*
 * Collects SQL WHERE conditions and their SQLite parameters side by side. A caller can append the
 * rendered clause to a SELECT and pass the matching parameter array to the same command. Each
 * Append call wraps its condition in parentheses and stores its parameters. ToString joins all
 * conditions with AND, and GetParameterArray returns the parameters in the order they were added.
 * The LIKE helpers choose an escape character and escape % and _ in the search text, so those
 * characters match literally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;

namespace TORMETO.BaseFramework.DictionaryTools
{
    class SQLiteWhereQueryBuilder
    {
        readonly List<string> m_ConditionList = new List<string>();
        readonly List<SQLiteParameter> m_Parameterlist = new List<SQLiteParameter>();

        public override string ToString()
        {
            // With no conditions the result is an empty string, so a caller can append it
            // unconditionally and get an unfiltered query.
            if (m_ConditionList.Count == 0)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            sb.Append("WHERE ");
            sb.Append(string.Join(" AND ", m_ConditionList.ToArray()));

            return sb.ToString();
        }

        public SQLiteParameter[] GetParameterArray()
        {
            return m_Parameterlist.ToArray();
        }

        public void Append(string where, params SQLiteParameter[] parameters)
        {
            // The parentheses keep an OR inside one condition from binding with the AND that joins
            // conditions.
            m_ConditionList.Add(string.Format("({0})", where));
            m_Parameterlist.AddRange(parameters);
        }

        public void AppendEqual(string column, object value)
        {
            // The parameter is named after the column, so column PrefId gives "PrefId = @PrefId";
            // the column text therefore has to work both as an identifier and as a parameter name.
            Append(string.Format("{0} = @{0}", column), new SQLiteParameter(column, value));
        }

        public void AppendLike(string column, string value)
        {
            var escapeChar = GetEscapeChar(value);
            // Example: value "a%b" gives escape "$", condition "Name LIKE @Name ESCAPE '$'" and
            // parameter "%a$%b%", which matches rows whose Name contains the literal text a%b.
            Append(string.Format("{0} LIKE @{0} ESCAPE '{1}'", column, escapeChar), new SQLiteParameter(column, "%" + MakeSafeKeywords(value, escapeChar) + "%"));
        }

        public void AppendMatchForward(string column, string value)
        {
            var escapeChar = GetEscapeChar(value);
            // Only a trailing % is added, so this matches values that start with the text: "13"
            // matches "13101" but not "01310".
            Append(string.Format("{0} LIKE @{0} ESCAPE '{1}'", column, escapeChar), new SQLiteParameter(column, MakeSafeKeywords(value, escapeChar) + "%"));
        }

        /// <summary>
        /// 検索文字列に"%"、"_"が含まれていた場合、エスケープ文字を選択する
        /// </summary>
        /// <param name="value">検索文字列</param>
        private string GetEscapeChar(string value)
        {
            // '$' is used unless the value already contains it. In that case the letters A to Z
            // and then a to z are tried, and the first one absent from the value is chosen, so
            // "x$A" gives "B".
            string escapeChar = "$";
            bool hasElement = value.Contains(escapeChar);
            if (!hasElement)
            {
                return escapeChar;
            }
            char c = 'A';
            while (hasElement)
            {
                hasElement = value.Contains(c);
                if (!hasElement)
                {
                    escapeChar = c.ToString();
                }
                int z = 0x7A; //'z';

                int increment = c + 1;
                c = (char)increment;

                if (z < increment)
                {
                    break;
                }
                // After 'Z' the scan jumps straight to 'a', skipping the punctuation between them,
                // and the check above stops it once it passes 'z'.
                if (c > 'Z' && c < 'a')
                {
                    c = 'a';
                }
            }
            return escapeChar;
        }

        private static string MakeSafeKeywords(string value, string escapeChar)
        {
            // The escape character goes before each % and _ but is not itself escaped, which is
            // why GetEscapeChar looks for one that does not occur in the value.
            return value.Replace("%", escapeChar + "%").Replace("_", escapeChar + "_");
        }
    }
}
