/*
 * Serves bank and branch lookups from a binary dictionary file in the shared TORMETO data folder.
 * The constructor opens the file, checks its description and version, reads the bank and branch
 * record definitions and loads every bank record into memory; branch records and all names stay in
 * the file and are read on demand by seeking the one BinaryReader, so lookups on one instance must
 * not overlap. Code searches compare numbers exactly, while text searches keep only the names tied
 * for the longest leading match of a normalized search text. Each public search wraps its items in
 * a BankSearchResult, and Dispose closes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>
    /// 金融機関辞書データににアクセスするための、<see cref="IBankDictionary"/> の実装を提供します。
    /// </summary>
    public class BankDictionary : IBankDictionary, IDisposable
    {
        #region 定数値
        /// <summary>
        /// Buffer size in bytes for the file stream opened in the constructor.
        /// </summary>
        private const int StreamBufferSize = 1024; // ストリームバッファサイズ
        /// <summary>
        /// The header starts with this many bytes of description, which must equal a fixed literal
        /// as a whole.
        /// </summary>
        private const int DescriptionSize = 16; // ファイル記述サイズ
        /// <summary>
        /// The version field must equal this value exactly; any other value rejects the file.
        /// </summary>
        private const int Version = 2;  // ファイルバージョン
        /// <summary>
        /// Only the initial capacity of the list of record definitions; exactly two are read, bank
        /// then branch.
        /// </summary>
        private const int RecordInfoCount = 2; // スキーマ定義数
        #endregion

        #region ディクショナリファイル情報

        /// <summary>
        /// ディクショナリファイルの格納ディレクトリを取得します。
        /// </summary>
        private static string TormetoSharedPath
        {
            get
            {
                // The test override wins whenever it is non-null; otherwise the folder is
                // TORMETO\Shared under the machine-wide common application data.
                return TormetoSharedPathForTest ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TORMETO\\Shared");
            }
        }

        /// <summary>
        /// Static, so setting it redirects the directory check, the file path and ExistsDataSource
        /// for every instance created afterwards.
        /// </summary>
        internal static string TormetoSharedPathForTest { get; set; }

        /// <summary>
        /// 金融機関ディクショナリファイルのファイルパスを取得します。
        /// </summary>
        private static string DictionaryFilePath { get { return Path.Combine(TormetoSharedPath, DictionaryFileName); } }

        /// <summary>
        /// 金融機関ディクショナリファイル名を格納
        /// </summary>
        private const string DictionaryFileName = "PCAKYK.DAT";

        #endregion

        #region "privateメンバ"
        private BinaryReader m_Reader;  // ディクショナリファイルリーダー
        private Header m_Header;        // ファイルヘッダ

        /// <summary>
        /// 銀行テーブル情報を格納
        /// </summary>
        private Dictionary<int, BankTable> m_BankTable;
        #endregion

        /// <summary>
        /// 銀行テーブルの件数を取得します。未作成の場合は-1を返します。
        /// </summary>
        internal int GetBankCount
        {
            get
            {
                // -1 only while m_BankTable is unassigned; the constructor builds the table or
                // throws, so a constructed instance reports the number of bank records loaded.
                if (m_BankTable == null)
                {
                    return -1;
                }
                return m_BankTable.Count;
            }
        }

        #region "コンストラクタ"
        /// <summary>
        /// データアクセスコンポーネントを初期化します。
        /// </summary>
        /// <returns>
        /// なし
        /// </returns>    
        public BankDictionary()
        {
            // 格納ディレクトリ存在確認
            string dictPath = TormetoSharedPath;
            // Both existence checks run before the file is opened and throw TormetoException
            // directly, outside the wrapping catch below.
            if (!Directory.Exists(dictPath))
                throw new TormetoException(string.Format("以下のディレクトリが存在しません。\r\n{0}", dictPath));

            // ファイルの存在確認
            string sFileName = DictionaryFilePath;
            if (!File.Exists(sFileName))
                throw new TormetoException(string.Format("以下のファイルが存在しません。\r\n{0}", sFileName));

            // ディクショナリファイル取得
            FileStream m_FileStream = new FileStream(
                sFileName,
                FileMode.Open,
                FileAccess.Read,
                FileShare.Read,
                StreamBufferSize);

            // ファイルリーダー取得
            m_Reader = new BinaryReader(m_FileStream);

            // Header layout as read below, little-endian as BinaryReader reads it: bytes 0–15
            // description, 16–19 file size (skipped), 20–21 version, 22–23 reserved, 24–27 bank
            // name area offset, 28–31 branch name area offset, then two 8-byte record definitions
            // (offset uint32, size uint16, count uint16), bank first. Each read continues from the
            // previous position, so the call order is the file order.
            try
            {
                // ヘッダ情報読込      
                m_Header = new Header();

                // ファイル記述文字列取得
                m_Header.Description = Encoding.UTF8.GetString(m_Reader.ReadBytes(DescriptionSize));
                // PCA固有のディクショナリ識別子か
                if (m_Header.Description != "KYKDATAY\0\0\0\0\0\0\0\0")
                    throw new TormetoException("ファイル記述が異なります。");

                // ファイルサイズ情報をスキップ
                m_Reader.ReadUInt32();

                // ファイルバージョンの取得
                m_Header.Version = m_Reader.ReadUInt16();
                // バージョンチェック
                if (m_Header.Version != Version)
                    throw new TormetoException("DLLとデータファイルのバージョンが異なります。");

                // 予備を読み飛ばす
                m_Reader.ReadUInt16();

                // 銀行名称格納位置先頭オフセットを取得
                m_Header.BankNameOffset = (int)m_Reader.ReadUInt32();
                // 支店名称格納位置先頭オフセットを取得
                m_Header.BranchNameOffset = (int)m_Reader.ReadUInt32();

                // 各レコード情報定義の読込
                // ファイルフォーマットの仕様が増えた場合にオブジェクトが増えればいいため、リストに格納
                List<RecordInfo> lstRecordInfo = new List<RecordInfo>(RecordInfoCount);

                // レコード情報を追加
                lstRecordInfo.Add(m_Header.RecordInfoBank);
                // The list holds the header's own RecordInfo objects, so the loop fills
                // RecordInfoBank and RecordInfoBranch in place; swapping these two Adds would swap
                // the definitions.
                lstRecordInfo.Add(m_Header.RecordInfoBranch);

                // スキーマ数 設定する
                foreach (RecordInfo recordInfo in lstRecordInfo)
                {
                    // オフセット値
                    recordInfo.Offset = (int)m_Reader.ReadUInt32();
                    // 1レコード当たりのサイズ
                    recordInfo.Size = (short)m_Reader.ReadUInt16();
                    // 件数
                    recordInfo.Count = (short)m_Reader.ReadUInt16();
                }

                //銀行テーブル作成
                CreateRecordInfoDictionary();
            }
            catch (Exception e)
            {
                // Any failure, including the format checks above, is rethrown as TormetoException
                // carrying e.ToString(). A TormetoException thrown above is wrapped a second
                // time.
                throw new TormetoException(e.ToString());
            }
        }

        #endregion
        /// <summary>
        /// ・銀行テーブル作成
        /// </summary>
        private void CreateRecordInfoDictionary()
        {
            // 銀行テーブルの位置まで移動
            m_Reader.BaseStream.Seek(m_Header.RecordInfoBank.Offset, SeekOrigin.Begin);

            // Reads the bank records back to back from the bank offset, 16 bytes each: code, first
            // and last branch index (uint16 each), kanji and kana name lengths (one byte each),
            // then kanji and kana name offsets (uint32 each). RecordInfoBank.Size is not used to
            // step between records.
            m_BankTable = new Dictionary<int, BankTable>();

            BankTable table;
            // The count comes from the header; with 0 the table stays empty and bank searches
            // return no items.
            for (int i = 0; i < m_Header.RecordInfoBank.Count; i++)
            {
                table = new BankTable();
                // 銀行コード取得
                table.BankCode = (int)m_Reader.ReadUInt16();
                // 支店開始インデックス取得
                table.BranchFirstIdx = (int)m_Reader.ReadUInt16();                
                // 支店最終インデックス取得
                table.BranchLastIdx = (int)m_Reader.ReadUInt16();
                // 銀行名称バイト数(漢字)取得
                table.KanjiLen = m_Reader.ReadByte();
                // 銀行名称バイト数(カナ)取得                
                table.KanaLen = m_Reader.ReadByte();
                // 銀行名称オフセット値(漢字)取得
                table.KanjiOfs = (int)m_Reader.ReadUInt32();
                // 銀行名称オフセット値(カナ)取得                
                table.KanaOfs = (int)m_Reader.ReadUInt32();
                // Keys are 1-based positions in file order (the first record is key 1), not bank
                // codes.
                m_BankTable.Add(i + 1 , table);
            }
        }

        #region "公開メソッド"

        /// <summary>
        /// 金融機関辞書のデータソースの存在確認をします。
        /// </summary>        
        /// <returns>
        ///  true Or False
        /// </returns> 
        public static bool ExistsDataSource()
        {
            // Only checks that the file exists; it neither opens it nor reads the header, so
            // construction can still fail afterwards.
            return File.Exists(DictionaryFilePath);
        }

        /// <summary>
        /// 内部メモリから銀行情報を取得する
        /// </summary>        
        /// <param name="bankCode">
        /// 銀行コード
        /// </param>          
        /// <returns>
        /// BankItem
        /// </returns>         
        private BankItem[] GetBankItemFromBankCode(string bankCode)
        {
            BankItem[] bankItems;
            DictionaryTools.BankItem bankItem;
            List<int> bankIdxs;
            try
            {
                // Yields every bank, or at most one index for a code, and the array keeps the
                // order of the returned indexes; no sorting happens here.
                bankIdxs = GetBankIdxFromBankCode(bankCode);
                bankItems = new BankItem[bankIdxs.Count];

                // 引数に紐づく銀行テーブル位置から銀行情報を取得する
                for (int i = 0; i < bankIdxs.Count; i++)
                {
                    // 銀行情報取得
                    bankItem = GetBankItemFromBankIndex(bankIdxs[i]);
                    // タイプを設定
                    bankItem.Type = BankItemType.Bank;
                    // bankItemに銀行情報を設定
                    bankItems[i] = bankItem;                    
                }
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }
            return bankItems;
        }

        /// <summary>
        /// 銀行インデックスを取得する
        /// </summary>        
        /// <param name="bankCode">
        /// 銀行コード
        /// </param>          
        /// <returns>
        /// 銀行テーブル位置リスト
        /// </returns>      
        private List<int> GetBankIdxFromBankCode(string bankCode)
        {            
            // 銀行コードによる検索を高速にするために検索前に銀行コードを保持しておく。   
            // コードは数値型になるので、キーに設定
            List<int> bankIdxs = new List<int>();
            // Each call scans the whole table. int.Parse runs on every entry once the code is
            // non-empty, so a non-numeric or out-of-range code throws and comes out as
            // TormetoException. Leading zeros are accepted: "0005" matches code 5.
            foreach(int idx in m_BankTable.Keys)
            {
                // The branch taken depends only on the EntityValidator.IsSafeEmpty result; when
                // every key is taken, no number is parsed.
                if (!EntityValidator.IsSafeEmpty(bankCode))
                {
                    // 銀行コードが空ならすべてのデータをセットする
                    bankIdxs.Add(idx);
                }
                else
                {
                    // Dictionaryから銀行コードを取得
                    if (m_BankTable[idx].BankCode == int.Parse(bankCode))
                    {
                        // 一致した場合、一意になるため、格納して探索終了
                        bankIdxs.Add(idx);
                        // Stops at the first matching record, so a bank code stored twice returns
                        // only the first one met.
                        break;
                    }
                }
            }          
            // An empty list means no match: the bank search then returns an empty array and the
            // branch searches return before reading any branch.
            return bankIdxs;
        }

        /// <summary>
        /// 内部メモリから銀行情報を取得する
        /// </summary>        
        /// <param name="bankIdx">
        /// 銀行テーブル位置
        /// </param>          
        /// <returns>
        /// BankItem
        /// </returns>             
        private BankItem GetBankItemFromBankIndex(int bankIdx)
        {
            // BankItem取得
            DictionaryTools.BankItem bankItem = new BankItem();
            
            // コード取得
            bankItem.Code = String.Format("{0:D4}", m_BankTable[bankIdx].BankCode);
            // インデックス取得
            bankItem.Index = 0;

            // 銀行名称格納位置先頭からのオフセット
            int kanjiOfs = m_BankTable[bankIdx].KanjiOfs;
            // 銀行名称バイト数(漢字)
            int kanjiLen = m_BankTable[bankIdx].KanjiLen;

            // 銀行名称格納位置まで移動
            m_Reader.BaseStream.Seek(m_Header.BankNameOffset + kanjiOfs, SeekOrigin.Begin);

            // 銀行名称(漢字)に格納
            bankItem.Name = Encoding.GetEncoding("Shift-JIS").GetString(m_Reader.ReadBytes(kanjiLen));

            // 銀行名称格納位置先頭からのオフセット
            int kanaOfs = m_BankTable[bankIdx].KanaOfs;
            // 銀行名称バイト数(カナ)
            int kanaLen = m_BankTable[bankIdx].KanaLen;

            // 銀行名称格納位置まで移動
            m_Reader.BaseStream.Seek(m_Header.BankNameOffset + kanaOfs, SeekOrigin.Begin);

            // 銀行名称(カナ)
            bankItem.Kana = Encoding.GetEncoding("Shift-JIS").GetString(m_Reader.ReadBytes(kanaLen));

            // Code is the bank number with at least four digits (5 becomes "0005"). Each name is
            // read by seeking to BankNameOffset plus the record's own offset and decoding that
            // many bytes as Shift-JIS. Index 0 marks a bank, against 1 for branches.
            return bankItem;
        }

        /// <summary>
        /// 内部メモリから支店情報を取得する
        /// </summary>        
        /// <param name="bankCode">
        /// 銀行コード
        /// </param>  
        /// <param name="branchCode">
        /// 支店コード
        /// </param>        
        /// <returns>
        /// BankItem
        /// </returns>         
        private BankItem[] GetBankItemFromBranchCode(string bankCode, string branchCode)
        {
            BankItem[] bankItems;
            List<int> bankIdxs;
            List<int> branchIdxs;
            DictionaryTools.BankItem bankItem;
            try
            {
                // 引数の銀行テーブル検索
                bankIdxs = GetBankIdxFromBankCode(bankCode);
                // No bank matched: an empty array returns without reaching the sort. When the bank
                // code yields several indexes, only the branch range of bankIdxs[0] is searched.
                if (bankIdxs.Count == 0)
                {
                    // 一致するものがない場合
                    return new BankItem[0];
                }
                // 銀行コードによる検索の支店開始位置取得
                int firstIdx = m_BankTable[bankIdxs[0]].BranchFirstIdx;
                // 銀行コードによる検索の支店終了位置取得
                int lastIdx = m_BankTable[bankIdxs[0]].BranchLastIdx;

                // 検索した銀行テーブルと支店コードから支店テーブル位置取得する
                branchIdxs = GetBranchIdxFromBranchCode(branchCode, firstIdx, lastIdx);
                // No branch in the range matched, so the result is an empty array.
                if (branchIdxs.Count == 0)
                {
                    // 一致するものがない場合
                    return new BankItem[0];
                }
                              
                bankItems = new BankItem[branchIdxs.Count];

                //引数に紐づく支店テーブル位置から支店情報を取得する
                for (int i = 0; i < branchIdxs.Count; i++)
                {
                    // 支店情報取得
                    bankItem = GetBankItemFromBranchIndex(branchIdxs[i]);
                    // タイプを設定
                    bankItem.Type = BankItemType.Branch;
                    // bankItemに支店情報を設定
                    bankItems[i] = bankItem;                    
                }
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }
            // コード,名称でソート
            bankItems =bankItems.OrderBy(item => item.Code).ThenBy(item => item.Name).ToArray();
            // Sorted by code, then name, with the default string comparer; this mainly orders the
            // full branch list that an empty branch code returns.
            return bankItems;
        }

        /// <summary>
        /// 支店インデックスを取得する
        /// </summary>        
        /// <param name="branchCode">
        /// 支店コード
        /// </param>     
        /// <param name="firstIdx">
        /// 支店開始位置
        /// </param> 
        /// <param name="lastIdx">
        /// 支店終了位置
        /// </param>          
        /// <returns>
        /// 支店テーブル位置リスト
        /// </returns>      
        private List<int> GetBranchIdxFromBranchCode(
            string branchCode,
            int firstIdx,
            int lastIdx)
        {
            // Branch indexes are 0-based record positions in the branch table, unlike the 1-based
            // keys of m_BankTable.
            List<int> branchIdxs = new List<int>();
            // Inclusive on both ends: firstIdx 10 and lastIdx 12 cover three records; a firstIdx
            // above lastIdx covers none.
            for (int i = firstIdx; i <= lastIdx; i++)
            {
                // Same IsSafeEmpty switch as the bank code search; when every index is taken, the
                // file is not read.
                if (!EntityValidator.IsSafeEmpty(branchCode))
                {
                    // 支店コードが空ならすべてのデータをセットする
                    branchIdxs.Add(i);
                }
                else
                {
                    // メモリから支店情報を検索してＮＯを取得
                    // 支店ファイルは銀行ごと昇順で並んでいるので全件走査しなくても一致箇所が取得できる            
                    m_Reader.BaseStream.Seek(
                        m_Header.RecordInfoBranch.Offset + (i * m_Header.RecordInfoBranch.Size),
                        SeekOrigin.Begin);

                    // 支店コードを取得する
                    if (m_Reader.ReadUInt16() == int.Parse(branchCode))
                    {
                        // Every matching record in the range is kept, with no early exit. A
                        // record's code sits at Offset + i × Size counted from the start of the
                        // file; for example Offset 1000, Size 12 and i 3 read from byte 1036.
                        // int.Parse runs for each record, so a non-numeric branch code throws on
                        // the first comparison.
                        branchIdxs.Add(i);
                    }
                }
            }

            return branchIdxs;
        }

        /// <summary>
        /// 内部メモリから支店情報を取得する
        /// </summary>        
        /// <param name="branchIdx">
        /// 支店テーブル位置
        /// </param>          
        /// <returns>
        /// BankItem
        /// </returns>         
        private BankItem GetBankItemFromBranchIndex(int branchIdx)
        {
            // BankItem取得
            DictionaryTools.BankItem bankItem = new BankItem();


            // メモリから支店情報を取得
            m_Reader.BaseStream.Seek(
                m_Header.RecordInfoBranch.Offset + (branchIdx * m_Header.RecordInfoBranch.Size),
                SeekOrigin.Begin);

            // コード取得
            bankItem.Code = String.Format("{0:D3}", (int)m_Reader.ReadUInt16());
            // インデックス取得
            bankItem.Index = 1;

            // 支店名称バイト数(漢字)
            int kanjiLen = m_Reader.ReadByte();

            // 支店名称バイト数(カナ)
            int kanaLen = m_Reader.ReadByte();

            // 支店名称格納位置先頭からのオフセット(漢字)
            int kanjiOfs = m_Reader.ReadInt32();

            // 支店名称格納位置先頭からのオフセット(カナ)
            int kanaOfs = m_Reader.ReadInt32();

            // 支店名称格納位置先頭まで移動
            m_Reader.BaseStream.Seek(m_Header.BranchNameOffset + kanjiOfs, SeekOrigin.Begin);

            // 支店名称(漢字)
            bankItem.Name = Encoding.GetEncoding("Shift-JIS").GetString(m_Reader.ReadBytes(kanjiLen));

            // 支店名称格納位置先頭まで移動
            m_Reader.BaseStream.Seek(m_Header.BranchNameOffset + kanaOfs, SeekOrigin.Begin);

            // 支店名称
            bankItem.Kana = Encoding.GetEncoding("Shift-JIS").GetString(m_Reader.ReadBytes(kanaLen));

            // Branch record as read here: code (uint16, printed with at least three digits, 7
            // becomes "007"), kanji and kana name lengths (one byte each), then kanji and kana
            // name offsets (int32 each) relative to BranchNameOffset; names decode as Shift-JIS.
            // Index 1 marks a branch.
            return bankItem;
        }

        /// <summary>
        /// 内部メモリから銀行情報を取得する
        /// </summary>        
        /// <param name="bankText">
        /// 銀行テキスト
        /// </param>    
        /// <param name="textMode">
        /// 銀行テキストモード
        /// </param>              
        /// <returns>
        /// BankItem
        /// </returns>         
        private BankItem[] GetBankItemFromBankText(string bankText, BankSearchTextMode textMode)
        {
            BankItem[] bankItems;
            List<int> bankIdxs;
            DictionaryTools.BankItem bankItem;
            try
            {
                // Indexes come from the longest-leading-match search, so every bank tied for the
                // best match is fetched.
                bankIdxs = GetBankIdxFromBankText(bankText, textMode);
                bankItems = new BankItem[bankIdxs.Count];

                // 引数に紐づく銀行テーブル位置から銀行情報を取得する
                for (int i = 0; i < bankIdxs.Count; i++)
                {
                    // 銀行情報取得
                    bankItem = GetBankItemFromBankIndex(bankIdxs[i]);
                    // タイプを設定
                    bankItem.Type = BankItemType.Bank;
                    // bankItemに銀行情報を設定
                    bankItems[i] = bankItem;
                }
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }
            // Sorted by kana name with the default string comparer, whichever mode was searched.
            bankItems = bankItems.OrderBy(item => item.Kana).ToArray();
            return bankItems;
        }

        /// <summary>
        /// 銀行インデックスを取得する
        /// </summary>        
        /// <param name="bankText">
        /// 銀行テキスト
        /// </param>        
        /// <param name="textMode">
        /// 銀行テキストモード
        /// </param>          
        /// <returns>
        /// 銀行テーブル位置リスト
        /// </returns>      
        private List<int> GetBankIdxFromBankText(string bankText, BankSearchTextMode textMode)
        {
            // Candidates for the current best match length; cleared whenever a longer match turns
            // up.
            List<int> bankIdxsWork = new List<int>();
            // Best leading-match length so far; starting at 0 means a name needs at least one
            // matching character to be kept.
            int maxLength = 0;
            foreach (int idx in m_BankTable.Keys)
            {
                                
                // When every bank is taken, no names are read from the file.
                if (!EntityValidator.IsSafeEmpty(bankText))
                {
                    // 銀行テキストが空ならすべてのデータをセットする
                    bankIdxsWork.Add(idx);
                }
                else
                {
                    // Dictionaryから銀行情報を取得
                    string name = string.Empty;
                    // Kanji mode compares against the kanji name; any other mode value reads the
                    // kana name.
                    if (textMode == BankSearchTextMode.Kanji)
                    {
                        // 銀行名称格納位置先頭からのオフセット
                        int kanjiOfs = m_BankTable[idx].KanjiOfs;
                        // 銀行名称格納位置先頭までの移動
                        m_Reader.BaseStream.Seek(m_Header.BankNameOffset + kanjiOfs, SeekOrigin.Begin);
                        // 銀行名称バイト数(漢字)
                        int kanjiLen = m_BankTable[idx].KanjiLen;
                        // 銀行名称(漢字)に格納
                        name= Encoding.GetEncoding("Shift-JIS").GetString(m_Reader.ReadBytes(kanjiLen));
                    }
                    else
                    {
                        // 銀行名称格納位置先頭からのオフセット
                        int kanaOfs = m_BankTable[idx].KanaOfs;
                        // 銀行名称格納位置先頭までの移動
                        m_Reader.BaseStream.Seek(m_Header.BankNameOffset + kanaOfs, SeekOrigin.Begin);
                        // 銀行名称バイト数(カナ)
                        int kanaLen = m_BankTable[idx].KanaLen;
                        // 銀行名称(カナ)に格納
                        name = Encoding.GetEncoding("Shift-JIS").GetString(m_Reader.ReadBytes(kanaLen));
                    }

                    // 検索文字列から変換した文字と銀行名称から一致文字数をカウントする
                    int count = GetMatchLength(ChangeLetter(bankText, textMode), name);
                    // Keeps only the records with the longest leading match. Example: search "ABC"
                    // in Kanji mode becomes "ＡＢＣ"; names "ＡＢＤ銀行" (2), "ＡＢＣ銀行" (3) and "ＸＹ" (0)
                    // leave only the second, while two names both matching 3 characters would both
                    // stay.
                    if (count > 0 && count>=maxLength)
                    {
                        if (count > maxLength)
                        {
                            // A longer match discards all earlier candidates and raises the bar
                            // for the rest.
                            bankIdxsWork.Clear();               
                            maxLength = count;
                        }                        
                        // A match equal to the current best is added next to the earlier ones.
                        bankIdxsWork.Add(idx);                        
                    }
                }
            }
            // Empty when no name shares even its first character with the converted text.
            return bankIdxsWork;
        }

        /// <summary>
        /// 銀行名称の変換
        /// </summary>
        /// <param name="targetText">変換対象文字列</param>
        /// <param name="targetTextMode">変換モード</param>
        /// <returns>変換後の銀行名称</returns>
        /// <remarks>
        /// MakeText配下のBankDictionaryの検索ロジックを移行が目的なので、それに準じています。
        /// </remarks>
        private static string ChangeLetter(string targetText, BankSearchTextMode targetTextMode)
        {
            // 変換後の銀行名称を格納
            string work = string.Empty;

            // 「ｧ,ｨ,ｩ,ｪ,ｫ,ｬ,ｭ,ｮ,ｯ」の小書き文字を「ｱ,ｲ,ｳ,ｴ,ｵ,ﾔ,ﾕ,ﾖ,ﾂ」の通常文字と同じ扱いにします
            if (targetTextMode == BankSearchTextMode.Kana)
            {
                /* 小書き文字の配列 */
                string[] KanaOfficial = { "ｧ", "ｨ", "ｩ", "ｪ", "ｫ", "ｬ", "ｭ", "ｮ", "ｯ" };
                /* 通常文字の配列 */
                string[] KanaNotOfficial = { "ｱ", "ｲ", "ｳ", "ｴ", "ｵ", "ﾔ", "ﾕ", "ﾖ", "ﾂ" };
                /* 小書き文字か */
                bool isOfficial = false;

                // Kana mode: the text first goes through StringTool.ToHankakuKana, then each
                // character is checked against the small-kana table.
                string compareText = StringTool.ToHankakuKana(targetText);

                for (int i = 0; i < compareText.Length; i++)
                {
                    // Reset for each character; records whether that character was replaced.
                    isOfficial = false;

                    //銀行名称１文字批に比較し、同じであれば「配列KanaNotOfficial」の文字を格納
                    for (int j = 0; j < KanaOfficial.Length; j++)
                    {
                        // The two arrays pair by index: ｧ maps to ｱ, ｬ to ﾔ, ｯ to ﾂ, so "ｷｬ"
                        // becomes "ｷﾔ".
                        if (compareText.Substring(i, 1) == KanaOfficial[j])
                        {
                            work = work + KanaNotOfficial[j];
                            isOfficial = true;
                            break;
                        }
                    }
                    if (isOfficial == false)
                    {
                        // A character outside the small-kana list is copied unchanged.
                        work = work + compareText.Substring(i, 1);
                    }
                }
                // Only the search text is converted; names read from the file are compared as
                // stored.
                return work;
            }

            // 英字を全角大文字に変換します
            // 変換文字配列を用意する
            string[] EngNormOfficial = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
            // Each half-width capital maps to the full-width capital at the same index.
            string[] EngNormNotOfficial = { "Ａ", "Ｂ", "Ｃ", "Ｄ", "Ｅ", "Ｆ", "Ｇ", "Ｈ", "Ｉ", "Ｊ", "Ｋ", "Ｌ", "Ｍ", "Ｎ", "Ｏ", "Ｐ", "Ｑ", "Ｒ", "Ｓ", "Ｔ", "Ｕ", "Ｖ", "Ｗ", "Ｘ", "Ｙ", "Ｚ" };

            // 大文字に変換
            string compareTextKanji = targetText.ToUpper();

            // Kanji mode: text is upper-cased first, so "abc" and "ABC" convert alike.
            for (int i = 0; i < compareTextKanji.Length; i++)
            {
                // For each character, one that takes two bytes in Shift_JIS is kept as is and a
                // half-width A–Z is replaced by its full-width form; any other character, such as
                // a half-width digit or space, passes neither test in all 26 rounds and is
                // dropped. Example: "ab 1" becomes "ＡＢ".
                for (int j = 0; j < EngNormOfficial.Length; j++)
                {
                    // 全角文字
                    if (Encoding.GetEncoding("Shift_JIS").GetByteCount(compareTextKanji.Substring(i, 1)) == 2)
                    {
                        // The byte-count test does not depend on j, so it decides on the first
                        // round.
                        work = work + compareTextKanji.Substring(i, 1);
                        break;
                    }
                    else
                    {
                        // 一致箇所があるか
                        if (compareTextKanji.Substring(i, 1) == EngNormOfficial[j])
                        {
                            // 一致した場合は置き換える
                            work = work + EngNormNotOfficial[j];
                            break;
                        }
                    }
                }
            }
            // Can come out shorter than the input, or empty, and an empty result gives every name
            // a match length of 0.
            return work;
        }

        /// <summary>
        /// 同じ文字数を数える
        /// </summary>
        /// <param name="target">検索対象文字列</param>
        /// <param name="check">検索文字列</param>
        /// <returns>同じ文字数</returns>
        /// <remarks>
        /// MakeText配下のBankDictionaryの検索ロジックを移行が目的なので、それに準じています。
        /// </remarks>
        private static int GetMatchLength(string target, string check)
        {
            // Compares only up to the shorter length, so a search text longer than a name can at
            // most match the whole name.
            int maxCount = Math.Min(target.Length, check.Length);
            int i = 0;
            for(i = 0; i < maxCount; i++)
            {
                // Ordinal, case-sensitive comparison of single chars from the start. Example:
                // "ＡＢＣ" against "ＡＢＤ銀行" stops at i = 2 and returns 2; either string empty gives 0.
                if (target[i] != check[i])
                {
                    break;
                }
            }
                
            // i番目以降、2文字目って事もあり得る為、カウントはi番目をそのまま返す
            return i ;
        }

        /// <summary>
        /// 内部メモリから支店情報を取得する
        /// </summary>        
        /// <param name="bankCode">
        /// 銀行コード
        /// </param>  
        /// <param name="branchText">
        /// 支店テキスト
        /// </param>        
        /// <param name="textMode">
        /// 銀行テキストモード
        /// </param>        
        /// <returns>
        /// BankItem
        /// </returns>         
        private BankItem[] GetBankItemFromBranchText(string bankCode, string branchText, BankSearchTextMode textMode)
        {
            BankItem[] bankItems;
            List<int> bankIdxs;
            List<int> branchIdxs;
            DictionaryTools.BankItem bankItem;
            try
            {
                // 引数の銀行コードによる銀行テーブル検索
                bankIdxs = GetBankIdxFromBankCode(bankCode);
                // The bank is chosen by code and the branch by text; an unmatched bank code
                // returns an empty array before any branch is read.
                if (bankIdxs.Count == 0)
                {
                    // 一致するものがない場合
                    return new BankItem[0];
                }
                // 銀行コードによる検索の支店開始位置取得
                int firstIdx = m_BankTable[bankIdxs[0]].BranchFirstIdx;
                // 銀行コードによる検索の支店終了位置取得
                int lastIdx = m_BankTable[bankIdxs[0]].BranchLastIdx;

                // 検索した銀行テーブルと支店テキストから支店テーブル位置取得する
                branchIdxs = GetBranchIdxFromBranchText(branchText, textMode, firstIdx, lastIdx);
                // No branch name in the bank's range matched.
                if (branchIdxs.Count == 0)
                {
                    // 一致するものがない場合
                    return new BankItem[0];
                }
                bankItems = new BankItem[branchIdxs.Count];

                //引数に紐づく支店テーブル位置から支店情報を取得する
                for (int i = 0; i < branchIdxs.Count; i++)
                {
                    // 支店情報取得
                    bankItem = GetBankItemFromBranchIndex(branchIdxs[i]);
                    // タイプを設定
                    bankItem.Type = BankItemType.Branch;
                    // bankItemに支店情報を設定
                    bankItems[i] = bankItem;
                }
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }
            // Sorted by kana like the bank text search; the branch code search sorts by code and
            // name instead.
            bankItems = bankItems.OrderBy(item => item.Kana).ToArray();
            return bankItems;
        }

        /// <summary>
        /// 支店インデックスを取得する
        /// </summary>        
        /// <param name="branchText">
        /// 支店テキスト
        /// </param>       
        /// <param name="textMode">
        /// テキストモード
        /// </param>     
        /// <param name="firstIdx">
        /// 支店開始位置
        /// </param> 
        /// <param name="lastIdx">
        /// 支店終了位置
        /// </param>          
        /// <returns>
        /// 支店テーブル位置リスト
        /// </returns>      
        private List<int> GetBranchIdxFromBranchText(
            string branchText,
            BankSearchTextMode textMode,
            int firstIdx,
            int lastIdx)
        {
            List<int> branchIdxsWork = new List<int>();
            int maxLength = 0;
            // Scans only the bank's inclusive branch range, so the same name under another bank is
            // never found.
            for (int idx = firstIdx; idx <= lastIdx; idx++)
            {
                if (!EntityValidator.IsSafeEmpty(branchText))
                {
                    // 支店テキストが空ならすべてのデータをセットする
                    branchIdxsWork.Add(idx);
                }
                else
                {
                    // メモリから支店情報を検索してＮＯを取得
                    // 支店ファイルは銀行ごと昇順で並んでいるので全件走査しなくても一致箇所が取得できる            
                    m_Reader.BaseStream.Seek(
                        m_Header.RecordInfoBranch.Offset + (idx * m_Header.RecordInfoBranch.Size),
                        SeekOrigin.Begin);

                    // 支店コードを取得する
                    m_Reader.ReadUInt16();
                    // 支店名称バイト数(漢字)
                    int kanjiLen = m_Reader.ReadByte();

                    // 支店名称バイト数(カナ)
                    int kanaLen = m_Reader.ReadByte();
                    // 支店名称格納位置先頭からのオフセット(漢字)
                    int kanjiOfs = (int)m_Reader.ReadUInt32();

                    // 支店名称格納位置先頭からのオフセット(カナ)
                    int kanaOfs = (int)m_Reader.ReadUInt32();

                    // 支店名称
                    string name = string.Empty;
                    // The record fields are read in file order, skipping the code, up to the two
                    // name offsets; then the stream moves to the chosen name. Kanji mode reads the
                    // kanji name, any other mode the kana name.
                    if (textMode == BankSearchTextMode.Kanji)
                    {
                        // 支店名称格納位置先頭まで移動
                        m_Reader.BaseStream.Seek(m_Header.BranchNameOffset + kanjiOfs, SeekOrigin.Begin);

                        // 支店名称
                        name = Encoding.GetEncoding("Shift-JIS").GetString(m_Reader.ReadBytes(kanjiLen));
                    }
                    else
                    {
                        // 支店名称格納位置先頭まで移動
                        m_Reader.BaseStream.Seek(m_Header.BranchNameOffset + kanaOfs, SeekOrigin.Begin);

                        // 支店名称
                        name = Encoding.GetEncoding("Shift-JIS").GetString(m_Reader.ReadBytes(kanaLen));
                    }

                    // 検索文字列から変換した文字と銀行名称から一致文字数をカウントする
                    int count = GetMatchLength(ChangeLetter(branchText, textMode), name);
                    // Same longest-leading-match rule as the bank text search: only branches tied
                    // for the longest match remain.
                    if (count > 0 && count>=maxLength)
                    {
                        if (count > maxLength)
                        {
                            branchIdxsWork.Clear();
                            maxLength = count;
                        }
                        branchIdxsWork.Add(idx);
                    }
                }
            }

            return branchIdxsWork;
        }

        #region インターフェイスによる公開メソッド

        /// <summary>
        /// 金融機関辞書から銀行情報のコード検索を行います。
        /// </summary>        
        /// <param name="bankCode">
        /// 銀行コード
        /// </param>        
        /// <returns>
        ///  銀行検索結果クラスのインスタンス
        /// </returns> 
        public BankSearchResult SearchBankByCode(string bankCode)
        {
            // Failures reach the caller as TormetoException, already wrapped once by the private
            // search method. Items is never null on success.
            try
            {
                // 検索 ディクショナリから銀行情報取得            
                BankItem[] bankItems = GetBankItemFromBankCode(bankCode);

                // 銀行検索結果クラスのインスタンスを生成して返却
                return new BankSearchResult(bankItems);
            }
            catch(Exception e)
            {
                throw new TormetoException(e.ToString());                
            }
        }

        /// <summary>
        /// 金融機関辞書から支店情報のコード検索を行います。
        /// </summary>        
        /// <param name="bankCode">
        /// 銀行コード
        /// </param>        
        /// <param name="branchCode">
        /// 支店コード
        /// </param>        
        /// <returns>
        ///  銀行支店検索結果クラスのインスタンス
        /// </returns> 
        public BankSearchResult SearchBranchByCode(string bankCode, string branchCode)
        {
            // The bank code must match a record, or the result holds no items; an empty branch
            // code then lists every branch of that bank.
            try
            {
                // 検索 ディクショナリから銀行情報取得            
                BankItem[] bankBranchItem = GetBankItemFromBranchCode(bankCode, branchCode);

                // 銀行支店検索結果クラスのインスタンスを生成して返却
                return new BankSearchResult(bankBranchItem);
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }
        }

        /// <summary>
        /// 金融機関辞書から銀行情報のフリーテキスト検索を行います。
        /// </summary>        
        /// <param name="bankText">
        /// 銀行テキスト
        /// </param>        
        /// <param name="textMode">
        /// 銀行テキストモード
        /// </param>          
        /// <returns>
        ///  銀行検索結果クラスのインスタンス
        /// </returns> 
        public BankSearchResult SearchBankByText(string bankText, BankSearchTextMode textMode)
        {
            // The result holds the banks tied for the longest leading match of the converted text,
            // sorted by kana.
            try
            {
                // 検索 ディクショナリから銀行情報取得            
                BankItem[] bankItems = GetBankItemFromBankText(bankText, textMode);

                // 銀行検索結果クラスのインスタンスを生成して返却
                return new BankSearchResult(bankItems);
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }
        }

        /// <summary>
        /// 金融機関辞書から支店情報のフリーテキスト検索を行います。
        /// </summary>        
        /// <param name="bankCode">
        /// 銀行コード
        /// </param>         
        /// <param name="branchText">
        /// 支店テキスト
        /// </param>         
        /// <param name="textMode">
        /// 銀行テキストモード
        /// </param>          
        /// <returns>
        ///  銀行検索結果クラスのインスタンス
        /// </returns>
        public BankSearchResult SearchBranchByText(string bankCode, string branchText, BankSearchTextMode textMode)
        {
            // bankCode narrows the search to one bank's branches before branchText is matched.
            try
            {
                // 検索 ディクショナリから銀行情報取得            
                BankItem[] branchItem = GetBankItemFromBranchText(bankCode, branchText, textMode);

                // 銀行検索結果クラスのインスタンスを生成して返却
                return new BankSearchResult(branchItem);
            }
            catch (Exception e)
            {
                throw new TormetoException(e.ToString());
            }
        }

        #endregion
        #region ヘッダ情報部定義クラス
        /// <summary>
        /// 金融機関辞書ヘッダ情報部定義クラス
        /// </summary>
        /// <remarks>
        /// 金融機関辞書の「ヘッダ情報部定義」構造体に対応するクラス
        /// "ファイルサイズ"はクラスの情報として保持する必要がないので持たない。
        /// </remarks>
        private class Header
        {
            /// <summary>
            /// ファイル記述情報
            /// </summary>
            public string Description { get; set; }

            /// <summary>
            /// バージョン
            /// </summary>
            public int Version { get; set; }

            /// <summary>
            /// 銀行名称格納位置先頭オフセット
            /// </summary>
            public int BankNameOffset { get; set; }

            /// <summary>
            /// 支店名称格納位置先頭オフセット
            /// </summary>
            public int BranchNameOffset { get; set; }

            /// <summary>
            /// 銀行レコード情報定義
            /// </summary>
            public RecordInfo RecordInfoBank
            {
                get { return m_RecordInfoBank; }
            }
            /// <summary>
            /// Created together with the header and exposed without a setter; the constructor fills
            /// these same objects through its list, so they must exist before the record
            /// definitions are read.
            /// </summary>
            private RecordInfo m_RecordInfoBank = new RecordInfo();

            /// <summary>
            /// 支店レコード情報定義
            /// </summary>
            public RecordInfo RecordInfoBranch
            {
                get { return m_RecordInfoBranch; }
            }

            private RecordInfo m_RecordInfoBranch = new RecordInfo();
        }

        /// <summary>
        /// レコード情報設定クラス
        /// </summary>
        /// <remarks>
        /// 金融機関辞書の「レコード情報設定」構造体に対応するクラス
        /// 金融機関辞書の銀行レコードと支店レコードの定義
        /// </remarks>
        private class RecordInfo
        {
            /// <summary>
            /// レコード情報定義部先頭からのデータ部オフセット
            /// </summary>
            public int Offset { get; set; }

            /// <summary>
            /// 1レコードサイズ
            /// </summary>
            public short Size { get; set; }

            /// <summary>
            /// 格納レコード数
            /// </summary>
            public int Count { get; set; }
        }
        #endregion

        #region 銀行テーブル定義クラス
        /// <summary>
        /// 銀行テーブル定義クラス
        /// </summary>
        /// <remarks>
        /// 金融機関辞書ファイルの「銀行レコード定義」に対応するクラス
        /// </remarks>
        private class BankTable
        {
            /// <summary>
            /// 銀行コード
            /// </summary>
            public int BankCode { get; set; }

            /// <summary>
            /// 支店開始インデックス
            /// </summary>
            public int BranchFirstIdx { get; set; }

            /// <summary>
            /// 支店終了インデックス
            /// </summary>
            public int BranchLastIdx { get; set; }

            /// <summary>
            /// 銀行名称バイト数(漢字)
            /// </summary>
            public int KanjiLen { get; set; }

            /// <summary>
            /// 銀行名称バイト数（カナ）
            /// </summary>
            public int KanaLen { get; set; }

            /// <summary>
            /// 銀行名称オフセット値(漢字)
            /// </summary>
            public int KanjiOfs { get; set; }

            /// <summary>
            /// 銀行名称オフセット値（カナ）
            /// </summary>
            public int KanaOfs { get; set; }
        }
        #endregion

        #region IDisposableインターフェースの実装
        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~BankDictionary()
        {
            // The finalizer passes false, so the reader is left alone and only the disposed flag
            // gets set.
            Dispose(false);
        }

        /// <summary>
        /// クローズします。割り当てられたリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // Managed cleanup runs first; the finalizer is then suppressed, since nothing is left
            // for it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///disposedの前回値保存用変数
        /// </summary>
        private bool m_Disposed = false;

        /// <summary>
        /// クローズ実体メソッド
        /// </summary>
        /// <param name="disposing">IDisposableインタフェース経由で呼ばれたか</param>
        private void Dispose(bool disposing)
        {
            // A second Dispose call finds the flag already set and does nothing.
            if (m_Disposed == false)
            {
                if (disposing == true)
                {
                    // マネージリソース解放

                    // colsed判定
                    if (m_Reader != null)
                    {
                        // Closing the reader also closes the file stream it wraps; with the field
                        // cleared, later searches that read the file fail and come out as
                        // TormetoException.
                        m_Reader.Close();
                        m_Reader = null;
                    }
                }
            }
            m_Disposed = true;
        }
        #endregion

        #endregion
    }
}
