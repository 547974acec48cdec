/*
 * Represents a document built either from a connect service document, whose subject, mark,
 * identifiers, unique ID and class name are copied in, or from bare identifiers. The class name
 * stored in Type later decides which connect document class ConnectDocument rebuilds.
 * TotalFileSize adds up CalculateFileSize over BbFiles.
 */
using Ent = Dorneno.BB.ConnectServiceWrapper.ConnectEntityService;
using System.Collections.Generic;
using Dorneno.BB.Utility;

namespace Dorneno.BB.BerichtenEntity
{
    public partial class BbDocument : BaseEntity
    {
        public string Subject { get; set; }
        public string Reference { get; set; }
        public string SentOption { get; set; }
        public string Feedback { get; set; }
        public IEnumerable<BbFile> BbFiles { get; set; }
        public string Type { get; set; }
        public string Description
        {
            get
            {
                // Reads the dynamic Description member, so it throws when the identifier
                // constructor left BbExtendedProperties null or the member is absent.
                return Helper.TrimString(BbExtendedProperties.Description, 4000);
            }
        }
        public BbDocumentType BBDocumentType { get; set; }
        public string UniqueID { get; set; }

        public Ent.Document ConnectDocument
        {
            get
            {
                // Type is the upper-cased class name, so a CaseDocument entity gives
                // "CASEDOCUMENT" and is rebuilt as a CaseDocument. A null Type from the identifier
                // constructor compares unequal and yields a plain Document. Each read returns a
                // new object carrying only the two identifiers.
                if (string.Compare(this.Type, "CASEDOCUMENT", true) == 0)
                {
                    return new Ent.CaseDocument { CollectionIdentifier = this.CollectionIdentifier, Identifier = this.Identifier };
                }
                else
                {
                    return new Ent.Document { CollectionIdentifier = this.CollectionIdentifier, Identifier = this.Identifier };
                }
            }
        }

        public int TotalFileSize
        {
            get
            {
                int fileSize = 0;
                // BbFiles must be assigned first; a null sequence throws here.
                foreach (var bfile in BbFiles)
                {
                    fileSize += CalculateFileSize(bfile);
                }
                return fileSize;
            }
        }

        public BbDocument(string sIdentifier, string sCollectionIdentifier)
            : base(sIdentifier, sCollectionIdentifier)
        { }

        public BbDocument(Ent.Document entity)
            : base(entity.ExtendedProperties)
        {
            this.Subject = Helper.TrimString(entity.Subject, 50);
            this.Reference = Helper.TrimString(entity.Mark, 25);
            this.Identifier = entity.Identifier;
            this.CollectionIdentifier = entity.CollectionIdentifier;
            this.UniqueID = entity.DornenoUniqueID;
            this.Type = entity.GetType().Name.ToUpper();
        }
    }
}
