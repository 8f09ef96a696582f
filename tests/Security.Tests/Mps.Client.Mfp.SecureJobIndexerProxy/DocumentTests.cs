using System;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Xunit;

namespace Security.Tests.SecureJobIndexerProxy
{
    public class DocumentNameDecrypterTests
    {
        private sealed class SiteRegistration : ICustomerKey
        {
            public string CustomerId { get; set; }
            public string ClientId { get; set; }
            public string SiteKey { get; set; }
            public string PrivateRsaKey { get; set; }
        }

        private sealed class RegistrationHolder : ICustomerKeyProvider
        {
            public ICustomerKey Registration { get; set; }

            public void LoadRegistration(System.Threading.CancellationToken cancelToken)
            {
            }
        }

        // A test-only 128-bit site key held in memory; no key file is involved.
        private static DocumentNameDecrypter Decrypter(int siteKeyLength)
        {
            var siteKey = Enumerable.Range(1, siteKeyLength).Select(i => (byte)(i * 7)).ToArray();
            var registration = new SiteRegistration { CustomerId = Guid.NewGuid().ToString(), SiteKey = Convert.ToBase64String(siteKey) };
            return new DocumentNameDecrypter(new TestLogProvider(), new RegistrationHolder { Registration = registration });
        }

        [Fact]
        public void Encrypted_names_decrypt_with_the_site_key_and_the_job_id()
        {
            var decrypter = Decrypter(16);
            var jobId = Guid.NewGuid();

            var aes256 = decrypter.Encrypt("Quarterly report.pdf", jobId);
            var aes128 = decrypter.Encrypt("Quarterly report.pdf", jobId, useAes128: true);

            Assert.StartsWith("aes256:", aes256);
            Assert.StartsWith("aes:", aes128);
            Assert.Equal("Quarterly report.pdf", decrypter.Decrypt(aes256, jobId));
            Assert.Equal("Quarterly report.pdf", decrypter.Decrypt(aes128, jobId));
            // The job id is the IV: another job's id does not give the name back.
            Assert.NotEqual("Quarterly report.pdf", SafeDecrypt(decrypter, aes256, Guid.NewGuid()));
            // Names without a prefix are plain text.
            Assert.Equal("plain.docx", decrypter.Decrypt("plain.docx", jobId));
        }

        [Fact]
        public void Aes128_names_need_a_128_bit_site_key_and_no_registration_leaves_names_as_they_are()
        {
            var jobId = Guid.NewGuid();
            var aes128 = Decrypter(16).Encrypt("a.pdf", jobId, useAes128: true);

            Assert.Throws<InvalidOperationException>(() => Decrypter(32).Decrypt(aes128, jobId));

            var unregistered = new DocumentNameDecrypter(new TestLogProvider(), new RegistrationHolder());
            Assert.Equal(aes128, unregistered.Decrypt(aes128, jobId));
        }

        private static string SafeDecrypt(DocumentNameDecrypter decrypter, string name, Guid jobId)
        {
            try
            {
                return decrypter.Decrypt(name, jobId);
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                return null;
            }
        }
    }

    public class PageCountHelperTests
    {
        private static byte[] ThreePagePdf()
        {
            var pdf = new StringBuilder("%PDF-1.4\n");
            pdf.Append("1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n");
            pdf.Append("2 0 obj << /Type /Pages /Kids [3 0 R 4 0 R 5 0 R] /Count 3 >> endobj\n");
            for (var i = 3; i <= 5; i++)
            {
                pdf.Append(i + " 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] >> endobj\n");
            }
            pdf.Append("trailer << /Root 1 0 R >>\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        private static byte[] Docx()
        {
            using (var stream = new MemoryStream())
            {
                using (var doc = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document))
                {
                    var main = doc.AddMainDocumentPart();
                    main.Document = new Document(new Body(
                        new Paragraph(new Run(new Text("first page"))),
                        new Paragraph(new Run(new Break { Type = BreakValues.Page })),
                        new Paragraph(new Run(new Text("second page")))));
                }
                return stream.ToArray();
            }
        }

        [Fact]
        public void Pdf_pages_are_counted_and_other_documents_use_the_devices_document_count()
        {
            var helper = new PageCountHelper(new TestLogProvider(), null);

            Assert.Equal("3", helper.GetPageCountFromData(ThreePagePdf(), "Pdf", "1"));
            Assert.Equal("3", helper.GetPageCountFromData(ThreePagePdf(), "CompactPdf", "1"));
            Assert.Equal("2", helper.GetPageCountFromData(Docx(), "docx", "2"));
        }

        [Fact]
        public async System.Threading.Tasks.Task A_stored_pdf_with_non_ascii_text_has_each_page_counted_once()
        {
            var pdf = new StringBuilder("%PDF-1.4\n");
            for (var i = 0; i < 500; i++)
            {
                pdf.Append("<< /Type /Page /Title (" + new string('\u00e9', 30) + ") >>\n");
            }
            var storage = new Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Implementation.TemporaryFileStorageService(new TestLogProvider());
            var jobId = Guid.NewGuid().ToString();
            var path = await storage.SaveStreamAsync(new MemoryStream(Encoding.UTF8.GetBytes(pdf.ToString())), jobId, ".pdf", Guid.Empty, Guid.Empty);
            try
            {
                Assert.Equal("500", await new PageCountHelper(new TestLogProvider(), storage).GetPageCountFromTempFileAsync(path, "Pdf", "1"));
            }
            finally
            {
                storage.CleanupJob(jobId, Guid.Empty);
            }
        }
    }
}
