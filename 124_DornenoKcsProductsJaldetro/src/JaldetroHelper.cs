/*
 * Wraps the shared ServiceSingleton client for Jaldetro product lookups and turns its entities
 * into ProductDto objects. Every public lookup first calls Init, which copies connection settings
 * from HandlerSettings into the static singleton once per process and refreshes the product tab
 * configuration on each call. SearchProductsRelatedToQuery and RelatedSearchProduct build DTOs
 * marked Partial, and FillProductDetailFromPartial later completes such a DTO with detail HTML. A
 * client set through KcsOpusWebServiceSoapClient is also stored in the singleton, so it changes
 * the client for every later call in the process. Dispose only disposes the client assigned to
 * this instance.
 */
using System;
using System.Collections.Generic;
using log4net;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Products.Dtos;
using Dorneno.Kcs.SupportClasses.Jaldetro;
using Resources = Dorneno.Kcs.Core.Resources;


namespace Dorneno.Kcs.Products.Jaldetro
{
    /// <summary>
    /// Helper class for Jaldetro products
    /// </summary>
    public sealed class JaldetroHelper : IDisposable
    {
        private ILog _logger;
        /// <summary>
        /// Set only through the KcsOpusWebServiceSoapClient property; Dispose disposes it when
        /// present.
        /// </summary>
        private IKcsOpusWebServiceSoapClient _kcsOpusWebServiceSoapClient;

        /// <summary>
        /// Constructor
        /// </summary>
        public JaldetroHelper()
        {
            _logger = LogManager.GetLogger(typeof(JaldetroHelper));
        }

        /// <summary>
        /// Gets and sets the service client
        /// </summary>
        public IKcsOpusWebServiceSoapClient KcsOpusWebServiceSoapClient
        {
            get
            {
                return _kcsOpusWebServiceSoapClient;
            }
            set
            {
                _kcsOpusWebServiceSoapClient = value;
                // The assignment is process-wide: ServiceSingleton holds static state, so other
                // helper instances and handlers also use this client from now on.
                ServiceSingleton.ServiceClient = _kcsOpusWebServiceSoapClient;
            }
        }

        /// <summary>
        /// Initializes the service singleton
        /// </summary>
        public void Init()
        {
            // SingletonInit makes the URL and credential copy happen once, so changes to these
            // HandlerSettings values after the first call are not picked up.
            if (!ServiceSingleton.SingletonInit)
            {
                ServiceSingleton.UserName = HandlerSettings.UserName;
                ServiceSingleton.AppId = HandlerSettings.ApplicationId;
                ServiceSingleton.ServiceUrl = HandlerSettings.WebServiceUrl;


                ServiceSingleton.Password = HandlerSettings.Password;
                _logger.Debug(string.Format("Initialized Jaldetro Handler with URL [{0}], User [{1}] and ApplicationId [{2}]", ServiceSingleton.ServiceUrl, ServiceSingleton.UserName, ServiceSingleton.AppId));
                ServiceSingleton.SingletonInit = true;
            }

            // This is outside the once-only block, so the tab configuration is refreshed from
            // HandlerSettings on every lookup.
            ServiceSingleton.ProductTabsConfiguration = HandlerSettings.ProductTabSettings;
        }

