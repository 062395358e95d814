// Stand-in for the HBODDSLib COM automation library of the sales-management application:
// the company data the objects read and write. Each master or slip kind is one XML file
// (<kind>.xml) in the data folder, so what one run stores the next run finds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace HBODDSLib
{
    /// <summary>One stored record: its fields and, for a slip, its detail lines (明細).</summary>
    internal class HbRecord
    {
        public Dictionary<string, object> Fields = new Dictionary<string, object>();
        public List<Dictionary<string, object>> Lines = new List<Dictionary<string, object>>();

        public HbRecord Copy()
        {
            HbRecord r = new HbRecord();
            r.Fields = new Dictionary<string, object>(Fields);
            r.Lines = Lines.Select(l => new Dictionary<string, object>(l)).ToList();
            return r;
        }
    }

    /// <summary>The open data: its tables, loaded on first use and written after every change.</summary>
    internal class HbData
    {
        private string path;
        private readonly Dictionary<string, List<HbRecord>> tables = new Dictionary<string, List<HbRecord>>();

        public void Open(string dataPath)
        {
            path = dataPath;
            tables.Clear();
        }

        public List<HbRecord> Table(string kind)
        {
            if (path == null)
                throw new COMException("データが選択されていません");
            List<HbRecord> t;
            if (!tables.TryGetValue(kind, out t))
            {
                t = Load(kind);
                tables[kind] = t;
            }
            return t;
        }

        public void Save(string kind)
        {
            XElement root = new XElement(kind);
            foreach (HbRecord r in Table(kind))
            {
                XElement rec = new XElement("Rec", r.Fields.Select(f => Field(f.Key, f.Value)));
                for (int i = 0; i < r.Lines.Count; i++)
                    rec.Add(new XElement("Mei", new XAttribute("n", i + 1), r.Lines[i].Select(f => Field(f.Key, f.Value))));
                root.Add(rec);
            }
            root.Save(Path.Combine(path, kind + ".xml"));
        }

        private List<HbRecord> Load(string kind)
        {
            List<HbRecord> t = new List<HbRecord>();
            string file = Path.Combine(path, kind + ".xml");
            if (!File.Exists(file))
                return t;
            foreach (XElement rec in XElement.Load(file).Elements("Rec"))
            {
                HbRecord r = new HbRecord();
                foreach (XElement f in rec.Elements("F"))
                    r.Fields[(string)f.Attribute("n")] = HbValue.Coerce((string)f.Attribute("n"), f.Value);
                foreach (XElement mei in rec.Elements("Mei"))
                {
                    Dictionary<string, object> line = new Dictionary<string, object>();
                    foreach (XElement f in mei.Elements("F"))
                        line[(string)f.Attribute("n")] = HbValue.Coerce((string)f.Attribute("n"), f.Value);
                    r.Lines.Add(line);
                }
                t.Add(r);
            }
            return t;
        }

        private static XElement Field(string name, object value)
        {
            return new XElement("F", new XAttribute("n", name), HbValue.ToText(value));
        }
    }
}
