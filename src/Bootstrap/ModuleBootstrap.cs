using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace Bootstrap
{
    /// <summary>
    /// This type does no work of its own: Run and the constructor have empty bodies.
    /// </summary>
    internal class ModuleBootstrap
    {
        static bool started;

        /// <summary>
        /// NoInlining keeps Run as a separate call, so its call site stays in place after JIT
        /// compilation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Run()
        {
        }

        /// <summary>
        /// The constructor has the same attribute, so creating an instance still makes a real call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleBootstrap()
        {
        }
    }
}
