/*
 * Folder entry in an ended-session event; its parent is given both as ParentFolderKey and as the
 * nullable ParentFolderId.
 */
using Dorneno.Collaboration.Session.Dto.Event;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorneno.Collaboration.Session.Dto.Event
{
    [ExcludeFromCodeCoverage]
    public class SessionFolder
    {
        public Guid Id { get; set; }
        public string Key { get; set; }
        public string Name { get; set; }
        public string ParentFolderKey { get; set; }
        public Guid? ParentFolderId { get; set; }
    }
}
