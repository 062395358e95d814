/*
 * Streams decompressed bytes out of a bit-packed input made of blocks, each either stored raw or
 * coded with Huffman trees into literal bytes and back-references to earlier output.
 * Inflater.Decompress pumps a Decoder in 4096-byte chunks, and the Decoder reads block headers
 * through a BitReader that consumes input least-significant bit first. Every byte the Decoder
 * produces is also written to a SlidingWindow, which is where back-references copy from. A stored
 * run or a match can be cut short by a full caller buffer, so its remainder is kept in Decoder
 * fields and resumed on the next Read. IntList is a small growable list of ints.
 */
using System;
using System.IO;

/// <summary>
/// 自動で拡張される整数のリストを提供します。
/// </summary>
internal class IntList
{
    /// <summary>
    /// Backing store; only the first count slots hold values, and it starts with 16 slots.
    /// </summary>
    private int[] items;
    private int count;

    public IntList()
    {
        items = new int[16];
    }

    /// <summary>要素数を取得します。</summary>
    public int Count
    {
        get { return count; }
    }

    /// <summary>指定位置の要素を取得します。</summary>
    public int this[int index]
    {
        get { return items[index]; }
    }

    /// <summary>
    /// 要素を追加し、その位置を返します。
    /// </summary>
    public int Add(int value)
    {
        // Capacity doubles when full, so the 17th Add grows the array from 16 to 32 and copies the
        // existing 16 values.
        if (count == items.Length)
        {
            int[] grown = new int[count * 2];
            Array.Copy(items, 0, grown, 0, count);
            items = grown;
        }
        items[count] = value;
        // Returns the index the value was stored at (the count before the increment), so the first
        // Add returns 0.
        return count++;
    }

    /// <summary>
    /// 要素を配列として取得します。
    /// </summary>
    public int[] ToArray()
    {
        int[] result = new int[count];
        Array.Copy(items, 0, result, 0, count);
        return result;
    }
}

/// <summary>
/// ハフマン木のノードを表します。
/// </summary>
internal sealed class HuffmanNode
{
    /// <summary>
    /// A leaf carries the decoded Symbol; an inner node routes a 0 bit to Zero and a 1 bit to One,
    /// which is how DecodeSymbol walks it.
    /// </summary>
    internal bool IsLeaf;
    internal ushort Symbol;
    internal HuffmanNode Zero;
    internal HuffmanNode One;
}

/// <summary>
/// リテラル／長さ用と距離用のハフマン木の組を表します。
/// </summary>
internal sealed class HuffmanTrees
{
    internal HuffmanNode Literals;
    internal HuffmanNode Distances;
}

/// <summary>
/// ハフマン符号とその長さを表します。
/// </summary>
internal struct HuffmanCode
{
    /// <summary>
    /// In ReadDynamicTrees only Length is set from the stream, before the array is passed to
    /// HuffmanTables.AssignCodes.
    /// </summary>
    public int Code;
    public int Length;
}

/// <summary>
/// 圧縮されたデータを展開する機能を提供します。
/// </summary>
internal sealed class Inflater
{
    /// <summary>
    /// 入力ストリームを展開して出力ストリームへ書き込みます。
    /// </summary>
    public static void Decompress(Stream input, Stream output)
    {
        // Read returns 0 only once the stream is exhausted, so the loop copies every decoded chunk
        // until then.
        byte[] buffer = new byte[4096];
        Decoder decoder = new Decoder(input);
        int read;
        while ((read = decoder.Read(buffer, 0, buffer.Length)) > 0)
        {
            output.Write(buffer, 0, read);
        }
    }

    /// <summary>
    /// 圧縮データのブロックを順に復号します。
    /// </summary>
    public sealed class Decoder
    {
        /// <summary>
        /// Values of the 4-bit block-type field read in ReadBlockHeader; only these three are
        /// recognised.
        /// </summary>
        private const int StoredBlock = 12;
        private const int FixedBlock = 5;
        private const int DynamicBlock = 14;
        private const int EndOfBlock = 256;
        private const int MaxLengthSymbol = 285;
        private const int StoredLengthMask = 59359;

