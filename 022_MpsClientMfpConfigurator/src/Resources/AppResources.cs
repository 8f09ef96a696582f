/*
 * Supplies the configurator's fixed English user-facing texts through read-only static properties.
 * Each property is expression-bodied, so every read returns the same string literal, and nothing
 * is cached, looked up or changed at run time. No state is shared between members, so they can be
 * read in any order. Four texts hold a {0} placeholder and must be filled through string.Format
 * before they are shown. The rest can be used exactly as they are.
 */
namespace Mps.Client.Mfp.Configurator.Resources
{
    /// <summary>Texts shown by the configurator. Texts with {0} are format strings.</summary>
    public static class AppResources
    {
        /// <summary>
        /// Like FixProcessingMessage and RefreshButtonLoadingText, this text ends in an ellipsis
        /// and names an action that is under way, not its outcome.
        /// </summary>
        public static string BindCertificateLoadText => "Binding certificate...";
        public static string BindErrorTitle => "Binding Error";
        public static string BindNewCertificateAppTitle => "Bind New Certificate";
        public static string BindSuccessMessage => "The certificate was bound to the service port successfully.";
        /// <summary>
        /// Ends with a yes/no question. CreateCertificateWarningMessage and ConfirmationExitMessage
        /// are phrased the same way.
        /// </summary>
        public static string BindWarningMessage => "The certificate currently bound to the service port will be replaced. Printers that trust the old certificate may need to be set up again. Do you want to continue?";
        /// <summary>
        /// Returns the same wording as ErrorBindingDescription, but the two are separate literals,
        /// so editing one leaves the other unchanged.
        /// </summary>
        public static string BindingErrorMessage => "An error occurred while binding the certificate.";
        public static string CaCertChainBroken => "The CA certificate of the bound certificate could not be found. The certificate chain is broken.";
        public static string CaCertLoadError => "The CA certificate could not be loaded from the certificates folder.";
        /// <summary>
        /// Differs from CaCertNotInTrustedRootStore, which speaks of the selected certificate and
        /// asks the user to add it and retry. This one only states the condition for this computer.
        /// </summary>
        public static string CaCertNotInRootStore => "The CA certificate is not in the Trusted Root Certification Authorities store of this computer.";
        public static string CaCertNotInTrustedRootStore => "The CA certificate of the selected certificate is not in the Trusted Root Certification Authorities store. Add it to the store and try again.";
        public static string CaCertPrivateKeyMissing => "The private key of the CA certificate is not available, so no new certificate can be signed with it.";
        public static string CaCertRootStoreValidationError => "An error occurred while checking the Trusted Root Certification Authorities store.";
        public static string CaCertSaveFailed => "The CA certificate could not be saved to the certificates folder.";
        public static string CaProcessingError => "An error occurred while processing the CA certificate.";
        public static string CertBindingFailed => "The certificate could not be bound to the service port.";
        public static string CertDialogMessage => "Select a certificate to bind to the service port.";
        public static string CertDialogTitle => "Select Certificate";
        /// <summary>
        /// Format string with one placeholder. For example, string.Format(CertDisplayError, "access
        /// denied") yields "The certificate could not be displayed: access denied". Shown without
        /// formatting, the literal {0} would appear in the text.
        /// </summary>
        public static string CertDisplayError => "The certificate could not be displayed: {0}";
        /// <summary>
        /// Takes the port as its single argument. For example, formatting with 443 gives "The
        /// certificate could not be bound to port 443.".
        /// </summary>
        public static string CertRestoreBindError => "The certificate could not be bound to port {0}.";
        public static string CertRestoreError => "An error occurred while restoring the certificate.";
        /// <summary>
        /// Another one-placeholder format string. string.Format ignores extra arguments, but
        /// passing no argument at all throws FormatException because {0} has nothing to refer to.
        /// </summary>
        public static string CertStoreOpenError => "The certificate store could not be opened: {0}";
        public static string CertificateDisplayErrorMessage => "The certificate could not be displayed.";
        public static string CertificateErrorTitle => "Certificate Error";
        public static string CertificateGeneratingErrorMessage => "The new certificate could not be created.";
        public static string CertificateManagerOpenError => "The certificate manager could not be opened.";
        public static string CertificateMatchedStatusMessage => "The bound certificate matches the service's CA certificate.";
        public static string CertificatePasswordTitle => "Certificate Password";
        public static string CertificateUnmatchedStatusMessage => "The bound certificate does not match the service's CA certificate.";
        public static string ConfirmationExitMessage => "Do you want to close the configurator?";
        public static string ConfirmationExitTitle => "Close";
        public static string CreateCertificateWarningMessage => "A new CA and server certificate will be created. Printers that trust the current certificate will need to be set up again. Do you want to continue?";
        public static string ErrorBindingDescription => "An error occurred while binding the certificate.";
        public static string ErrorLoadingCertificateDescription => "The certificate file could not be loaded.";
        public static string ErrorTitle => "Error";
        public static string FailureTryOtherOptionsMessage => "Try binding an existing certificate or creating a new one instead.";
        public static string FileMissingMessage => "No certificate is selected.";
        public static string FileMissingTitle => "Certificate Missing";
        public static string FixCertUnexpectedError => "An unexpected error occurred while fixing the certificate.";
        public static string FixFailureMessage => "The certificate could not be fixed.";
        public static string FixProcessingMessage => "Fixing certificate...";
        public static string FixSuccessMessage => "The certificate was fixed successfully.";
        public static string FqdnNotAvailable => "The fully qualified domain name of this computer could not be found.";
        public static string IncorrectPasswordDescription => "The password is incorrect or the certificate file is damaged.";
        public static string IncorrectPasswordTitle => "Incorrect Password";
        public static string KeyNotAccessibleDescription => "The private key of the certificate cannot be accessed.";
        public static string KmCertCorrupted => "The KM certificate file could not be read.";
        /// <summary>
        /// The placeholder follows "at", so the argument is the location that was searched.
        /// string.Format inserts it verbatim, with no quoting.
        /// </summary>
        public static string KmCertNotFound => "The certificate cannot be fixed: no KM certificate was found at {0}.";
        public static string KmCertOnlySignedCert => "The KM certificate holds no CA certificate, so the certificate cannot be fixed.";
        public static string KmCertProcessingError => "An error occurred while processing the KM certificate.";
        public static string KmCertUnrecognizable => "No certificate could be found in the KM certificate file.";
        public static string NewCertificateGeneratedText => "New certificate created";
        public static string NoCertificateAuthorityPresent => "The selected certificate holds no CA certificate.";
        public static string NoCertificateDetailsMessage => "No certificate details are available.";
        /// <summary>
        /// Names several conditions in one sentence (a private key and a trusted chain), so the
        /// text alone does not tell which one was not met.
        /// </summary>
        public static string NoCertificateInPersonalStore => "No certificate with a private key and a trusted chain was found in the Personal store.";
        public static string NoCertificateInsideRoot => "The CA certificate of the selected certificate could not be found.";
        /// <summary>
        /// Written without a final period, as is NewCertificateGeneratedText, while
        /// FileMissingMessage, with a similar meaning, is a full sentence.
        /// </summary>
        public static string NoCertificateMessage => "No certificate selected";
        public static string NoPrivateKeyMessage => "The selected certificate has no private key.";
        public static string PasswordDescription => "Enter the password of the certificate file.";
        public static string PasswordRequiredTitle => "Password Required";
        public static string RefreshButtonLoadingText => "Refreshing...";
        public static string RefreshButtonText => "Refresh";
        public static string RefreshErrorMessage => "An error occurred while refreshing the screen.";
        public static string RefreshErrorTitle => "Refresh Error";
        public static string SignedCertCreationFailed => "The server certificate could not be created.";
        public static string SignedCertFromCaError => "The server certificate could not be created from the CA certificate.";
        public static string SignedCertPrivateKeyMissing => "The server certificate has no private key.";
        public static string SignedCertProcessingError => "An error occurred while processing the server certificate.";
        public static string SuccessTitle => "Success";
        /// <summary>
        /// SuccessTitle, WarningTitle and ErrorTitle hold no placeholder, so they can be passed on
        /// without formatting. Adding braces to any text here would make string.Format throw if
        /// that text were ever formatted.
        /// </summary>
        public static string WarningTitle => "Warning";
    }
}
