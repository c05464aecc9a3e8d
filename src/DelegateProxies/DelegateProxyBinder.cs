namespace DelegateProxies {
    internal class DelegateProxyBinder {
        internal delegate void ObjectCallback(object o);
        internal static System.Reflection.Module manifestModule;
        static DelegateProxyBinder() {
            manifestModule = typeof(DelegateProxyBinder).Assembly.ManifestModule;
        }
        internal static void BindFields(int typemdt) {
            // 0x02000000 is the TypeDef table tag, so typemdt is a row number.
            var type = manifestModule.ResolveType(0x02000000 + typemdt);
            foreach (var f in type.GetFields()) {
                // A field token 0x04xxxxxx plus 0x06000000 gives MemberRef token 0x0Axxxxxx with
                // the same row.
                var md = (System.Reflection.MethodInfo)manifestModule.ResolveMethod(f.MetadataToken + 0x06000000);
                f.SetValue(null, (System.MulticastDelegate)System.Delegate.CreateDelegate(type, md));
            }
        }
    }
}
