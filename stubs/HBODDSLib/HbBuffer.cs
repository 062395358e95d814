// Stand-in for the HBODDSLib COM automation library of the sales-management application:
// the record buffer every master, slip and detail-line object has. Properties read and write
// the buffer; GetByCode/GetFirst/GetData fill it from the data and AddNew/Update store it.
using System.Collections.Generic;

namespace HBODDSLib
{
    public abstract class HbBuffer
    {
        internal Dictionary<string, object> buf = new Dictionary<string, object>();

        internal object Get(string name)
        {
            object v;
            return buf.TryGetValue(name, out v) ? v : HbValue.Empty(name);
        }

        internal void Set(string name, object value)
        {
            buf[name] = HbValue.Coerce(name, value);
        }
    }
}