        /// <summary>
        /// History of everything already output; back-references are copied from it, so stored
        /// bytes, literals and matches must all be written into it.
        /// </summary>
        private SlidingWindow window = new SlidingWindow(32769);
        private BitReader reader;
        private HuffmanTrees trees;
        /// <summary>
        /// -1 means no current block, which makes Read fetch the next header before decoding more
        /// data.
        /// </summary>
        private int blockType = -1;
        /// <summary>
        /// matchDistance and matchRemaining hold a back-reference that did not fit in the caller's
        /// buffer, so the next ReadBlockData can finish it first.
        /// </summary>
        private int matchDistance = -1;
        private bool lastBlock;
        private int storedRemaining;
        /// <summary>
        /// Bit offsets in the input (BitReader.Position), recorded when a header starts and
        /// refreshed after the header and after each data read.
        /// </summary>
        private long blockStart;
        private long blockEnd;
        private bool endOfStream;
        private int matchRemaining;
        /// <summary>
        /// Set once the end-of-block symbol is decoded, after which ReadBlockData returns 0 for
        /// this block.
        /// </summary>
        private bool blockFinished;

        public Decoder(Stream input)
        {
            reader = new BitReader(input);
        }

        /// <summary>
        /// 展開したデータをバッファへ読み込み、読み込んだバイト数を返します。
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            // A stream already marked finished keeps returning 0, which ends the loops in
            // Decompress, Skip and SkipToEnd.
            if (count == 0 || endOfStream)
            {
                return 0;
            }

            int total = 0;
            while (total < count)
            {
                // Reading a header sets blockType to a non-negative value; ReadBlockHeader returns
                // false once the block flagged as last is done, which ends the stream.
                while (blockType < 0 && !endOfStream)
                {
                    endOfStream = !ReadBlockHeader();
                }

                if (endOfStream)
                {
                    break;
                }

                // A return of 0 means the current block has nothing more to give, so blockType is
                // reset to force the next header read; this also ends a stored block once
                // storedRemaining reaches 0.
                int read = ReadBlockData(buffer, offset + total, count - total);
                if (read > 0)
                {
                    total += read;
                }
                else
                {
                    blockType = -1;
                }
            }

            return total;
        }

        private bool ReadBlockHeader()
        {
            // The last-block flag is only acted on here, after that block's data has been fully
            // consumed.
            if (lastBlock)
            {
                return false;
            }

            // Header layout: 1 bit last-block flag, then 4 bits block type.
            blockStart = reader.Position;
            lastBlock = reader.ReadBits(1) > 0;
            blockType = reader.ReadBits(4);

            if (blockType == StoredBlock)
            {
                // The stored length is byte-aligned, so any bits left in the current byte are
                // dropped first.
                reader.AlignToByte();
                // The 16-bit field XORed with StoredLengthMask gives the number of raw bytes that
                // follow. Because the aligned 16-bit read empties BitReader's buffer, ReadBytes
                // can then take those bytes straight from the stream.
                storedRemaining = reader.ReadBits(16) ^ StoredLengthMask;
                trees = null;
                blockFinished = true;
            }
            else if (blockType == FixedBlock)
            {
                storedRemaining = 0;
                trees = HuffmanTables.FixedTrees;
                blockFinished = false;
            }
            else if (blockType == DynamicBlock)
            {
                HuffmanCode[] literalCodes;
                HuffmanCode[] distanceCodes;
                ReadDynamicTrees(reader, out literalCodes, out distanceCodes);
                storedRemaining = 0;
                trees = HuffmanTables.BuildTrees(literalCodes, distanceCodes);
                blockFinished = false;
            }

            blockEnd = reader.Position;
            return true;
        }

