// Stand-in for the BIM host API (Autodesk.Revit.DB): transactions. Starting one takes a copy of the document's
// state (as its file would hold it); rolling back puts that state back, so elements read before are replaced by
// fresh ones; committing a top-level transaction that changed the document runs the registered updaters on the changed
// elements (Updaters.cs) and marks it modified.
using System;
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Revit's TransactionStatus also has Pending, Error and Proceed, but this stub has only the
    /// four states its transactions reach.
    /// </summary>
    public enum TransactionStatus
    {
        Uninitialized,
        Started,
        RolledBack,
        Committed,
    }

    public class Transaction : IDisposable
    {
        private readonly Document Document;
        private XElement Snapshot;
        private long ChangeCountAtStart;
        private TransactionStatus Status;

        public Transaction(Document document)
            : this(document, "")
        {
        }

        public Transaction(Document document, string name)
        {
            Document = document;
            Name = name;
        }

        public string Name { get; private set; }

        public TransactionStatus Start()
        {
            // Start checks only for an already open transaction. Revit also throws when a
            // transaction with no name is started, while this stub allows it, including the empty
            // name the one-argument constructor gives.
            if (Document.OpenTransactions.Count > 0)
            {
                throw new InvalidOperationException("A transaction is already open in the document.");
            }
            Snapshot = DocumentFile.Write(Document);
            ChangeCountAtStart = Document.ChangeCount;
            Document.OpenTransactions.Add(this);
            Status = TransactionStatus.Started;
            return Status;
        }

        public TransactionStatus Commit()
        {
            if (Status == TransactionStatus.Started && Document.ChangeCount != ChangeCountAtStart)
            {
                UpdaterRegistry.Run(Document, Snapshot);
            }
            End();
            if (Document.ChangeCount != ChangeCountAtStart)
            {
                Document.IsModified = true;
            }
            Status = TransactionStatus.Committed;
            return Status;
        }

        public TransactionStatus RollBack()
        {
            End();
            DocumentFile.Read(Document, Snapshot);
            Document.ChangeCount = ChangeCountAtStart;
            Status = TransactionStatus.RolledBack;
            return Status;
        }

        private void End()
        {
            if (Status != TransactionStatus.Started)
            {
                throw new InvalidOperationException("The transaction has not been started.");
            }
            if (Document.OpenTransactions[Document.OpenTransactions.Count - 1] != this)
            {
                throw new InvalidOperationException("A sub-transaction of this transaction is still open.");
            }
            Document.OpenTransactions.Remove(this);
        }

        /// <summary>A transaction left open is rolled back.</summary>
        public void Dispose()
        {
            if (Status == TransactionStatus.Started)
            {
                RollBack();
            }
        }
    }

    /// <summary>A transaction inside an open transaction: rolling it back undoes only its own changes.</summary>
    public class SubTransaction : IDisposable
    {
        private readonly Document Document;
        private XElement Snapshot;
        private long ChangeCountAtStart;
        private TransactionStatus Status;

        public SubTransaction(Document document)
        {
            Document = document;
        }

        public TransactionStatus Start()
        {
            if (Document.OpenTransactions.Count == 0)
            {
                throw new InvalidOperationException("A sub-transaction needs an open transaction.");
            }
            Snapshot = DocumentFile.Write(Document);
            ChangeCountAtStart = Document.ChangeCount;
            Document.OpenTransactions.Add(this);
            Status = TransactionStatus.Started;
            return Status;
        }

        public TransactionStatus Commit()
        {
            End();
            Status = TransactionStatus.Committed;
            return Status;
        }

        public TransactionStatus RollBack()
        {
            End();
            DocumentFile.Read(Document, Snapshot);
            Document.ChangeCount = ChangeCountAtStart;
            Status = TransactionStatus.RolledBack;
            return Status;
        }

        private void End()
        {
            if (Status != TransactionStatus.Started || Document.OpenTransactions[Document.OpenTransactions.Count - 1] != this)
            {
                throw new InvalidOperationException("The sub-transaction is not the open one.");
            }
            Document.OpenTransactions.Remove(this);
        }

        public void Dispose()
        {
            if (Status == TransactionStatus.Started)
            {
                RollBack();
            }
        }
    }
}