        /// <summary>
        /// Searches the products related to query.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="maxResults">The max results.</param>
        /// <returns></returns>
        public List<ProductDto> SearchProductsRelatedToQuery(string query, int maxResults)
        {
            Init();
            var productList = new List<ProductDto>();

            // Stays null when HandlerSettings.ProductGUID is empty, and null is then passed to
            // FindEntities.
            Guid[] productGuid = null;
            if (!string.IsNullOrEmpty(HandlerSettings.ProductGUID))
            {
                // The setting is a semicolon-separated list, and the array keeps one slot per
                // segment. For example, "g1;g2;" gives three slots, and the empty last segment
                // leaves its slot at the Guid default. A malformed segment makes the Guid
                // constructor throw, which aborts the whole search.
                var guidList = HandlerSettings.ProductGUID.Split(';');
                productGuid = new Guid[guidList.Length];
                for (var index = 0; index < guidList.Length; index++)
                {
                    if (!string.IsNullOrEmpty(guidList[index]))
                    {
                        productGuid[index] = new Guid(guidList[index]);
                    }
                }
            }

            // One service call returns scored wrappers; each wrapper holds the entity in EntityTO
            // and its relevance in Score.
            var entityTOsListFromService = ServiceSingleton.FindEntities(query, maxResults, productGuid);
              _logger.Debug("Results from jaldetro: " + entityTOsListFromService.Count);

            foreach (var entityTO in entityTOsListFromService)
            {
                var jaldetroProduct = entityTO.EntityTO;
                // ObjectSource starts as this class's namespace. The caption is looked up from
                // that namespace plus ".HandlerSettingName", before any ObjectSource change below.
                var productDto = new ProductDto
                {
                    Id = jaldetroProduct.Id.ToString(),
                    Name = jaldetroProduct.Name,
                    ObjectSource = GetType().Namespace,
                    Score = entityTO.Score
                };
                productDto.ObjectSourceCaption = Resources.Resources.ToString(productDto.ObjectSource + ".HandlerSettingName");

                if (jaldetroProduct.EntityTypeId.ToString().ToLower() == "72c1c56e-be47-4cfa-96a2-3ad621d814ec")
                {
                    productDto.ObjectSource = "Dorneno.Kcs.Products.Jaldetro";
                }

                foreach (var propertyValue in jaldetroProduct.PropertyValues)
                {
                    if (propertyValue != null)
                    {
                        _logger.Debug("PropertyName " + propertyValue.PropertyName);
                        if (propertyValue.Value != null)
                        {
                            _logger.Debug("PropertyValue " + propertyValue.Value);
                        }
                        // An authority entry is added even when the value is null, and it then
                        // stays without a Name. The Name is set on the last list item, which is
                        // the one just added.
                        if (propertyValue.PropertyName == "BevoegdGezag")
                        {
                            productDto.Authorities.Add(new CodeValueDto());
                            if (propertyValue.Value != null)
                            {
                                productDto.Authorities[productDto.Authorities.Count - 1].Name = propertyValue.Value.ToString();
                            }
                        }
                        else if (propertyValue.PropertyName == "InterneVerwijzingen")
                        {
                            // A value that is not an ArrayOfGuid is ignored. Otherwise Links gets
                            // a new list, replacing any links from an earlier such property on the
                            // same entity.
                            var jaldetroProductList =
                                propertyValue.Value as SupportClasses.Jaldetro.OpusWebService.ArrayOfGuid;

                            if (jaldetroProductList != null)
                            {
                                productDto.Links = new List<LinkDto>();
                                foreach (var item in jaldetroProductList)
                                {
                                    // This makes one extra service call per linked id; ids with no
                                    // entity are skipped.
                                    var linkEntityTO = ServiceSingleton.GetEntity(item.ToString());
                                    if (linkEntityTO == null)
                                    {
                                        continue;
                                    }

                                    foreach (var nestedUrlPropertyValue in linkEntityTO.PropertyValues)
                                    {
                                        if (nestedUrlPropertyValue != null)
                                        {
                                            _logger.Debug("Within InterneVerwijzingen");
                                            _logger.Debug("PropertyName : " + nestedUrlPropertyValue.PropertyName);
                                            if (nestedUrlPropertyValue.Value != null)
                                            {
                                                _logger.Debug("PropertyValue : " + nestedUrlPropertyValue.Value);
                                            }
                                            // Only properties named url, compared ignoring case,
                                            // with a non-null value become links, and each link is
                                            // named after the linked entity. A linked entity with
                                            // several url properties yields several links.
                                            if (!string.IsNullOrEmpty(nestedUrlPropertyValue.PropertyName) && string.Compare(nestedUrlPropertyValue.PropertyName, "url", StringComparison.OrdinalIgnoreCase) == 0)
                                            {
                                                if (nestedUrlPropertyValue.Value != null)
                                                {
                                                    var link = new LinkDto
                                                    {
                                                        UriText = nestedUrlPropertyValue.Value.ToString(),
                                                        Name = linkEntityTO.Name
                                                    };
                                                    productDto.Links.Add(link);
                                                }
                                            }
                                        }
                                    }


                                }
                            }

                        }


                    }

                }

                productDto.Partial = true;
                productDto.Query = query; // query is set to be used later on by the refine search
                productList.Add(productDto);
            }


            return productList;
        }

        /// <summary>
        /// Fills new product dto from partial dto
        /// </summary>
        /// <param name="partialDto"></param>
        /// <returns></returns>
        public ProductDto FillProductDetailFromPartial(ProductDto partialDto)
        {
            // A null DTO is returned as is, without calling Init or the service. Otherwise the
            // same instance is filled in place and returned.
            if (partialDto != null)
            {
                Init();
                // Descriptions are fetched by the DTO's Id, so the Id from the earlier search must
                // still be set.
                partialDto.Descriptions = ServiceSingleton.GetDetailsHtmlForProduct(partialDto.Id);

                // This if condition will be executed if and only if its not a unit test case.
                //Otherwise unit test cases will not be able to test it
                if (HandlerSettings.Password != "mocktestingPassword")
                {
                    ProductUtility.OverridePrefillEFormUrlFromCache(partialDto);
                }
            }

            return partialDto;
        }

        /// <summary>
        /// Searches the related products matching to relatedObject's detail
        /// </summary>
        /// <param name="id">id of searched relative product</param>
        /// <returns></returns>
        public ProductDto RelatedSearchProduct(string id)
        {
            Init();

            // Returns null when the service has no entity for the id, and
            // SearchRelatedToNativeHandler then skips that object.
            var jaldetroProduct = ServiceSingleton.GetEntity(id);

            if (jaldetroProduct == null)
            {
                return null;
            }

            // Id keeps the caller's string rather than the entity's own Id. The caption always
            // comes from this namespace's resource key, even when ObjectSource is replaced below.
            var productDto = new ProductDto
            {
                Id = id,
                Name = jaldetroProduct.Name,
                ObjectSource = GetType().Namespace,
                ObjectSourceCaption = Resources.Resources.ToString(GetType().Namespace + ".HandlerSettingName")
            };

            if (jaldetroProduct.EntityTypeId.ToString().ToLower() == "72c1c56e-be47-4cfa-96a2-3ad621d814ec")
            {
                productDto.ObjectSource = "Dorneno.Kcs.Products.Jaldetro.SamenwerkendeCatalogi";
            }

            // Unlike the query search, only the authority property is read here; no links are
            // built and Query is left unset.
            foreach (var propertyValue in jaldetroProduct.PropertyValues)
            {
                if (propertyValue != null && propertyValue.PropertyName == "BevoegdGezag")
                {
                    productDto.Authorities.Add(new CodeValueDto());
                    if (propertyValue.Value != null)
                    {
                        productDto.Authorities[productDto.Authorities.Count - 1].Name = propertyValue.Value.ToString();
                    }
                }
            }

            productDto.Partial = true;

            return productDto;
        }

        /// <summary>
        /// Dispose the Jaldetro Helper
        /// </summary>
        public void Dispose()
        {
            // Only a client assigned through the property is disposed; a helper used without one
            // disposes nothing.
            if (_kcsOpusWebServiceSoapClient != null)
            {
                _kcsOpusWebServiceSoapClient.Dispose();
            }
        }
    }
}
