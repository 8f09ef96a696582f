using System;

namespace Evritro.Mps.SecurePullPrint.iMFP
{
    public static class GuidExtension
    {
        /// <summary>
        /// All MSUP guids have the prefix 11111111-1111-1111-...
        /// </summary>
        public const string MsupGuidPrefix = "11111111-1111-1111-1111-";

        /// <summary>
        ///     Convenience method for detecting if a dashed guid is an MSUP job.
        /// </summary>
        /// <param name="id">The <see cref="Guid" /> to check</param>
        /// <returns><c>True</c> if the guid has the prefix '11111111-1111-1111-...'</returns>
        public static bool IsMsupJob(this Guid id)
        {
            // Guid.ToString() gives the lowercase dashed "D" format, and that format matches the
            // prefix.
            return IsMsupJob(id.ToString());
        }

        /// <summary>
        ///     Convenience method for detecting if a dashed guid is an MSUP job.
        /// </summary>
        /// <param name="id">The <see cref="Guid" /> to check</param>
        /// <returns><c>True</c> if the guid has the prefix '11111111-1111-1111-...'</returns>
        public static bool IsMsupJob(this string id)
        {
            return id.StartsWith(MsupGuidPrefix);
        }
    }
}
