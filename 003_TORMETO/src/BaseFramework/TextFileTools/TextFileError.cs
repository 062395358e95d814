using System.Collections.Generic;
using System.Linq;

namespace TORMETO.BaseFramework.TextFileTools
{
    /// <summary>
    /// テキストファイルの読み書きで見つかったエラーを表します。
    /// </summary>
    public class TextFileError
    {
        /// <summary>エラーの種類</summary>
        public TextErrorType ErrorType { get; set; }

        /// <summary>エラーコード (TextErrorCodeItem など)</summary>
        public int ErrorCode { get; set; }

        /// <summary>エラーメッセージ</summary>
        public string ErrorMessage { get; set; }

        /// <summary>項目名</summary>
        public string ItemName { get; set; }

        /// <summary>項目の位置</summary>
        public int ColumnNumber { get; set; }
    }

    /// <summary>
    /// テキストファイルのエラーを受け取って保持します。
    /// </summary>
    public class TextFileErrorHandler
    {
        private readonly List<TextFileError> m_Errors = new List<TextFileError>();

        /// <summary>受け取ったエラー</summary>
        public IList<TextFileError> Errors
        {
            // The wrapper shares the live list. Callers see errors added later, but Add or Remove
            // through it throws NotSupportedException.
            get { return this.m_Errors.AsReadOnly(); }
        }

        /// <summary>エラーを追加します。</summary>
        public void AddError(TextFileError error)
        {
            this.m_Errors.Add(error);
        }
    }

    /// <summary>
    /// スキーマに従って行を組み立てるテキストファイルの書き込み側です。
    /// </summary>
    public class TextFileWriter
    {
        /// <summary>項目のスキーマ</summary>
        public TextItemSchemaCollection Schemas { get; } = new TextItemSchemaCollection();

        /// <summary>書き込む項目の値</summary>
        public List<TextItem> Items { get; } = new List<TextItem>();

        /// <summary>位置 (ColumnNumber) の順に並べたスキーマを返します。</summary>
        public List<TextItemSchema> GetSortedSchemas()
        {
            // OrderBy is a stable sort, so schemas with the same ColumnNumber keep their order
            // from the collection.
            return this.Schemas.OrderBy(schema => schema.ColumnNumber).ToList();
        }

        /// <summary>項目の位置 (ColumnNumber) をキーにした値の辞書を返します。同じ位置は最後の値です。</summary>
        public Dictionary<int, TextItem> GetItemDictionary()
        {
            Dictionary<int, TextItem> result = new Dictionary<int, TextItem>();
            foreach (TextItem item in this.Items)
            {
                // The indexer is used rather than Add, so a repeated column replaces the earlier
                // item instead of throwing. An item whose Schema is null throws
                // NullReferenceException.
                result[item.Schema.ColumnNumber] = item;
            }
            return result;
        }
    }
}
