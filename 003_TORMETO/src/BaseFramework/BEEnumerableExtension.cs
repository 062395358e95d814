/*
 * Lookup helpers that return the first element whose id or code matches, or default (null for
 * reference types) when none does. BEGetByExactCode compares codes with ordinal ==, while the
 * BEGetByCode overloads leave the comparison to StringTool.Equals with either a collation or a
 * client process.
 */
namespace TORMETO.BaseFramework
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Diagnostics;

    /// <summary>
    /// Lets the debugger step over these one-line lookups.
    /// </summary>
    [DebuggerStepThrough()]
    public static class BEEnumerableExtension
    {
        public static T BEGetById<T>(this IEnumerable<T> collection, Int32 id) where T : IEntityId
        {
            return collection.FirstOrDefault(be => be.Id == id);
        }

        public static T BEGetByExactCode<T>(this IEnumerable<T> collection, String code) where T : IMasterCode
        {
            return collection.FirstOrDefault(be => be.Code == code);
        }

        public static T BEGetByCode<T>(this IEnumerable<T> collection, String code, DatabaseCollationType collation) where T : IMasterCode
        {
            return collection.FirstOrDefault(be => StringTool.Equals(be.Code, code, collation));
        }

        public static T BEGetByCode<T>(this IEnumerable<T> collection, String code, IClientProcess clientProcess) where T : IMasterCode
        {
            return collection.FirstOrDefault(be => StringTool.Equals(be.Code, code, clientProcess));
        }
    }
}
