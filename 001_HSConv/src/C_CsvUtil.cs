/*
 * Converts between one CSV text line and its list of fields. CsvToStrings splits a line and
 * honours double-quoted fields, and StringsToCsv joins fields back with every value quoted and
 * every embedded quote doubled.
 */
using System.Collections;
using System.Text;

namespace HSConv
{
    /// <summary>
    /// CSV１行と項目配列の変換
    /// </summary>
    class C_CsvUtil
    {
        /// <summary>
        /// CSV１行を項目に分割する。"…"で囲まれた項目は中のカンマと""（"１文字）をそのまま値とする。
        /// </summary>
        public ArrayList CsvToStrings(string line)
        {
            ArrayList fields = new ArrayList();
            StringBuilder sb = new StringBuilder();
            bool inQuote = false;

            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                // Inside quotes, a doubled quote yields one quote and a single quote ends quoting.
                // For example, a,"b,""c""",d splits into a, then b,"c", then d.
                if (inQuote)
                {
                    if (c != '"')
                        sb.Append(c);
                    else if (i + 1 < line.Length && line[i + 1] == '"')
                        sb.Append(line[++i]);
                    else
                        inQuote = false;
                }
                else if (c == '"')
                {
                    inQuote = true;
                }
                else if (c == ',')
                {
                    fields.Add(sb.ToString());
                    sb.Length = 0;
                }
                else
                {
                    sb.Append(c);
                }
            }
            // The last field is added after the loop. So an empty line gives one empty field, and
            // a trailing comma gives an empty last field.
            fields.Add(sb.ToString());
            return fields;
        }

        /// <summary>
        /// 項目を全て"…"で囲んだCSV１行にする（出力ファイルと同じ形式）
        /// </summary>
        public void StringsToCsv(ArrayList fields, ref string line)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < fields.Count; i++)
            {
                if (i > 0)
                    sb.Append(',');
                // Embedded quotes are doubled here so that CsvToStrings reads the value back
                // unchanged.
                sb.Append('"').Append(System.Convert.ToString(fields[i]).Replace("\"", "\"\"")).Append('"');
            }
            line = sb.ToString();
        }
    }
}