        private int ReadBlockData(byte[] buffer, int offset, int count)
        {
            int start = offset;

            // A stored block may take several calls: each copies at most count bytes and lowers
            // storedRemaining.
            if (blockType == StoredBlock)
            {
                if (storedRemaining > 0)
                {
                    int length = Math.Min(count, storedRemaining);
                    reader.ReadBytes(buffer, offset, length);
                    // Raw bytes go into the window too, so later blocks can reference them.
                    window.Write(buffer, offset, length);
                    storedRemaining -= length;
                    count -= length;
                    offset += length;
                }
            }
            else if (!blockFinished)
            {
                // A match left over from the previous call is finished before any new symbol is
                // decoded.
                if (matchRemaining > 0)
                {
                    CopyMatch(buffer, ref offset, ref count);
                }

                while (count > 0)
                {
                    int symbol = DecodeSymbol(reader, trees.Literals);
                    // Symbol 256 ends the block; symbols below it are literal bytes and 257 to
                    // MaxLengthSymbol start a back-reference.
                    blockFinished = symbol == EndOfBlock;
                    if (blockFinished)
                    {
                        break;
                    }

                    if (symbol < EndOfBlock)
                    {
                        buffer[offset++] = (byte)symbol;
                        window.WriteByte((byte)symbol);
                        count--;
                    }
                    else if (symbol <= MaxLengthSymbol)
                    {
                        // A length symbol is always followed by a distance code; CopyMatch then
                        // copies as much as fits and leaves the rest in matchRemaining.
                        int length = ReadLength(reader, symbol);
                        matchDistance = ReadDistance(reader, trees.Distances);
                        matchRemaining = length;
                        CopyMatch(buffer, ref offset, ref count);
                    }
                }
            }

            blockEnd = reader.Position;
            return offset - start;
        }

        private void CopyMatch(byte[] buffer, ref int offset, ref int count)
        {
            // The copy is capped by the remaining room. The source is at most matchDistance bytes
            // long, because bytes nearer than that are not yet in the window when the match is
            // longer than its distance.
            int length = Math.Min(matchRemaining, count);
            byte[] pattern = window.GetBytes(matchDistance, Math.Min(length, matchDistance));
            count -= length;
            matchRemaining -= length;

            // An overlapping match repeats its source. With window ending "AB", distance 2 and
            // length 5, the pattern is "AB", the loop writes AB, AB (length 5 to 3 to 1) and the
            // tail writes "A", giving ABABA.
            while (length > pattern.Length)
            {
                Array.Copy(pattern, 0, buffer, offset, pattern.Length);
                offset += pattern.Length;
                length -= pattern.Length;
                window.Write(pattern, 0, pattern.Length);
            }

            Array.Copy(pattern, 0, buffer, offset, length);
            offset += length;
            window.Write(pattern, 0, length);
        }

        /// <summary>
        /// 指定されたバイト数を読み飛ばします。
        /// </summary>
        public bool Skip(int count)
        {
            // Returns true only when count bytes were consumed; it is false if the stream ended
            // first, and true without reading when count is 0 or less.
            byte[] buffer = new byte[1024];
            int read;
            while (count > 0 && (read = Read(buffer, 0, Math.Min(1024, count))) > 0)
            {
                count -= read;
            }
            return count <= 0;
        }

        /// <summary>
        /// 残りのデータをすべて読み捨てます。
        /// </summary>
        public void SkipToEnd()
        {
            byte[] buffer = new byte[1024];
            while (Read(buffer, 0, 1024) > 0)
            {
            }
        }

        private static int DecodeSymbol(BitReader reader, HuffmanNode node)
        {
            // Consumes one bit per tree level until a leaf is reached.
            while (!node.IsLeaf)
            {
                node = reader.ReadBits(1) > 0 ? node.One : node.Zero;
            }
            return node.Symbol;
        }

        private static int ReadLength(BitReader reader, int symbol)
        {
            int baseLength;
            int extraBits;
            HuffmanTables.GetLengthBase(symbol, out baseLength, out extraBits);
            if (extraBits > 0)
            {
                // The symbol gives a base length plus a number of extra bits; those bits, read as
                // an unsigned value, are added to the base.
                return baseLength + reader.ReadBits(extraBits);
            }
            return baseLength;
        }

