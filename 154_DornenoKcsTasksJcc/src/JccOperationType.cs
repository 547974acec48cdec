/*
 * Declares the three kinds of change (create, update and delete) as an internal enum, numbered 0,
 * 1 and 2 in declaration order.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Tasks.Dtos;
using log4net;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Core.ITOps;

namespace Dorneno.Kcs.Tasks.Jcc
{
    enum JccOperationType
    {
        Create = 0,
        /// <summary>
        /// Update and Delete take the implicit values 1 and 2, so reordering members changes their
        /// numbers.
        /// </summary>
        Update,
        Delete
    }
}
