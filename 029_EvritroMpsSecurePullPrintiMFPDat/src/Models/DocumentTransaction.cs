/*
 * Models usage records for device jobs. A shared base holds customer, asset, user, schema version,
 * source, submit time and a unique identifier. A generic layer adds typed contents, and the fax,
 * scan and copy subclasses each fix the transaction type string. Identifier and timestamps are set
 * when an instance is created, so a record is already stamped even if built with the parameterless
 * constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class DocumentTransactionContents
    {
        public bool Duplex { get; set; }

        public string PaperSize { get; set; }

        public DocumentTransactionCounts Counts { get; set; }
    }

    public class DocumentTransactionCounts
    {
        /// <summary>
        /// When data annotations are validated, Copies, Pages and Sheets must be at least 1, while
        /// the black-and-white and color page counts may be 0.
        /// </summary>
        [Range(1, Int32.MaxValue)]
        public int Copies { get; set; }

        [Range(1, Int32.MaxValue)]
        public int Pages { get; set; }
        
        /// <summary>
        /// Gets or sets the number of strictly black and white pages. This
        /// value may be 0.
        /// </summary>
        [Range(0, Int32.MaxValue)]
        public int PagesBW { get; set; }

        /// <summary>
        /// Gets or sets the number of color pages. This
        /// value may be 0.
        /// </summary>
        [Range(0, Int32.MaxValue)]
        public int PagesColor { get; set; }

        [Range(1, Int32.MaxValue)]
        public int Sheets { get; set; }
    }

    public class DocumentTransactionType
    {
        public string Type { get; set; }

        public DateTime Time { get; set; }
    }

    public class DocumentTransactionUser
    {
        public string Name { get; set; }

        public string Domain { get; set; }
    }

    /// <summary>
    /// Abstract, so each subclass must supply Transaction with its own type string.
    /// </summary>
    public abstract class BaseDocumentTransaction
    {
        public Guid Customer { get; set; }

        public Guid AssetId { get; set; }

        public DocumentTransactionUser User { get; set; }

        public abstract DocumentTransactionType Transaction { get; set; }

        /// <summary>
        /// Defaults to schema version 2.0 and source "Imfp"; both setters are public, so callers
        /// may overwrite either.
        /// </summary>
        public Version SchemaVersion { get; set; } = new Version(2, 0);

        public string Source { get; set; } = "Imfp";

        /// <summary>
        /// Stamped with the UTC time at construction. It is nullable, so it can be cleared.
        /// </summary>
        public DateTime? SubmittedTime { get; set; } = DateTime.UtcNow;

        /// <summary>
        /// A fresh Guid for each instance; the public setter lets a caller or a deserializer
        /// replace it.
        /// </summary>
        public Guid Identifier { get; set; } = Guid.NewGuid();

        protected BaseDocumentTransaction()
        {
        }

        /// <summary>
        /// Sets only the three identity fields; the other properties keep their initializer values.
        /// </summary>
        protected BaseDocumentTransaction(Guid customer, DocumentTransactionUser user, Guid assetId)
        {
            Customer = customer;
            User = user;
            AssetId = assetId;
        }
    }

    /// <summary>
    /// Ties the contents type to a DocumentTransactionContents subtype, so for example a fax record
    /// holds FaxTransaction contents.
    /// </summary>
    public abstract class DocumentTransaction<T> : BaseDocumentTransaction where T : DocumentTransactionContents
    {
        protected DocumentTransaction()
        {
        }

        protected DocumentTransaction(Guid customer, DocumentTransactionUser user, Guid assetId, T contents) : base(customer, user, assetId)
        {
            Contents = contents;
        }

        public T Contents { get; set; }
    }

    public class FaxDocumentTransaction : DocumentTransaction<FaxTransaction>
    {
        /// <summary>
        /// Type is fixed to "Fax", and Time is the UTC moment the object was created, stamped
        /// separately from SubmittedTime.
        /// </summary>
        public override DocumentTransactionType Transaction { get; set; } = new DocumentTransactionType { Type = "Fax", Time = DateTime.UtcNow };

        public FaxDocumentTransaction()
        {
        }

        public FaxDocumentTransaction(Guid customer, DocumentTransactionUser user, Guid assetId, FaxTransaction contents) : 
            base(customer, user, assetId, contents)
        {
        }
    }

    public class ScanDocumentTransaction : DocumentTransaction<ScanTransaction>
    {
        public override DocumentTransactionType Transaction { get; set; } = new DocumentTransactionType { Type = "Scan", Time = DateTime.UtcNow };

        public ScanDocumentTransaction()
        {
        }

        public ScanDocumentTransaction(Guid customer, DocumentTransactionUser user, Guid assetId, ScanTransaction contents) : 
            base(customer, user, assetId, contents)
        {
        }
    }

    public class CopyDocumentTransaction : DocumentTransaction<CopyTransaction>
    {
        public override DocumentTransactionType Transaction { get; set; } = new DocumentTransactionType { Type = "Copy", Time = DateTime.UtcNow };

        public CopyDocumentTransaction()
        {
        }

        public CopyDocumentTransaction(Guid customer, DocumentTransactionUser user, Guid assetId, CopyTransaction contents) : 
            base(customer, user, assetId, contents)
        {
        }
    }
}
