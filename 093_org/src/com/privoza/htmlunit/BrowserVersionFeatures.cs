/*
 * Gives a named set of constants the usual enum lookups on top of java.lang.Enum: values copies
 * the shared array of constants, and valueOf finds a constant by its name through the base class.
 */
using IKVM.Attributes;
using java.lang;
using System.Runtime.CompilerServices;

#pragma warning disable CS1591
namespace com.privoza.htmlunit
{
	public sealed partial class BrowserVersionFeatures : Enum
	{
		[LineNumberTable(38)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new static BrowserVersionFeatures[] values()
		{
			// Returns a clone so that callers cannot replace entries in the shared array.
			return (BrowserVersionFeatures[])allValues.Clone();
		}

		[IKVM.Attributes.LineNumberTable(38)]
		[Signature("()V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private BrowserVersionFeatures(string name, int ordinal)
			: base(name, ordinal)
		{
			System.GC.KeepAlive(this);
		}

		[LineNumberTable(38)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public new static BrowserVersionFeatures valueOf(string name)
		{
			// The name must match a constant exactly; otherwise Enum.valueOf throws
			// IllegalArgumentException.
			return (BrowserVersionFeatures)Enum.valueOf(ikvm.@internal.ClassLiteral<BrowserVersionFeatures>.Value, name);
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureInitialized()
		{
		}

		/// <summary>
		/// Shared array behind values(); only clones of it are handed out.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
		private static BrowserVersionFeatures[] allValues;
	}
}
#pragma warning restore CS1591