        private static int ReadDistance(BitReader reader, HuffmanNode tree)
        {
            int symbol = DecodeSymbol(reader, tree);
            // The distance symbol indexes parallel base and extra-bit tables, and any extra bits
            // are added to the base in the same way as lengths.
            int baseDistance = HuffmanTables.DistanceBase[symbol];
            int extraBits = HuffmanTables.DistanceExtraBits[symbol];
            if (extraBits <= 0)
            {
                return baseDistance;
            }
            return baseDistance + reader.ReadBits(extraBits);
        }

        private void ReadDynamicTrees(BitReader reader, out HuffmanCode[] literalCodes, out HuffmanCode[] distanceCodes)
        {
            // Counts come from 5, 5 and 4 bits, giving 257 to 288 literal/length codes, 1 to 32
            // distance codes and 4 to 19 code-length codes.
            int literalCount = reader.ReadBits(5) + 257;
            int distanceCount = reader.ReadBits(5) + 1;
            int codeLengthCount = reader.ReadBits(4) + 4;
            int[] order = HuffmanTables.CodeLengthOrder;
            int[] codeLengthLengths = new int[19];

            // Code-length code lengths are 3 bits each and arrive in CodeLengthOrder; entries not
            // sent stay 0.
            for (int i = 0; i < codeLengthCount; i++)
            {
                codeLengthLengths[order[i]] = reader.ReadBits(3);
            }

            HuffmanNode codeLengthTree = HuffmanTables.BuildTree(HuffmanTables.CodesFromLengths(codeLengthLengths));
            // Both alphabets' lengths come as one run, so repeats may cross from literal codes
            // into distance codes.
            int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);

            literalCodes = new HuffmanCode[literalCount];
            for (int i = 0; i < literalCount; i++)
            {
                literalCodes[i].Length = lengths[i];
            }
            HuffmanTables.AssignCodes(literalCodes);

