/*
 * Loads assemblies that the runtime cannot find from resources embedded in this assembly.
 * Initialize creates one instance, whose constructor subscribes to AppDomain.AssemblyResolve. On
 * each request the handler hashes the requested simple name with MD5, builds a resource name from
 * that hash, loads the resource's bytes as an assembly and caches it in a Hashtable keyed by
 * simple name. Requests with no matching resource return null.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace AssemblyLoading
{
    internal class EmbeddedAssemblyResolver
    {
        Hashtable decryptTable;
        private static bool initialized = false;
        internal static void Initialize()
        {
            // Repeated calls do nothing, so the handler is attached at most once through this
            // path.
            if (!initialized)
            {
                initialized = true;
                new EmbeddedAssemblyResolver();
            }
        }
        public EmbeddedAssemblyResolver()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
        }
        private System.Reflection.Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (decryptTable == null) decryptTable = new Hashtable();
            // Only a cache miss triggers a resource lookup; cached assemblies are returned
            // directly below.
            if (decryptTable[GetShortName(args.Name.Trim())] == null)
            {
                try
                {
                    System.Security.Cryptography.RSACryptoServiceProvider.UseMachineKeyStore = true;
                    MD5 md5 = new MD5CryptoServiceProvider();
                    // The key is the UTF-16 bytes of the simple name, so "Foo" hashes 6 bytes.
                    byte[] buffer1 = System.Text.Encoding.Unicode.GetBytes(GetShortName(args.Name.Trim()));
                    // The 16-byte MD5 digest always Base64-encodes to 24 characters after the
                    // prefix.
                    string resName = "__AssemblyResource__/" + Convert.ToBase64String(md5.ComputeHash(buffer1));
                    Stream stream = typeof(EmbeddedAssemblyResolver).Assembly.GetManifestResourceStream(resName);
                    if (stream != null)
                    {
                        try
                        {
                            BinaryReader bStream = new BinaryReader(stream);
                            bStream.BaseStream.Position = 0;
                            byte[] data = new byte[stream.Length];
                            bStream.Read(data, 0, data.Length);
                            bStream.Close();

                            System.Reflection.Assembly ass = System.Reflection.Assembly.Load(
                                data
                                );
                            // The key comes from the loaded assembly's own name, so the lookup
                            // below succeeds only if it matches the requested simple name; a
                            // duplicate key makes Add throw, which the catch discards.
                            decryptTable.Add(GetShortName(ass.FullName.Trim()), ass);
                        }
                        catch
                        { }
                    }
                }
                catch (Exception)
                { }
            }
            string curname = "";
            string name = "";
            System.Reflection.Assembly result = null;
            try
            {
                curname = args.Name.Trim();
                name = GetShortName(curname);
                if (decryptTable[name] != null) result = (System.Reflection.Assembly)decryptTable[name];

            }
            catch { }
            return result;
        }
        private string GetShortName(string fullName)
        {
            string name = fullName.Trim();
            int idx = name.IndexOf(',');
            if (idx >= 0) name = name.Substring(0, idx);
            return name;
        }
    }
}
