/*
 * Holds one record: a number, a name, a count and three parallel arrays, read one element at a
 * time through index accessors. The constructor keeps the caller's own arrays, so later changes to
 * them show through.
 */
using System;

namespace HSConv
{
    class C_BCtoHS_Rec
    {
        int bcno;
        string bcname;
        int hscount;
        int[] sgno;
        int[] sgno2;
        string[] name;
        string[] type;

        public int Bcno { get => bcno; set => bcno = value; }
        public string Bcname { get => bcname; set => bcname = value; }
        public int Hscount { get => hscount; set => hscount = value; }
        /// <summary>
        /// The index is checked against the passed array's length, not against Hscount, and an
        /// out-of-range index throws IndexOutOfRangeException.
        /// </summary>
        public int Sgno(int idx)
        {
            return sgno[idx];
        }
        public string Name(int idx)
        {
            return name[idx];
        }
        public string Type(int idx)
        {
            return type[idx];
        }

        public C_BCtoHS_Rec(int pBcno, string pBcName, int pHscount, int[] pSgno, string[] pItemName, string[] pType)
        {
            Bcno = pBcno;
            Bcname = pBcName;
            Hscount = pHscount;
            Array.Resize(ref sgno, Hscount);
            Array.Resize(ref sgno2, Hscount);
            Array.Resize(ref name, Hscount);
            Array.Resize(ref type, Hscount);
            sgno = pSgno;
            name = pItemName;
            type = pType;
        }
    }
}
