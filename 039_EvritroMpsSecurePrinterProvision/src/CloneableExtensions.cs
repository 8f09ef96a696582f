/*
 * Clones an ICloneable value, or returns default for null without calling Clone.
 */
using System;

namespace Evritro.Mps.Secure.Printer.Provisioning
{
    public static class CloneableExtensions
    {
        public static T CloneIfNotNull<T>(this T obj) where T : ICloneable => obj == null ? default(T) : (T)obj.Clone();
    }
}
