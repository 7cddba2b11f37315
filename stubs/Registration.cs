// Stand-in for the OCR component, which runs only on Windows: its COM registration on Mono.
namespace OCR.Server
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Puts a creation delegate for each coclass where Mono looks before CoCreateInstance.
    /// </summary>
    public static class Registration
    {
        public static void Register()
        {
            var table = (Hashtable)typeof(ExtensibleClassFactory).GetField("hashtable", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Add(table, typeof(LANTERIAClass), () => new LANTERIA());
            Add(table, typeof(Cls_OCRClass), () => new Cls_OCR());
            Add(table, typeof(Cls_FindModelClass), () => new Cls_FindModel());
            Add(table, typeof(Cls_BlobAnalyseClass), () => new Cls_BlobAnalyse());
        }

        private static void Add(Hashtable table, Type coclass, Func<object> create)
        {
            table[coclass] = new ObjectCreationDelegate(aggregator => Marshal.GetIUnknownForObject(create()));
        }
    }
}
