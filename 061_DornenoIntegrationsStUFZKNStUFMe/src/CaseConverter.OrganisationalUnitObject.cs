/*
 * Builds an OEHbasis from a dynamic source object, copying an optional processing kind, the name
 * and the identification, and returns null when the source is null or fails ValidateOEH.
 */
using Dorneno.Integrations.StUF.ZKN.v0310;
using Dorneno.Integrations.StUFZKN.Messages;
using Dorneno.Integrations.Identification;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Common;
using Dorneno.Integrations.Base;
using System;
using log4net;
using Dorneno.Integrations.Base.Messages;
using Dorneno.Integrations.StUFZKN.StUFMessageManager.Interfaces;
using AutoMapper;
using Dorneno.Integrations.StUF.Extention;
using Dorneno.Integrations.StUFZKN.Common;

namespace Dorneno.Integrations.StUFZKN.StUFMessageManager
{
    public partial class CaseConverter : BaseConverter, ICaseConverter
    {
        private OEHbasis GetOEHObject(dynamic oehbasis, Verwerkingssoort? verwerkingssoort)
        {
            logger.Debug("GetOEHObject: Starts");
            OEHbasis objOEHObject = null;
            // Short-circuiting means ValidateOEH never sees a null source; a failed check yields
            // null rather than a partly filled object.
            if (oehbasis != null && ValidateOEH(oehbasis))
            {
                objOEHObject = new OEHbasis();

                // The Specified flag is set together with the value, so it stays false when no
                // processing kind is passed.
                if (verwerkingssoort != null)
                {
                    objOEHObject.verwerkingssoort = (Verwerkingssoort)verwerkingssoort;
                    objOEHObject.verwerkingssoortSpecified = true;
                }

                // Each child element is created only when its source member is non-null; otherwise
                // it is left null on the result.
                if (oehbasis.naam != null)
                    objOEHObject.naam = new NaamOEHe { Value = StufUtil.GetValue(oehbasis.naam, String.Empty) };

                if (oehbasis.identificatie != null)
                    objOEHObject.identificatie = new Identificatiee { Value = StufUtil.GetValue(oehbasis.identificatie, string.Empty) };
            }
            logger.Debug("GetOEHObject: Ends");
            return objOEHObject;
        }
    }
}
