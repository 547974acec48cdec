#region Usings

using System;
using System.Collections.Generic;

#endregion

namespace Dorneno.EldeTra.Interfaces
{
    /// <summary>
    /// Internal functionality of a <see cref="IDbFileStorageFileStorage" />
    /// </summary>
    internal interface IFileStorageInternal : IDbFileStorageFileStorage, IDisposable, IEqualityComparer<IDbFileStorageFileStorage>
    {
        /// <summary>
        /// Deletes this storage object
        /// </summary>
        /// <returns>True if succesful, otherwise False</returns>
        bool Delete();
    }
}