            distanceCodes = new HuffmanCode[distanceCount];
            for (int i = 0; i < distanceCount; i++)
            {
                // Distance lengths follow the literal ones, e.g. with 260 literal codes distance
                // code i uses lengths[260 + i].
                distanceCodes[i].Length = lengths[i + literalCount];
            }
            HuffmanTables.AssignCodes(distanceCodes);
        }

        private static int[] ReadCodeLengths(BitReader reader, HuffmanNode tree, int count)
        {
            int[] lengths = new int[count];
            int i = 0;
            while (i < count)
            {
                int symbol = DecodeSymbol(reader, tree);
                // Symbols 0 to 15 are lengths as is; 16 repeats the previous length 3 to 6 times;
                // 17 and 18 skip 3 to 10 and 11 to 138 entries, which stay 0 from array
                // initialisation.
                if (symbol < 16)
                {
                    lengths[i] = symbol;
                }
                else if (symbol == 16)
                {
                    int repeat = reader.ReadBits(2) + 3;
                    for (int j = 0; j < repeat; j++)
                    {
                        lengths[i + j] = lengths[i - 1];
                    }
                    i += repeat - 1;
                }
                else if (symbol == 17)
                {
                    int zeros = reader.ReadBits(3) + 3;
                    i += zeros - 1;
                }
                else if (symbol == 18)
                {
                    int zeros = reader.ReadBits(7) + 11;
                    i += zeros - 1;
                }
                // Together with the earlier i += n - 1, this advances i by exactly the number of
                // entries produced.
                i++;
            }
            return lengths;
        }
    }

    /// <summary>
    /// ストリームからビット単位で読み込みます。
    /// </summary>
    private sealed class BitReader
    {
        private uint bitBuffer;
        private int bitPosition;
        private int bitCount;
        private Stream stream;
        /// <summary>
        /// Count of bits consumed, including bits dropped by AlignToByte and bytes taken by
        /// ReadBytes.
        /// </summary>
        internal long Position;

        internal BitReader(Stream stream)
        {
            this.stream = stream;
        }

        internal int ReadBits(int count)
        {
            Position += count;

            // Bits still unread in bitBuffer are bitCount - bitPosition; whole bytes are appended
            // above them until the request is covered.
            int needed = count - (bitCount - bitPosition);
            while (needed > 0)
            {
                // At end of input ReadByte returns -1, which the checked cast turns into an
                // OverflowException rather than reading zero bits.
                bitBuffer |= checked((uint)stream.ReadByte()) << bitCount;
                bitCount += 8;
                needed -= 8;
            }

            // Bits are taken least-significant first, so a 3-bit read over buffer bits 1,0,1 (low
            // to high) returns 5.
            int result = (int)(bitBuffer >> bitPosition) & ((1 << count) - 1);
            bitPosition += count;

            // When every loaded bit is consumed the buffer is emptied, so no input byte is left
            // buffered ahead of the stream.
            if (bitCount == bitPosition)
            {
                bitCount = bitPosition = 0;
                bitBuffer = 0u;
                return result;
            }

            // Consumed whole bytes are shifted out to keep the 32-bit buffer from filling.
            if (bitPosition >= 8)
            {
                bitBuffer >>= bitPosition;
                bitCount -= bitPosition;
                bitPosition = 0;
            }

            return result;
        }

        internal void AlignToByte()
        {
            // The unread bits of the current byte are counted as consumed before being discarded.
            if (bitCount != bitPosition)
            {
                Position += bitCount - bitPosition;
            }
            bitCount = bitPosition = 0;
            bitBuffer = 0u;
        }

        internal void ReadBytes(byte[] buffer, int offset, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, offset + read, count - read);
                if (n <= 0)
                {
                    break;
                }
                read += n;
            }
            // Position counts bits, so bytes are multiplied by 8; a short read ends early and
            // counts only the bytes received.
            Position += read << 3;
        }
    }

    /// <summary>
    /// 展開済みデータの履歴を保持する循環バッファです。
    /// </summary>
    private sealed class SlidingWindow
    {
        private byte[] buffer;
        private int position;
        internal int Size;
        /// <summary>
        /// Counts all bytes ever written, independent of wrap-around.
        /// </summary>
        internal long TotalWritten;

        internal SlidingWindow(int size)
        {
            Size = size;
            buffer = new byte[size];
        }

        internal void WriteByte(byte value)
        {
            buffer[position++] = value;
            if (position >= Size)
            {
                position = 0;
            }
            TotalWritten++;
        }

        internal void Write(byte[] source, int offset, int count)
        {
            TotalWritten += count;

            // Only the last Size bytes survive a write of Size or more; they land at 0 onward and
            // position 0 marks the oldest byte as next to overwrite.
            if (count >= Size)
            {
                Array.Copy(source, offset + count - Size, buffer, 0, Size);
                position = 0;
                return;
            }

            // Wraps the write: head bytes fill up to the end, the rest continue from index 0.
            if (position + count > Size)
            {
                int head = Size - position;
                int tail = position + count - Size;
                Array.Copy(source, offset, buffer, position, head);
                Array.Copy(source, offset + head, buffer, 0, tail);
                position = tail;
                return;
            }

            Array.Copy(source, offset, buffer, position, count);
            position += count;
            if (position == Size)
            {
                position = 0;
            }
        }

        internal byte[] GetBytes(int distance, int count)
        {
            byte[] result = new byte[count];

            // position is the next write index, so the source starts distance bytes before it. If
            // that lies before index 0, it wraps to the end; e.g. Size 10, position 3, distance 5,
            // count 4 copies indices 8 and 9, then 0 and 1.
            if (position < distance)
            {
                int back = distance - position;
                if (back >= count)
                {
                    Array.Copy(buffer, Size - back, result, 0, count);
                }
                else
                {
                    Array.Copy(buffer, Size - back, result, 0, back);
                    Array.Copy(buffer, 0, result, back, count - back);
                }
            }
            else
            {
                // Callers keep count at or below distance, so this read never passes the last
                // written byte.
                Array.Copy(buffer, position - distance, result, 0, count);
            }

            return result;
        }
    }
}
