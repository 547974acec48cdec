/*
 * Converts license data between XML text and LicenseFileDto object graphs in both directions, and
 * can also produce a customer-only XML fragment. ToLicenseFileDto reads a LicenseFile document
 * with XPath into customer, license, activation and handler DTOs. ToXml builds the same element
 * layout with XmlDocument and shares the customer section with ToXml(CustomerInfoDto) through the
 * private AppendNode. The element names and the MM/dd/yyyy date text written here match what the
 * reader queries and parses, so a file written from a complete DTO can be read back. Every method
 * catches all exceptions and signals failure with null or an empty string instead of throwing.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.License.Dtos;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace Dorneno.Kcs.License.Manager
{
    public static class LicenseFileXmlConverter
    {
        /// <summary>
        /// Returns null instead of throwing on any failure: malformed XML, a null string, a value
        /// that does not parse, or an expected element that is absent. In the last case
        /// SelectSingleNode returns null, and reading InnerXml on it throws into the catch below.
        /// </summary>
        public static LicenseFileDto ToLicenseFileDto(string licenseFileXml)
        {
            LicenseFileDto licenseFileDto = null;

            XPathNavigator xpath;

            // Declared outside the try so it can be disposed after the catch; because the catch
            // takes every Exception, the dispose step below is reached on both the success and
            // failure paths.
            TextReader textReader = null;

            try
            {
                textReader = new System.IO.StringReader(licenseFileXml);

                XPathDocument document = new XPathDocument(textReader);
                xpath = document.CreateNavigator();

                if (xpath != null)
                {
                    licenseFileDto = new LicenseFileDto();

                    // The // queries match the first element of that name anywhere below
                    // CustomerInfo, so nesting depth is not fixed, but names are case-sensitive
                    // and must match those AppendNode writes, such as ZipCode, FAXNumber and
                    // EMail.
                    licenseFileDto.CustomerInfo = new CustomerInfoDto();
                    ((BaseDto)licenseFileDto.CustomerInfo).Id = xpath.SelectSingleNode("//CustomerInfo//CustomerId").InnerXml;
                    licenseFileDto.CustomerInfo.Name = xpath.SelectSingleNode("//CustomerInfo//Name").InnerXml;
                    licenseFileDto.CustomerInfo.Address = xpath.SelectSingleNode("//CustomerInfo//Address").InnerXml;
                    licenseFileDto.CustomerInfo.Country = xpath.SelectSingleNode("//CustomerInfo//Country").InnerXml;
                    licenseFileDto.CustomerInfo.City = xpath.SelectSingleNode("//CustomerInfo//City").InnerXml;
                    licenseFileDto.CustomerInfo.Zipcode = xpath.SelectSingleNode("//CustomerInfo//ZipCode").InnerXml;
                    licenseFileDto.CustomerInfo.PhoneNumber = xpath.SelectSingleNode("//CustomerInfo//PhoneNumber").InnerXml;
                    licenseFileDto.CustomerInfo.MobileNumber = xpath.SelectSingleNode("//CustomerInfo//MobileNumber").InnerXml;
                    licenseFileDto.CustomerInfo.FaxNumber = xpath.SelectSingleNode("//CustomerInfo//FAXNumber").InnerXml;
                    licenseFileDto.CustomerInfo.Email = xpath.SelectSingleNode("//CustomerInfo//EMail").InnerXml;
                    licenseFileDto.CustomerInfo.ContactPerson = xpath.SelectSingleNode("//CustomerInfo//ContactPerson").InnerXml;

                    licenseFileDto.LicenseInfo = new LicenseInfoDto();
                    licenseFileDto.LicenseInfo.LicenseNumber = xpath.SelectSingleNode("//LicenseInfo//LicenseNumber").InnerXml;
                    licenseFileDto.LicenseInfo.AssociateMacId = xpath.SelectSingleNode("//LicenseInfo//AssociateMacId").InnerXml;
                    // An empty LicenseRegistrationDate element stands for no date and becomes
                    // null, matching the empty element ToXml writes when the date has no value;
                    // non-empty text is parsed with the invariant culture, which reads ToXml's
                    // MM/dd/yyyy text month first.
                    if (!string.IsNullOrEmpty(xpath.SelectSingleNode("//LicenseInfo//LicenseRegistrationDate").InnerXml))
                    {
                        licenseFileDto.LicenseInfo.LicenseRegistrationDate =
                            DateTime.Parse(xpath.SelectSingleNode("//LicenseInfo//LicenseRegistrationDate").InnerXml, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        licenseFileDto.LicenseInfo.LicenseRegistrationDate = null;
                    }
                    // Enum.Parse is case-sensitive here, so the text must be a LicenseType member
                    // name, such as the one ToString writes; an unknown name throws and makes the
                    // whole result null.
                    licenseFileDto.LicenseInfo.LicenseType = (LicenseType)Enum.Parse(typeof(LicenseType), xpath.SelectSingleNode("//LicenseInfo//LicenseType").InnerXml);

                    // Expiry details are read only for Limited licenses, and for them TotalDays,
                    // StartDate and EndDate are all required; for other license types this method
                    // does not set ExpiryInfo.
                    if (licenseFileDto.LicenseInfo.LicenseType == LicenseType.Limited)
                    {
                        ExpiryInfoDto expiryInfoDto = new ExpiryInfoDto();
                        expiryInfoDto.TotalDays = int.Parse(xpath.SelectSingleNode("//LicenseInfo//ExpiryInfo//TotalDays").InnerXml, CultureInfo.InvariantCulture);
                        expiryInfoDto.StartDate = DateTime.Parse(xpath.SelectSingleNode("//LicenseInfo//ExpiryInfo//StartDate").InnerXml, CultureInfo.InvariantCulture);
                        expiryInfoDto.EndDate = DateTime.Parse(xpath.SelectSingleNode("//LicenseInfo//ExpiryInfo//EndDate").InnerXml, CultureInfo.InvariantCulture);
                        licenseFileDto.LicenseInfo.ExpiryInfo = expiryInfoDto;
                    }

                    licenseFileDto.LicenseInfo.ActivationInfo = new ActivationInfoDto();
                    
                    // ActivationDate follows the same empty-means-null rule as the registration
                    // date, while IsActivated and FreeActivationDays must always be present and
                    // parseable; bool.Parse accepts the True or False text ToXml writes, ignoring
                    // case.
                    if (!string.IsNullOrEmpty(xpath.SelectSingleNode("//LicenseInfo//Activation//ActivationDate").InnerXml))
                    {
                        licenseFileDto.LicenseInfo.ActivationInfo.ActivationDate =
                            DateTime.Parse(xpath.SelectSingleNode("//LicenseInfo//Activation//ActivationDate").InnerXml, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        licenseFileDto.LicenseInfo.ActivationInfo.ActivationDate = null;
                    }

                    licenseFileDto.LicenseInfo.ActivationInfo.IsActivated =
                        bool.Parse(xpath.SelectSingleNode("//LicenseInfo//Activation//IsActivated").InnerXml);
                    licenseFileDto.LicenseInfo.ActivationInfo.FreeActivationDays =
                        int.Parse(xpath.SelectSingleNode("//LicenseInfo//Activation//FreeActivationDays").InnerXml, CultureInfo.InvariantCulture);

                    // The handler list is created even when no Handler elements exist, so a parsed
                    // file may carry an empty list, although ToXml returns an empty string for
                    // such a DTO.
                    licenseFileDto.HandlerInfoList = new System.Collections.Generic.List<HandlerInfoDto>();

                    // Unlike the // queries above, this path is relative to the document root, so
                    // handlers are found only when the root element is named LicenseFile.
                    XPathNodeIterator xpathNodeIterator = xpath.Select("LicenseFile//HandlerInfo//Handler");

                    if (xpathNodeIterator != null)
                    {
                        while (xpathNodeIterator.MoveNext())
                        {
                            HandlerInfoDto handlerInfoDto = new HandlerInfoDto();
                            handlerInfoDto.ContentType = xpathNodeIterator.Current.SelectSingleNode("ContentType").InnerXml;
                            
                            // The stored Fqdn is the value returned by
                            // LicenseCommon.ConvertToNewFqdn rather than the raw element text.
                            handlerInfoDto.Fqdn = LicenseCommon.ConvertToNewFqdn(xpathNodeIterator.Current.SelectSingleNode("Fqdn").InnerXml);

                            // IssuedDate is required for every handler; a Handler element lacking
                            // it, or lacking ContentType, Fqdn or LicenseType, discards the whole
                            // license file, not just that handler.
                            handlerInfoDto.IssuedDate = DateTime.Parse(xpathNodeIterator.Current.SelectSingleNode("IssuedDate").InnerXml, CultureInfo.InvariantCulture);

                            handlerInfoDto.LicenseType = (LicenseType)Enum.Parse(typeof(LicenseType), xpathNodeIterator.Current.SelectSingleNode("LicenseType").InnerXml);
                            // Per-handler expiry uses paths relative to the current Handler, so
                            // each handler reads its own ExpiryInfo and not the license-level one.
                            if (handlerInfoDto.LicenseType == LicenseType.Limited )
                            {
                                ExpiryInfoDto expiryInfoDto = new ExpiryInfoDto();
                                expiryInfoDto.TotalDays = int.Parse(xpathNodeIterator.Current.SelectSingleNode("ExpiryInfo//TotalDays").InnerXml, CultureInfo.InvariantCulture);
                                expiryInfoDto.StartDate = DateTime.Parse(xpathNodeIterator.Current.SelectSingleNode("ExpiryInfo//StartDate").InnerXml, CultureInfo.InvariantCulture);
                                expiryInfoDto.EndDate = DateTime.Parse(xpathNodeIterator.Current.SelectSingleNode("ExpiryInfo//EndDate").InnerXml, CultureInfo.InvariantCulture);
                                handlerInfoDto.ExpiryInfo = expiryInfoDto;
                            }
                            licenseFileDto.HandlerInfoList.Add(handlerInfoDto);
                        }
                    }
                }
            }
            catch (Exception)
            {
                licenseFileDto = null;
            }

            if (textReader != null)
            {
                textReader.Dispose();
            }

            return licenseFileDto;
        }


        /// <summary>
        /// Returns an empty string unless the DTO, its CustomerInfo and its LicenseInfo are
        /// non-null and HandlerInfoList has at least one entry; any exception while building the
        /// document also gives an empty string.
        /// </summary>
        public static string ToXml(LicenseFileDto licenseFileDto)
        {
            string licenseFileXml = string.Empty;
            XmlNode licenseFileNode = null;

            try
            {
                if (licenseFileDto != null && licenseFileDto.CustomerInfo != null && licenseFileDto.LicenseInfo != null 
                    && licenseFileDto.HandlerInfoList != null && licenseFileDto.HandlerInfoList.Count > 0)
                {
                    // Sections are appended in the order CustomerInfo, LicenseInfo, HandlerInfo
                    // under a LicenseFile root, which is the root name ToLicenseFileDto needs for
                    // its handler query.
                    XmlDocument xDocLicenseFile = new XmlDocument();
                    
                    xDocLicenseFile.LoadXml("<LicenseFile/>");

                    licenseFileNode = xDocLicenseFile.DocumentElement;

                    // The node returned by XmlFunctions.AppendNode is used as the parent for later
                    // children, so each section nests under the element just created for it.
                    XmlNode xmlNodeCustomerInfo = XmlFunctions.AppendNode(xDocLicenseFile, licenseFileNode, "CustomerInfo", "");

                    // Reuses the customer writer with this document and node, so the customer
                    // children go under this CustomerInfo element instead of into a new document.
                    LicenseFileXmlConverter.AppendNode(licenseFileDto.CustomerInfo, xDocLicenseFile, xmlNodeCustomerInfo);

                    XmlNode xmlNodeLicenseInfo = XmlFunctions.AppendNode(xDocLicenseFile, licenseFileNode, "LicenseInfo", "");
                    XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeLicenseInfo, "LicenseNumber", licenseFileDto.LicenseInfo.LicenseNumber);
                    XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeLicenseInfo, "AssociateMacId", licenseFileDto.LicenseInfo.AssociateMacId);

                    // A missing registration date is written as an empty element rather than left
                    // out, because the reader requires the element to exist and maps empty text
                    // back to null; dates keep only month, day and year, so any time of day is
                    // lost on a round trip.
                    if (licenseFileDto.LicenseInfo.LicenseRegistrationDate.HasValue)
                    {
                        XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeLicenseInfo, "LicenseRegistrationDate",
                            Convert.ToDateTime(licenseFileDto.LicenseInfo.LicenseRegistrationDate, CultureInfo.InvariantCulture).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeLicenseInfo, "LicenseRegistrationDate", "");
                    }

                    XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeLicenseInfo, "LicenseType", licenseFileDto.LicenseInfo.LicenseType.ToString());

                    // ExpiryInfo is written only for Limited licenses that have one; a Limited
                    // license with null ExpiryInfo produces XML that ToLicenseFileDto then returns
                    // as null, since it requires the expiry elements for that type.
                    if (licenseFileDto.LicenseInfo.LicenseType == LicenseType.Limited
                        && licenseFileDto.LicenseInfo.ExpiryInfo != null)
                    {

                        XmlNode xmlNodeExpiryInfoLicenseInfo = XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeLicenseInfo, "ExpiryInfo", "");
                        XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeExpiryInfoLicenseInfo, "TotalDays", licenseFileDto.LicenseInfo.ExpiryInfo.TotalDays.ToString(CultureInfo.InvariantCulture));
                        XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeExpiryInfoLicenseInfo, "StartDate", licenseFileDto.LicenseInfo.ExpiryInfo.StartDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
                        XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeExpiryInfoLicenseInfo, "EndDate", licenseFileDto.LicenseInfo.ExpiryInfo.EndDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
                    }

                    XmlNode xmlNodeActivation = XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeLicenseInfo, "Activation", "");

                    // ActivationInfo must be non-null here, or the catch turns the result into an
                    // empty string; when it holds a date the boxed value converts back to a
                    // DateTime, and otherwise an empty element is written for the reader to turn
                    // into null.
                    if (licenseFileDto.LicenseInfo.ActivationInfo.ActivationDate.HasValue)
                    {
                        XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeActivation, "ActivationDate",
                            Convert.ToDateTime(licenseFileDto.LicenseInfo.ActivationInfo.ActivationDate, CultureInfo.InvariantCulture).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeActivation, "ActivationDate", "");
                    }

                    XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeActivation, "IsActivated", licenseFileDto.LicenseInfo.ActivationInfo.IsActivated.ToString(CultureInfo.InvariantCulture));
                    XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeActivation, "FreeActivationDays", licenseFileDto.LicenseInfo.ActivationInfo.FreeActivationDays.ToString(CultureInfo.InvariantCulture));

                    XmlNode xmlNodeHandlerInfo = XmlFunctions.AppendNode(xDocLicenseFile, licenseFileNode, "HandlerInfo", "");

                    // Each handler gets the child set the reader expects, with its own nested
                    // ExpiryInfo under the same Limited-and-not-null rule used at the license
                    // level.
                    foreach (HandlerInfoDto handlerInfoDto in licenseFileDto.HandlerInfoList)
                    {
                        XmlNode xmlNodeHandler = XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeHandlerInfo, "Handler", "");
                        XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeHandler, "ContentType", handlerInfoDto.ContentType);

                         XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeHandler, "Fqdn", handlerInfoDto.Fqdn);
                        XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeHandler, "LicenseType", handlerInfoDto.LicenseType.ToString());
 
                        XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeHandler, "IssuedDate", handlerInfoDto.IssuedDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));

                        if (handlerInfoDto.LicenseType == LicenseType.Limited && handlerInfoDto.ExpiryInfo != null)
                        {
                            XmlNode xmlNodeExpiryInfoHandler = XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeHandler, "ExpiryInfo", "");
                            XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeExpiryInfoHandler, "TotalDays", handlerInfoDto.ExpiryInfo.TotalDays.ToString(CultureInfo.InvariantCulture));
                            XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeExpiryInfoHandler, "StartDate", handlerInfoDto.ExpiryInfo.StartDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
                            XmlFunctions.AppendNode(xDocLicenseFile, xmlNodeExpiryInfoHandler, "EndDate", handlerInfoDto.ExpiryInfo.EndDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture));
                        }
                    }

                    licenseFileXml = xDocLicenseFile.OuterXml;
                }

            }
            catch(Exception)
            {
                licenseFileXml = string.Empty;
            }

            return licenseFileXml;
        }           

        /// <summary>
        /// Builds a standalone document whose root is CustomerInfo; because AppendNode swallows its
        /// own errors, a failure partway still yields the XML of that element with only the
        /// children appended before the failure.
        /// </summary>
        public static string ToXml(CustomerInfoDto customerInfoDto)
        {
            string customerInfoXml = string.Empty;
            XmlNode customerInfoNode = null;

            try
            {
                customerInfoNode = AppendNode(customerInfoDto);

                if (customerInfoNode != null)
                {
                    customerInfoXml = customerInfoNode.OuterXml;
                }
            }
            catch (Exception)
            {
            }

            return customerInfoXml;
        }

        /// <summary>
        /// Add  node to append in customer info Document.
        /// </summary>
        /// <param name="customerInfoDto">Customer Info Dto</param>
        /// <param name="xDocCustomerInfo">Customer Info XmlDocument</param>
        /// <param name="xmlNodeCustomerInfo">Customer Info Xml Node</param>
        private static XmlNode AppendNode(CustomerInfoDto customerInfoDto, XmlDocument xDocCustomerInfo = null, XmlNode xmlNodeCustomerInfo = null)
        {
            try
            {
                // Callers pass both the document and the parent node, as ToXml does, or neither;
                // with neither, a new document rooted at CustomerInfo is created and its root
                // element becomes the parent.
                if (xDocCustomerInfo == null)
                {
                    xDocCustomerInfo = new XmlDocument();

                    xDocCustomerInfo.LoadXml("<CustomerInfo/>");

                    xmlNodeCustomerInfo = xDocCustomerInfo.DocumentElement;
                }

                // These element names are the ones ToLicenseFileDto queries, so renaming one on
                // either side breaks reading back; if customerInfoDto is null this first call
                // throws, the catch swallows it, and the parent is returned with no children
                // added.
                XmlFunctions.AppendNode(xDocCustomerInfo, xmlNodeCustomerInfo, "CustomerId", ((BaseDto)customerInfoDto).Id);
                XmlFunctions.AppendNode(xDocCustomerInfo, xmlNodeCustomerInfo, "Name", customerInfoDto.Name);
                XmlFunctions.AppendNode(xDocCustomerInfo, xmlNodeCustomerInfo, "Address", customerInfoDto.Address);
                XmlFunctions.AppendNode(xDocCustomerInfo, xmlNodeCustomerInfo, "Country", customerInfoDto.Country);
                XmlFunctions.AppendNode(xDocCustomerInfo, xmlNodeCustomerInfo, "City", customerInfoDto.City);
                XmlFunctions.AppendNode(xDocCustomerInfo, xmlNodeCustomerInfo, "ZipCode", customerInfoDto.Zipcode);
                XmlFunctions.AppendNode(xDocCustomerInfo, xmlNodeCustomerInfo, "PhoneNumber", customerInfoDto.PhoneNumber);
                XmlFunctions.AppendNode(xDocCustomerInfo, xmlNodeCustomerInfo, "MobileNumber", customerInfoDto.MobileNumber);
                XmlFunctions.AppendNode(xDocCustomerInfo, xmlNodeCustomerInfo, "FAXNumber", customerInfoDto.FaxNumber);
                XmlFunctions.AppendNode(xDocCustomerInfo, xmlNodeCustomerInfo, "EMail", customerInfoDto.Email);
                XmlFunctions.AppendNode(xDocCustomerInfo, xmlNodeCustomerInfo, "ContactPerson", customerInfoDto.ContactPerson);
            }
            catch (Exception)
            {
            }
            return xmlNodeCustomerInfo;
        }
    }
}
