namespace Evritro.Net.Http.Canonicalization
{
    public class CanonicalizationResult
    {
        /// <summary>
        /// The canonical text of the message: the string that is signed and verified.
        /// </summary>
        public string Signature { get; set; }

        /// <summary>
        /// Names of the headers that went into <see cref="Signature"/>, in that order.
        /// </summary>
        public string[] CanonicalizedHttpHeaders { get; set; }
    }
}
