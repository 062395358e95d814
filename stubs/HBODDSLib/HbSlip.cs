// Stand-in for the HBODDSLib COM automation library of the sales-management application:
// the common behaviour of the slip objects (Uriden 売上伝票, Shiden 仕入伝票, Nyuden 入金伝票,
// Souden 倉庫移動伝票): header buffer, detail lines Mei(n), search conditions (Joken),
// automatic slip numbers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace HBODDSLib
{
    public abstract class HbSlip : HbBuffer
    {
        private readonly HbData data;
        private readonly string kind;
        private readonly List<Mei> meis = new List<Mei>();
        private readonly List<Joken> joken = new List<Joken>();
        private HbRecord current;
        private bool autoNumber;

        private class Joken
        {
            public string Field;
            public object From;
            public object To;
        }

        internal HbSlip(HbData data, string kind)
        {
            this.data = data;
            this.kind = kind;
        }

        internal HbData Data { get { return data; } }

        /// <summary>明細行 (1 から)。まだない行は空の行として作られる</summary>
        public Mei Mei(int n)
        {
            if (n < 1)
                throw new COMException("明細行番号が不正です: " + n);
            while (meis.Count < n)
                meis.Add(new Mei());
            return meis[n - 1];
        }

        /// <summary>バッファ (見出しと明細) のクリア</summary>
        public void ClearBuffer()
        {
            buf = new Dictionary<string, object>();
            meis.Clear();
            current = null;
            autoNumber = false;
        }

        /// <summary>検索条件のクリア</summary>
        public void ClearJoken()
        {
            joken.Clear();
        }

        /// <summary>ダミー文字列1 の一致条件。lMode は一致方法で、1 (完全一致) のみ</summary>
        public void SetJokenDumBuf(object value, int lMode) { AddJoken("strDumBuf", value, lMode); }
        public void SetJokenDumBuf2(object value, int lMode) { AddJoken("strDumBuf2", value, lMode); }
        public void SetJokenDumBuf3(object value, int lMode) { AddJoken("strDumBuf3", value, lMode); }
        public void SetJokenDumBuf4(object value, int lMode) { AddJoken("strDumBuf4", value, lMode); }
        public void SetJokenDumBuf5(object value, int lMode) { AddJoken("strDumBuf5", value, lMode); }

        /// <summary>ダミー金額1 の範囲条件 (両端を含む)</summary>
        public void SetJokenDumKg(object from, object to)
        {
            joken.Add(new Joken { Field = "dDumKg", From = HbValue.Coerce("dDumKg", from), To = HbValue.Coerce("dDumKg", to) });
        }

        private void AddJoken(string field, object value, int lMode)
        {
            if (lMode != 1)
                throw new COMException("一致方法が不正です: " + lMode);
            object v = HbValue.Coerce(field, value);
            joken.Add(new Joken { Field = field, From = v, To = v });
        }

        /// <summary>条件に合う最初の伝票 (日付・伝票番号順) を読込む。なければ例外</summary>
        public void GetFirst()
        {
            HbRecord r = Ordered().FirstOrDefault(Matches);
            if (r == null)
                throw new COMException("条件に該当する伝票がありません");
            Load(r);
        }

        /// <summary>日付と伝票番号で読込む。なければ例外</summary>
        public void GetData(object date, object lNo)
        {
            DateTime d = ((DateTime)HbValue.Coerce("dateDenDate", date)).Date;
            int no = (int)HbValue.Coerce("lNo", lNo);
            HbRecord r = data.Table(kind).FirstOrDefault(x => DateOf(x) == d && NoOf(x) == no);
            if (r == null)
                throw new COMException(string.Format("伝票がありません 日付:{0:yyyy/MM/dd} 伝票No:{1}", d, no));
            Load(r);
        }

        /// <summary>次の AddNew で伝票番号を自動採番する</summary>
        public void SetAutoNumberOn()
        {
            autoNumber = true;
        }

        /// <summary>
        /// バッファを新規の伝票として登録する。自動採番なら最大の伝票番号 + 1、
        /// そうでなければ同じ日付・伝票番号の伝票があると例外。
        /// </summary>
        public void AddNew()
        {
            List<HbRecord> table = data.Table(kind);
            if (autoNumber)
                Set("lNo", table.Count == 0 ? 1 : table.Max(NoOf) + 1);
            else if ((int)Get("lNo") == 0 || table.Any(x => DateOf(x) == ((DateTime)Get("dateDenDate")).Date && NoOf(x) == (int)Get("lNo")))
                throw new COMException("伝票番号が不正か、既に登録されています: " + Get("lNo"));
            HbRecord r = new HbRecord();
            Store(r);
            table.Add(r);
            data.Save(kind);
            current = r;
            autoNumber = false;
        }

        /// <summary>読込んだ伝票をバッファの内容で更新する。読込んでいなければ例外</summary>
        public void Update()
        {
            if (current == null)
                throw new COMException("更新する伝票が読込まれていません");
            Store(current);
            data.Save(kind);
        }

        /// <summary>
        /// 得意先・仕入先の情報を伝票に設定する (コードと名称)。マスタにないコードは例外。
        /// </summary>
        internal void SetTokShi(string masterKind, object code)
        {
            HbRecord m = HbMaster.Find(data, masterKind, "strCode", code);
            if (m == null)
                throw new COMException("コードが登録されていません: " + code);
            buf["strTokShi"] = m.Fields["strCode"];
            object name;
            buf["strNm1"] = m.Fields.TryGetValue("strNm1", out name) ? name : "";
        }

        private IEnumerable<HbRecord> Ordered()
        {
            return data.Table(kind).OrderBy(DateOf).ThenBy(NoOf);
        }

        private bool Matches(HbRecord r)
        {
            foreach (Joken j in joken)
            {
                object v;
                if (!r.Fields.TryGetValue(j.Field, out v))
                    v = HbValue.Empty(j.Field);
                if (v is string)
                {
                    if (((string)v).Trim() != ((string)j.From).Trim())
                        return false;
                }
                else if ((double)v < (double)j.From || (double)v > (double)j.To)
                    return false;
            }
            return true;
        }

        private void Load(HbRecord r)
        {
            buf = new Dictionary<string, object>(r.Fields);
            meis.Clear();
            foreach (Dictionary<string, object> line in r.Lines)
                meis.Add(new Mei { buf = new Dictionary<string, object>(line) });
            current = r;
        }

        private void Store(HbRecord r)
        {
            r.Fields = new Dictionary<string, object>(buf);
            r.Lines = meis.Select(m => new Dictionary<string, object>(m.buf)).ToList();
        }

        private static DateTime DateOf(HbRecord r)
        {
            object v;
            return r.Fields.TryGetValue("dateDenDate", out v) ? ((DateTime)v).Date : DateTime.FromOADate(0);
        }

        private static int NoOf(HbRecord r)
        {
            object v;
            return r.Fields.TryGetValue("lNo", out v) ? (int)v : 0;
        }
    }
}
