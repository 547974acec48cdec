using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Base.Enums;
using Dorneno.Integrations.Common.Extensions;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Identification.Exceptions;
using Dorneno.Integrations.StUF;
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Common.Exceptions;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using log4net;
using Microsoft.CSharp.RuntimeBinder;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Dorneno.Integrations.StUF.Extention;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    public partial class CaseConverter : BaseConverter, ICaseConverter
    {
    }
}
