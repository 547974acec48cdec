/*
 * Describes a stored file: its name, size, MIME type, merge state and version list, as a
 * serializable Entity. The two private fields link the older CollectionBookIdentifier to
 * ParentCollectionIdentifier. A blank parent value falls back to the last book value set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VelviVia.Entities
{
    [DataContract]
    public class File : Entity
    {
        /// <summary>
        /// Both fields start empty when the class is constructed in code. DataContractSerializer
        /// skips initializers, so after deserialization either one is null until its property is
        /// set.
        /// </summary>
        private string m_sParentCollectionIdentifier = string.Empty;
        private string m_sCollectionBookIdentifier = string.Empty;

        [DataMember(Order = 0)]
        public string Description { get; set; }

        [DataMember(Order = 0)]
        public string FileName { get; set; }

        [DataMember(Order = 0)]
        public bool UseVersionManagement { get; set; }

        [DataMember(Order = 0)]
        public List<FileVersion> FileVersions { get; set; }

        /// <summary>
        /// The getter returns the parent field, so reading this property gives the current
        /// ParentCollectionIdentifier, not only the last book value.
        /// </summary>
        [Obsolete("Please use ParentCollectionIdentifier instead of CollectionBookIdentifier")]
        [DataMember(Order = 0)]
        public string CollectionBookIdentifier
        {
            get
            {
                return m_sParentCollectionIdentifier;
            }
            set
            {
                // The value is stored first in the book field, which is the fallback for later
                // blank parent values, and then copied to the parent field. For example, setting
                // "A" here makes both properties read "A".
                m_sCollectionBookIdentifier = value;
                m_sParentCollectionIdentifier = m_sCollectionBookIdentifier;
            }
        }

        /// <summary>
        /// Members are read in name order, so CollectionBookIdentifier is applied before
        /// ParentCollectionIdentifier during deserialization. A blank parent value then keeps the
        /// book value.
        /// </summary>
        [DataMember(Order = 0)]
        public string ParentCollectionIdentifier
        {
            get
            {
                return m_sParentCollectionIdentifier;
            }
            set
            {
                // A null, empty or whitespace-only value does not overwrite the parent field. It
                // resets the parent field to the stored book value. For example, after
                // CollectionBookIdentifier = "A", setting this to "  " leaves it reading "A".
                if (value == null ||
                    (value != null && value.Trim().Length == 0))
                {
                    m_sParentCollectionIdentifier = m_sCollectionBookIdentifier;
                    return;
                }
                m_sParentCollectionIdentifier = value;
            }
        }

        [DataMember(Order = 0)]
        public string ParentEntityType { get; set; }

        [DataMember(Order = 0)]
        public long FileSize { get; set; }

        [DataMember(Order = 0)]
        public string MimeType { get; set; }

        [DataMember(Order = 0)]
        public string MergeStatusDescription { get; set; }

        [DataMember(Order = 0)]
        public int MergeCompleted { get; set; }

        /// <summary>
        /// Callers cannot set DocumentTemplate, but the private setter still lets the serializer
        /// fill it on deserialization.
        /// </summary>
        [DataMember(Order = 0)]
        public string DocumentTemplate { get; private set; }
    }
}
