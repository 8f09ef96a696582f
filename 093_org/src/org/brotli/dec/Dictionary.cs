/*
 * Declares DataHolder0, a nested class inside the static dictionary class that holds no fields and
 * can only be constructed from within Dictionary, because its only constructor is private.
 */
using System;
using System.Runtime.CompilerServices;

namespace org.brotli.dec
{
    /// <summary>
    /// Collection of static dictionary words.
    /// </summary>
    internal sealed partial class Dictionary : global::java.lang.Object
    {
        [global::IKVM.Attributes.InnerClass(null, global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static)]
        internal partial class DataHolder0 : global::java.lang.Object
        {

            /// <summary>
            /// The constructor is empty and private, so no code outside the class creates a
            /// DataHolder0 instance.
            /// </summary>
            [global::IKVM.Attributes.LineNumberTable((ushort)25)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            private DataHolder0()
            {
            }
        }
    }
}
