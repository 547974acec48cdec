/*
 * Organization detail-fetch reply that adds no members to FetchDetailResponse.
 */
using System;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Organizations.Messages
{
   [Serializable]

    public class FetchOrganizationDetailResponse : FetchDetailResponse
    {
    }
}
