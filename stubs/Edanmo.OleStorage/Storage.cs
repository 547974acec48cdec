// Stand-in for Edanmo.OleStorage, which is not served here: an OLE structured storage (such as an Outlook .msg file), read through the served OpenMcdf.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Edanmo.OleStorage
{
    public class StatStg
    {
        public enum ElementType { Storage = 1, Stream = 2 }

        public string Name { get; internal set; }

        public ElementType Type { get; internal set; }
    }

    public class Storage : IDisposable
    {
        private readonly OpenMcdf.RootStorage _root;
        private readonly OpenMcdf.Storage _storage;

        /// <summary>Opens the compound file at the path for reading.</summary>
        public Storage(string fileName)
        {
            _root = OpenMcdf.RootStorage.OpenRead(fileName);
            _storage = _root;
        }

        private Storage(OpenMcdf.Storage storage)
        {
            _storage = storage;
        }

        public StorageElementsCollection Elements()
        {
            return new StorageElementsCollection(_storage.EnumerateEntries()
                .Select(e => new StatStg { Name = e.Name, Type = e.Type == OpenMcdf.EntryType.Storage ? StatStg.ElementType.Storage : StatStg.ElementType.Stream })
                .ToList());
        }

        public Storage OpenStorage(string name)
        {
            return new Storage(_storage.OpenStorage(name));
        }

        /// <summary>The stream's content, read into memory.</summary>
        public Stream OpenStream(string name)
        {
            using (var stream = _storage.OpenStream(name))
            {
                var copy = new MemoryStream();
                stream.CopyTo(copy);
                copy.Position = 0;
                return copy;
            }
        }

        public void Close()
        {
            _root?.Dispose();
        }

        public void Dispose()
        {
            Close();
        }

        public class StorageElementsCollection : IEnumerable
        {
            private readonly List<StatStg> _elements;

            internal StorageElementsCollection(List<StatStg> elements)
            {
                _elements = elements;
            }

            public int Count => _elements.Count;

            public IEnumerator GetEnumerator() => _elements.GetEnumerator();
        }
    }
}
