// Stand-in for the HBODDSLib COM automation library of the sales-management application:
// the common behaviour of the master objects (Sho, Tok, Shi, Tan, Sou, Shob1..5).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace HBODDSLib
{
    public abstract class HbMaster : HbBuffer
    {
        private readonly HbData data;
        private readonly string kind;
        private readonly string key;
        private HbRecord current;

        internal HbMaster(HbData data, string kind, string key)
        {
            this.data = data;
            this.kind = kind;
            this.key = key;
        }

        /// <summary>バッファのクリア</summary>
        public void ClearBuffer()
        {
            buf = new Dictionary<string, object>();
            current = null;
        }

        /// <summary>検索条件のクリア (マスタはコード検索のみで、条件を持たない)</summary>
        public void ClearJoken()
        {
        }

        /// <summary>コードで読込む。登録されていないコードは例外</summary>
        public void GetByCode(object code)
        {
            HbRecord r = Find(data, kind, key, code);
            if (r == null)
                throw new COMException("コードが登録されていません: " + code);
            buf = new Dictionary<string, object>(r.Fields);
            current = r;
        }

        /// <summary>バッファを新規登録する。コードが空か登録済みなら例外</summary>
        public void AddNew()
        {
            object code = Get(key);
            if (HbValue.ToText(code).Trim() == "" || (key.StartsWith("l") && (int)code == 0))
                throw new COMException("コードが入力されていません");
            if (Find(data, kind, key, code) != null)
                throw new COMException("コードは既に登録されています: " + code);
            HbRecord r = new HbRecord();
            r.Fields = new Dictionary<string, object>(buf);
            data.Table(kind).Add(r);
            data.Save(kind);
            current = r;
        }

        /// <summary>読込んだレコードをバッファの内容で更新する。読込んでいなければ例外</summary>
        public void Update()
        {
            if (current == null)
                throw new COMException("更新するデータが読込まれていません");
            current.Fields = new Dictionary<string, object>(buf);
            data.Save(kind);
        }

        internal static HbRecord Find(HbData data, string kind, string key, object code)
        {
            string text = KeyText(key, code);
            return data.Table(kind).FirstOrDefault(r => r.Fields.ContainsKey(key) && KeyText(key, r.Fields[key]) == text);
        }

        private static string KeyText(string key, object code)
        {
            return HbValue.ToText(HbValue.Coerce(key, code)).Trim();
        }
    }
}
