using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Integrations.ExternalData.Mappers.Kcs;
using Dorneno.Integrations.ExternalData.Wcf;
using Dorneno.Kcs.Core.Dtos;
using Xunit;
using KcsPersonDto = Dorneno.Kcs.Persons.Dtos.PersonDto;
using KcsStructuredSearchDto = Dorneno.Integrations.ExternalData.Dtos.Kcs.StructuredSearchDto;
using KcsUniqueIdSearchDto = Dorneno.Integrations.ExternalData.Dtos.Kcs.UniqueIdSearchDto;

namespace ExternalData.Tests
{
    [Collection("Register")]
    public class KcsServiceTests : IClassFixture<KcsServiceHost>
    {
        private readonly RegisterFixture register;
        private readonly KcsServiceHost service;

        public KcsServiceTests(RegisterFixture register, KcsServiceHost service)
        {
            this.register = register;
            this.service = service;
        }

        [Fact]
        public void PersonSearchFromKcsIsAnsweredWithKcsPersonsFromTheRegister()
        {
            var request = new KcsUniqueIdSearchDto
            {
                EntityType = QueryableEntityType.Person,
                Ids = new List<string> { "123456782", "999999990" },
                Settings = new List<SettingDto>
                {
                    new SettingDto { Key = "URL", Value = register.Register.Url },
                    new SettingDto { Key = "StUFVersion", Value = "0310" },
                    new SettingDto { Key = "MaximumSearchResults", Value = "10" },
                    new SettingDto { Key = "SkipMunicipalityCheck", Value = "true" },
                    new SettingDto { Key = "EnablePartnerSurnameSearch", Value = "false" },
                    new SettingDto { Key = "UseBsnAsId", Value = "true" }
                }
            };

            var factory = new ChannelFactory<IKcs>(new BasicHttpBinding { MaxReceivedMessageSize = 1 << 20 }, service.Url);
            try
            {
                var client = factory.CreateChannel();
                var watch = Stopwatch.StartNew();
                Dorneno.Integrations.ExternalData.Dtos.Kcs.SearchResultDto result = null;
                while (result == null)
                {
                    try
                    {
                        result = client.Query(request);
                    }
                    catch (CommunicationException e) when (!(e is FaultException) && watch.Elapsed < TimeSpan.FromSeconds(60))
                    {
                        // The host is still starting.
                        System.Threading.Thread.Sleep(500);
                        client = factory.CreateChannel();
                    }
                }

                var person = Assert.IsType<KcsPersonDto>(Assert.Single(result.Result));
                Assert.Equal("123456782", person.Id);
                Assert.Equal("Bakker", person.Details.FormalName.Surname);
            }
            finally
            {
                factory.Abort();
            }
        }

        // A KCS person search born on or after a day asks the register for later births, and a surname that the
        // search may contain (the person connector's inexact surname search) is no exact surname.
        [Fact]
        public void KcsPersonCriteriaKeepTheirComparison()
        {
            var search = new SearchDto();
            search.DateCriteriaList.Add(new DateCriteriaDto { Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.DATEOFBIRTH", CompareType = DateCompareType.GreaterThanEqualsTo, Value = new DateTime(1980, 1, 1) });
            search.StringCriteriaList.Add(new StringCriteriaDto { Name = "DORNENO.KCS.PERSONS.DTOS.PERSONDTO.DETAILS.FORMALNAME.SURNAME", CompareType = StringCompareType.Contains, Value = "Bak" });

            var conditions = new KcsStructuredSearchDto { EntityType = QueryableEntityType.Person, Criateria = search }.ToCommonDto().Filter.Conditions;

            Assert.Equal(Operator.BiggerThen, conditions.Single(c => c.Name == "Birthday").Operator);
            Assert.Equal(Operator.Contains, conditions.Single(c => c.Name == "LastName").Operator);
        }

        [Fact]
        public void TheConnectEdiServiceAnswersAtTheCitizenAndCompanyAddresses()
        {
            var connect = service.Url.Replace("KcsService.svc", "ConnectService.svc/");
            var citizen = new ChannelFactory<VelviVia.EDI.Interface.IEDIClient>(new BasicHttpBinding(), connect + "Citizen");
            var company = new ChannelFactory<VelviVia.EDI.Interface.IEDIClient>(new BasicHttpBinding(), connect + "Company");
            try
            {
                var watch = Stopwatch.StartNew();
                string introduction = null;
                while (introduction == null)
                {
                    try
                    {
                        introduction = citizen.CreateChannel().GetIntroductionText("nl");
                    }
                    catch (CommunicationException e) when (!(e is FaultException) && watch.Elapsed < TimeSpan.FromSeconds(60))
                    {
                        // The host is still starting.
                        System.Threading.Thread.Sleep(500);
                    }
                }

                Assert.Equal("Zoek burgers in de basisregistratie personen.", introduction);
                Assert.StartsWith("TRADEREGISTRATIONNUMBER,", company.CreateChannel().GetSearchableProperties());
            }
            finally
            {
                citizen.Abort();
                company.Abort();
            }
        }

        [Fact]
        public void TheConnectEdiServiceAnswersACitizenByBsnAndACompanyByKvkNumberFromTheRegister()
        {
            var connect = service.Url.Replace("KcsService.svc", "ConnectService.svc/");
            var citizen = new ChannelFactory<VelviVia.EDI.Interface.IEDIClient>(new BasicHttpBinding { MaxReceivedMessageSize = 1 << 20 }, connect + "Citizen");
            var company = new ChannelFactory<VelviVia.EDI.Interface.IEDIClient>(new BasicHttpBinding { MaxReceivedMessageSize = 1 << 20 }, connect + "Company");
            try
            {
                var watch = Stopwatch.StartNew();
                VelviVia.Entities.Entity person;
                while (true)
                {
                    try
                    {
                        person = citizen.CreateChannel().GetEntity("123456782", "kcs");
                        break;
                    }
                    catch (CommunicationException e) when (!(e is FaultException) && watch.Elapsed < TimeSpan.FromSeconds(60))
                    {
                        // The host is still starting.
                        System.Threading.Thread.Sleep(500);
                    }
                }
                var kvk = new VelviVia.EDI.Interface.Filter();
                kvk.Add(new VelviVia.EDI.Interface.FilterCondition { PropertyName = "TRADEREGISTRATIONNUMBER", Operator = "=", PropertyValue = "12345678" });
                var companies = company.CreateChannel().Query("COMPANY", kvk, null, false, "kcs");

                Assert.Equal("Bakker", Assert.IsType<VelviVia.Entities.Government.Citizen>(person).LastName);
                Assert.Equal(new[] { "000011112222", "000011113333" }, companies.Cast<VelviVia.Entities.Government.CompanyNHR>().Select(c => c.ChamberOfCommerceSubNumber).OrderBy(n => n));
            }
            finally
            {
                citizen.Abort();
                company.Abort();
            }
        }
    }
}
