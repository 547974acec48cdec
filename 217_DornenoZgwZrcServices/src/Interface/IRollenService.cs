using Dorneno.Zgw.Base.Services;
using Dorneno.Zgw.Zrc.Interfaces;
using System;
using System.Threading.Tasks;

namespace Dorneno.Zgw.Zrc.Services.Interface
{
    /// <summary>
    /// Defines the <see cref="IRollenService" />
    /// </summary>
    public interface IRollenService : IBaseApiService
    {
        /// <summary>
        /// The CreateAsync
        /// </summary>
        /// <param name="rol">The rol<see cref="Rol"/></param>
        /// <returns>The <see cref="Task{Rol}"/></returns>
        Task<Rol> CreateAsync(Rol rol);

        /// <summary>
        /// The ReadAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <returns>The <see cref="Task{Rol}"/></returns>
        Task<Rol> ReadAsync(Guid uuid);

        /// <summary>
        /// The ReadAsync
        /// </summary>
        /// <param name="uuid">The uuid<see cref="Guid"/></param>
        /// <param name="expand">The expand<see cref="string"/></param>
        /// <returns>The <see cref="Task{Rol}"/></returns>
        Task<Rol> ReadAsync(Guid uuid, string expand);

        /// <summary>
        /// The ListAsync
        /// </summary>
        /// <param name="rol">The rol<see cref="Rol"/></param>
        /// <param name="betrokkeneType">The betrokkeneType<see cref="BetrokkeneType"/></param>
        /// <param name="page">The page<see cref="int?"/></param>
        /// <returns>The <see cref="Task{RolListAsyncResponse}"/></returns>
        Task<RolListAsyncResponse> ListAsync(Rol rol, BetrokkeneType betrokkeneType, int? page);
    }
}
