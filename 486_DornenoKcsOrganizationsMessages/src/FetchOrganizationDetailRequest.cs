/*
 * Organization detail-fetch request that declares nothing beyond FetchDetailRequest.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Organizations.Messages
{
   [Serializable]
    public class FetchOrganizationDetailRequest : FetchDetailRequest
   {
   }
}
