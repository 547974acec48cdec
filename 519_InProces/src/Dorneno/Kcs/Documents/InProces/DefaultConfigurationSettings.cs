/*
 * Builds the default configuration variables for the in-process document handler and returns them
 * as a new list on every call. GetSettingsList is the only member. It creates nineteen
 * ConfigurationVariableDto objects, fills each with a name, default text, value type, flags, help
 * and name keys, display position and environment status, and appends them in display order. The
 * class has no fields, so calls share no state and need no set order. The Schema attribute tags
 * the class with ClassType.Configuration.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Documents.InProces
{
    /// <summary>
    /// Handles the documents in process configuration.
    /// </summary>
    [Schema(ClassType.Configuration)]
    public class DefaultConfigurationSettings : IDefaultConfigurationSettings
    {

        /// <summary>
        /// Every entry takes NamespaceFqdn from GetType().Namespace and LastChangedDate from
        /// DateTime.Now at the moment that entry is built. Two calls therefore give equal names and
        /// values but separate objects and later timestamps, and entries within one call can differ
        /// by a few ticks. DisplayOrder runs 0 through 18 in the same order as the Add calls, so
        /// list index and DisplayOrder agree; a new setting should take the next number and be
        /// appended after the last Add to keep that match.
        /// </summary>
        public IList<ConfigurationVariableDto> GetSettingsList()
        {
            // A new list per call means a caller that edits, sorts or removes entries changes only
            // its own copy, and the next call starts again from the full default set.
            var configuration = new List<ConfigurationVariableDto>();

            // A Bool setting whose default is the text "TRUE"; every value here is stored as a
            // string and ValueType records the intended kind. GetType() is resolved at run time,
            // so a class derived from this one in another namespace would stamp that namespace
            // into NamespaceFqdn on all nineteen entries.
            var configurationIsEnabled = new ConfigurationVariableDto
            {
                Name = "HANDLERENABLED",
                Value = "TRUE",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Bool,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_HANDLERENABLED",
                DisplayOrder = 0,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Global
            };
            // Add only appends and never sorts by DisplayOrder, so the sequence of these Add calls
            // alone decides the order of the returned list.
            configuration.Add(configurationIsEnabled);

            // The default text contains the token {CASEID} in braces, and this method does nothing
            // to replace it, so the token is stored exactly as written. The entry is typed
            // Password, flagged IsEncrypted and marked Global.
            var configurationUrl = new ConfigurationVariableDto
            {
                Name = "SEARCHDOCUMENTLISTURL",
                Value = "https://URL/{CASEID}", 
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SEARCHDOCUMENTLISTURL",
                DisplayOrder = 1,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Global
            };
            // The four URL settings at DisplayOrder 1 to 4 share ValueType Password, IsEncrypted
            // true, IsAdvanced true, Global status and the shared help key; only their names, name
            // keys, defaults and positions differ.
            configuration.Add(configurationUrl);


            // Built like the document list URL above, but its default carries the {ID} token
            // instead of {CASEID}.
            var configurationDocumentDetailsUrl = new ConfigurationVariableDto
            {
                Name = "SEARCHDOCUMENTDETAILURL",
                Value = "https://URL/{ID}", 
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SEARCHDOCUMENTDETAILURL",
                DisplayOrder = 2,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Global
            };
            configuration.Add(configurationDocumentDetailsUrl);

            // The @ prefix makes this a verbatim string, which changes nothing here because the
            // text has no backslashes or quotes. Its default equals the detail URL default, {ID}
            // token included, so those two settings start with identical text.
            var configurationFileListUrl = new ConfigurationVariableDto
            {
                Name = "SEARCHFILELISTURL",
                Value = @"https://URL/{ID}", 
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_SEARCHFILELISTURL",
                DisplayOrder = 3,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Global
            };
            configuration.Add(configurationFileListUrl);

            // Has an empty default text, unlike the three URL entries before it, and keeps the
            // same Password type, encryption flag and Global status.
            var fileDownloadUrl = new ConfigurationVariableDto
            {
                Name = "FILEDOWNLOADURL",
                Value = "", 
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_FILEDOWNLOADURL",
                DisplayOrder = 4,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Global
            };
            configuration.Add(fileDownloadUrl);

            // First of six entries marked EnvironmentDependancyStatus.Environment; the other
            // thirteen are Global. It also uses its own help key, HELP_USERNAME_CONFIGURATION,
            // where seventeen of the nineteen entries share
            // HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION.
            var userName = new ConfigurationVariableDto
            {
                Name = "USERNAME",
                Value = "", 
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_USERNAME_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_USERNAME",
                DisplayOrder = 5,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Environment
            };
            configuration.Add(userName);

            // Typed Character rather than Password, flagged IsEncrypted, environment-dependent
            // like USERNAME, and the second entry with a help key of its own.
            var configurationPassword = new ConfigurationVariableDto
            {
                Name = "PASSWORD",
                Value = "", 
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_PASSWORD_CONFIGURATION",
                ValueType = ConfigurationValueType.Character,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_PASSWORD",
                DisplayOrder = 6,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Environment
            };
            configuration.Add(configurationPassword);

            // Environment-dependent, typed Password, with IsEncrypted left false and an empty
            // default text.
            var configurationClientCertificate = new ConfigurationVariableDto
            {
                Name = "CLIENTCERTIFICATE",
                Value = "", // Omdat plugin encrypted kan zijn, en sowieso een eigen waarde meegeeft zetten we de standaardwaarde op leeg.
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATE",
                DisplayOrder = 7,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Environment
            };
            configuration.Add(configurationClientCertificate);

            // Environment-dependent, encrypted and typed Character; it sits directly after
            // CLIENTCERTIFICATE at DisplayOrder 8.
            var configurationClientCertificatePassword = new ConfigurationVariableDto
            {
                Name = "CLIENTCERTIFICATEPASSWORD",
                Value = "", // Omdat plugin encrypted kan zijn, en sowieso een eigen waarde meegeeft zetten we de standaardwaarde op leeg.
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Character,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CLIENTCERTIFICATEPASSWORD",
                DisplayOrder = 8,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Environment
            };
            configuration.Add(configurationClientCertificatePassword);

            // Starts a block of three Global, encrypted, Character-typed settings at DisplayOrder
            // 9 to 11. The client id and the secret have empty default text; the third setting
            // carries a default address.
            var configurationCertificateApiClientId = new ConfigurationVariableDto
            {
                Name = "CERTIFICATEAPICLIENTID",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Character,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true, 
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTID",
                DisplayOrder = 9,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Global
            };
            configuration.Add(configurationCertificateApiClientId);

            // Encrypted and Global like the client id, so it holds one value for all environments
            // instead of one per environment the way USERNAME and PASSWORD do.
            var configurationCertificateApiClientSecret = new ConfigurationVariableDto
            {
                Name = "CERTIFICATEAPICLIENTSECRET",
                Value = "",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Character,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true, 
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTSECRET",
                DisplayOrder = 10,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Global
            };
            configuration.Add(configurationCertificateApiClientSecret);

            // The only setting in the certificate API block with non-empty default text. Unlike
            // the search and upload URLs, it holds no brace tokens.
            var configurationCertificateApiClientUrl = new ConfigurationVariableDto
            {
                Name = "CERTIFICATEAPICLIENTURL",
                Value = "https://certificates-api.vendor.example",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Character,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true, 
                NameKey = "HANDLERSETTINGNAME_CERTIFICATEAPICLIENTURL",
                DisplayOrder = 11,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Global
            };
            configuration.Add(configurationCertificateApiClientUrl);

            // A Bool setting with default text "FALSE", not encrypted and Global, written in upper
            // case like HANDLERENABLED.
            var configurationUseImpersonation = new ConfigurationVariableDto
            {
                Name = "USEIMPERSONATION",
                Value = "FALSE",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Bool,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_USEIMPERSONATION",
                DisplayOrder = 12,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Global
            };
            configuration.Add(configurationUseImpersonation);

            // The only entry with IsAdvanced set to false; the other eighteen set it to true. Its
            // Bool default is written "False" in mixed case, so its stored text differs in casing
            // from the "TRUE" and "FALSE" used by the other two Bool settings.
            var configurationCreateFileOperation = new ConfigurationVariableDto
            {
                Name = "IAMRESPONSIBLEFORADDOPERATION",
                Value = "False",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Bool, 
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = false,
                NameKey = "HANDLERSETTINGNAME_IAMRESPONSIBLEFORADDOPERATION",
                DisplayOrder = 13,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Global
            };
            configuration.Add(configurationCreateFileOperation);

            // A String-typed HTML template, not encrypted and environment-dependent. Besides fixed
            // markup and an image embedded as a data URI, it holds template tags.
            // {{DomainDto.Type}} prints a bold heading, and the {% for fieldData in
            // DomainDto.FieldDataList %} to {% endfor %} loop emits one table row per item, with
            // its Title in a 25 percent cell and its Data in a 75 percent cell. This method stores
            // the text as given and renders nothing.
            var contactHistoryTemplate = new ConfigurationVariableDto
            {
                Name = "CONTACTHISTORYTEMPLATE",
				Value = @"<html> <head>     <style>         body, p, td, th, div {             font-family: Tahoma;             font-size: 9pt;         }     </style> </head> <body>     <table>         <tr>             <td style='padding:10px;border-right: 1px dotted black;width:30%'>                 <img style='height:60px;width:100%;' src='data:image/png;base64, iVBORw0KGgoAAAANSUhEUgAAAQUAAAA0CAIAAAAMpbp6AAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAAEnQAABJ0Ad5mH3gAAAxQSURBVHhe7Z2JXxNJFsf583Z2dBQ88UJBxfsWDxQQEJAAilyirigMoi73Dc444gVEUHBQES9gRhAFcTyAD6t89iVVvK68dDoH3ZXsbH/nN/WpvHpd71Hp6urudGLQzCzfv3/nNbM+i1ln/P/Ug3zbjGHWGWad8TeoK+uDiYmJOR9MTBTM+WBiomDOBxMTBZX5sD/qsGTFJyRlZeUWFRW/evWaJ2EMk5OTECUlJY0k4Ili4xL/deEi78gzxsfHb7bcKr58JSMjk/Smu0rLKnhUd7S2tpdXVJ3JP38s/jjpxAclJafm5Z2tb2iCseUBvOd+R+eZM+fijiWSziVocnKKJ2GH318Sy3/88JMftWv3/jt37zlnNffyw4cPW7ftIuG81fGkE9pRsKyurl0XHkk2N049PU+084Hy3r22qKjDZEO9FLJoeU5u/p9/vtHOwbk8efI06UqaLGknST4q60OqJYNsJl9wtODZ6EdMbDyJ4psaG5t5jy5obTVwt1MVhOOxXTAwMGiR8raGrgirrKzmUT0Aji+kB5lqar7O85hF5fOHkZF3MTH67DpzER6JGXOs5+ScIf37rKKiy6xP1jkg1q3Wjh/nBZNNDNW27bu7ux9p/O3v34/OfWH0SjBEGvnw2sxMXV0D2VCmMjOzIQeSm8vr6f7+ARhlOaquqUtPP7Vh4xaSMUwJns3cIOHmLt6vE48fP10eulr8E+bND0lISIb9g/Sgl16+fMVju2BiYuLAwWgxJdDh6Njz5wvgvJT05oOuXi1NSExeuWodCcGOGtrATEb/8IhI40bJWR8/fuRJOBJY95fgOg8HiMmTYQ0QxsbG1m/YLCZfcLEQTlR4s59IPJ4iphQbm9Da1s7bdCUnl67AsNvxNjV6e5+Jzlbrfd7gVwLufqv1fseq1eHiSLW3B8RIueXK1X+LadfU1vMG/9HZ+VBMSa/11hUVjocz7auaqqoa9Ny9J4pb/U3AzQcA1nEcKdAp+3legDM1NSUuDgGyrIm3RmJi47nVSK5eK8WIII21KC3tJLrlnz3Prf7GNh88ufSRXI86oNyfWbZ8FdpZBQi0OqwGmPDC4KVv3gwx+1z6nGP92bM+TAn0280WZmcOgEH1zVt2YNDM0zloZxWA1deErUe3lpbbaGf4q67y+UMglB0dnThYoE+fPmn7+70U7xtmZeVqeEorS0srMKXtO/ZoeOpb1gp3jVzF7R8YQB/Qu3fvnX38Ugbi+RJDHC+/X5W6ZdVq5QbLrVt3uNWviFP07LkL3Go8Xd2PMO7q1eHc6khT03X0gfWEWwOA/435AEPMrQHJkydPxWxHR8d4g19ZuWotpnTnzj1uNR5xPsybH8KtjqRnZKJPVnYetwYAbuZDRWV1W5uVv5ALjhcowNeHsjLlzGS/u4+K5UCm6NjYB95gPPX1jRg3Yv1mbnVEvHj49cZNbg0A3MwHlnHRz7Lvlnz+/BnHCwTXD7whIBHPTAouFnGrXxGnaNQBqVM0P/88hk45kcatjqADaGTkHbcGAFrzQfzEpLPzIbdKAdZ3DL1ocSi3BipLlq7EbP21nBISEpMxpUuXfuZWKcA1NIYuL6/kVkfQAcRNgYHW/SVxosMSoeGpe5mbm4+hj8Uf1/D0e0nOTP76y7aUafjLKRcvCcWUrNYODU99y6mpKYwL6nv+QtVT9Ol91qfq45dSa30IE07yJJ8ybdq8HUOXV1RxqyaQodHikRwpK6/EVKMORHOrXyFT9MuXL7zBeMRPxGHZ5FYn0tNPoVtwyDKLJYMMtS4qLavo7Hzg1fmY1nzAjEHaz6Loy/j4uBj6uf0Yo01ra7u4iRHq63vOgzkSG5uAPvAecKtfKS0tx5QkT9HComIMzRZ2Vbq6lHtQEnTO49vNLueD1Xofu/vhnwu4VQotLbcxdOiKNdzqmtHR0RUrlXuLRmhj5FYezIkFC5eg24MHXdzqV44cjcOUJE/Rw4djMLT2wi5e8UtQqiWDB9bE5XwQV7SDh45yqxSys/MwdHxCMre6JjZOOUIbJFd7FTkzgbNn3uBXflqwCFN62NXNrVJYvGQFhna7sF+//qvzQ/7GqcKDE2+X80G8eCgpucatUhAfi3d78cDOFI1Wf/8Aj+dIyZVrmGqAXDz09DzGlEDT09O8wXiePu3FuCtXreNWdwwO/tHY2EwGXBedPp2D+YDC1m7gIV1ju79kBy6uFU1P/0fs6PHjJ8TBOI2+HxVDwzGGJ6gC3Va+Dh48gqnCqTPPy8lNZ82oi1FcXIIpwRQFf4ZDD9py7NZzlZUptxYSk06QVn8JUwLZ9mQnBxAC88FpOL7bFjLsYv78ENJqqG7cuImh14Stp+0OkDYd5BXgjqmCurq6yeD6hf3CV7dtj53rlxD76zSUnJKGoWFhJ60SxCDGNWERmNXQ0BBpBYkEffum7FhYTxMuHo4ciVP1MaieI3zykJximTV//wb/QcXON/sGjNm6zcmT/rXrDF6zj5Y9rN2KdjtQHxv7gKmC7O4zQjfUn9cMrotn5LYpCvnP4nOfANThBRP7G53rEes3YWjbwq7mY2jdOU+YAJgS6OvEBLOLPvbtbIBZfX0IW6tcPFy7VkpaDdXOXfswdFVVLW13CfHzUQ7gmBH7LC9fvsJUYcTcuUtCvKIdfvuWWwXEPL1KlWxINDAwiHHDIyJJqxwxREt9QxNmBQuF2IQSUZkPo6Nj2AWot/cZcTBOIyMjYugXL15SF5cQPx/lgKsxmwVORjFVOEtx5y6JefNDMCtuEhCTRHkI2YpIPMe2WE6SVjliiJaUE+mYVWqaelYiKvOhqVl5Nj04eClpNVTiJw+w7pO8bXLaRF85IAZWA46+mO3y0NWiu6rkIK7trx1vi5F8UJ5DNhQlPmJTV9dAWuWIIVrWhW/ErOrrG8UmlIjKfBAvHmJjE0iroTqVmY2hMzIySauO0oXp6WnMFoQ7nzjWREYDIXbvicKU4GwBg2IOonyA9IASH+N7/bqftMoRA1/29zt8C29w8A9sciWV+SAeYErLKkircSLf9719+y5x0FF6QW/m2BHHl8hoIASkgSkdjTmGQTEHIm8hmzOJvyx26NBR0ipNDHwpfnM1ImIT2jUUxO6fiCV2AbJ9xOjYykp2N8aL0la4KcW7dTt27tXw9Lx0zpyXtkYdSvJzErbjot2umo9qD7qXjx71iCkVFhZjq15ZkR7gr46M3IYRG+yLEvExrtTIUzzTgYsHDU8sg2DnIMIuQKQJBZt7J9oB1dlzF8S45eWVxME30dconXj+4mVwyDIxc9g5wE6iMUlj376DYkp37/Ivi5J8mHxA3Nw2GTYpkyE8YtPU1JToYLQ02Bi5FRODFYxbNXEzH2yPtTo5gOju7la0A0WPfu9JSHT4DTm4kh77ME7cnCW+EKoOoq9R+lFSojyywcTO2p0lDfFZTKaCgkKSDMoHcNva2nrx0y4QLEfYKkeuaG1zeOSZHafcojIfoo/EYi8w9Wtq69lPXuqrtjYr7ElkJoBCV6x58rSXJEW2lSk+Tpo4P1AYHhF5PDm1vKKK9DZ39fU99+TbsxcuXCIprVgZBpcTsL+SDn3QbzdboP/oaGU/YcrPP0/eOFGkE0PV3PxLovAl3i1bd/JxcYfKfHj4sBs7kqwf5wV3dDwgGU1MThI3OQoOWTo0PMzHSZOPHz+KzyBKkCffkRJ/w0KCLOmnyBsnKiVV+RxAvvI8/ucTVOYDKEW4tJUmOMrCGueUy8zAoPLBp0zt2evFj4r2DwxYhB9glCA4CvLYrrlQULgweCnZUHctWhxacLGIvGuiGhqVD4nla8/eA1+/fuUj4g71+QAqL6c/tW2cXM0EJvg/8bgf/tWMu3db2RgBJCUmZ6zWjviEJNKPQWI3jtzy6tXr01k5sNaRzfVSdk6+2/v60sbEWamWDDie8rHwAK3viw4Pv21q/iUt7VRU1GHdFReXWHz5Smtr+/DwMBk+IkZh0WXSg3HKyTkDifHA3vPmzRBkezorD/YD0rOOghA8ngd8/TpRU1OXm3cuKTmV9OODTqSmV1RWw3n1+Pg4D+CaiYlJsrkEwTSAA3pn5wOehMfw+cDuvzI8qbO7v0xi3Vt/T+r2KsesM8w6Q/e61vqgAWytKlcQN69kYiINcz6YmCiY88HERCHQ54OJiUwCaD6YmPidIHZlbZZmaZZQ+rg+mJj8LTHng4nJLDMz/wUvlpZbsXpMoQAAAABJRU5ErkJggg=='/>             </td>             <td style='padding:10px;border-right: 1px dotted black;width:35%'>                 <b>Bezoekadres:</b><br />                 Voorbeeldstraat 1 <br />                 1234 AB Voorbeeldstad<br />                 <br />                 <br />                 <b>Postadres</b><br />                 Postbus 100<br />                 1230 AA Voorbeeldstad<br />             </td>             <td style='padding:10px;width:35%'>                 <b>Telefonisch bereikbaar</b><br />                 Tel:  +31 (0) 00 000 00 00<br />                 Fax: +31 (0) 00 000 00 01<br />                 E-mail: <a href='mailto:info@vendor.example'>info@vendor.example</a><br />                 <br />                 <br />                 <b>Customer Support</b><br />                 +31 (0) 00 000 00 02 | <a href='mailto:customersupport@vendor.example'>customersupport@vendor.example</a><br />             </td>         </tr>     </table>     <div style='border-bottom: 3px solid black;width:100%'></div>     <br />     <b>{{DomainDto.Type}}</b>     <br /><br />     <table border='0' cellpadding='0' cellspacing='0'>         {% for fieldData in DomainDto.FieldDataList %}         <tr>             <td style='padding: 5px; width: 25%'>{{fieldData.Title}}</td>            <td style='padding: 5px; width: 75%'>{{fieldData.Data}}</td>         </tr>         {% endfor %}     </table> </body> </html>",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_CONTACTHISTORYTEMPLATE",
                DisplayOrder = 14,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Environment
            };
            // Appended at index 14, which matches its DisplayOrder.
            configuration.Add(contactHistoryTemplate);

            // Holds the same markup as CONTACTHISTORYTEMPLATE, written out a second time as a
            // separate literal, so editing one default leaves the other unchanged. Both refer to
            // DomainDto.Type and DomainDto.FieldDataList with Title and Data on each item, and
            // both are environment-dependent and unencrypted.
            var taskTemplate = new ConfigurationVariableDto
            {
                Name = "TASKTEMPLATE",
                Value = @"<html> <head>     <style>         body, p, td, th, div {             font-family: Tahoma;             font-size: 9pt;         }     </style> </head> <body>     <table>         <tr>             <td style='padding:10px;border-right: 1px dotted black;width:30%'>                 <img style='height:60px;width:100%;' src='data:image/png;base64, iVBORw0KGgoAAAANSUhEUgAAAQUAAAA0CAIAAAAMpbp6AAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAAEnQAABJ0Ad5mH3gAAAxQSURBVHhe7Z2JXxNJFsf583Z2dBQ88UJBxfsWDxQQEJAAilyirigMoi73Dc444gVEUHBQES9gRhAFcTyAD6t89iVVvK68dDoH3ZXsbH/nN/WpvHpd71Hp6urudGLQzCzfv3/nNbM+i1ln/P/Ug3zbjGHWGWad8TeoK+uDiYmJOR9MTBTM+WBiomDOBxMTBZX5sD/qsGTFJyRlZeUWFRW/evWaJ2EMk5OTECUlJY0k4Ili4xL/deEi78gzxsfHb7bcKr58JSMjk/Smu0rLKnhUd7S2tpdXVJ3JP38s/jjpxAclJafm5Z2tb2iCseUBvOd+R+eZM+fijiWSziVocnKKJ2GH318Sy3/88JMftWv3/jt37zlnNffyw4cPW7ftIuG81fGkE9pRsKyurl0XHkk2N049PU+084Hy3r22qKjDZEO9FLJoeU5u/p9/vtHOwbk8efI06UqaLGknST4q60OqJYNsJl9wtODZ6EdMbDyJ4psaG5t5jy5obTVwt1MVhOOxXTAwMGiR8raGrgirrKzmUT0Aji+kB5lqar7O85hF5fOHkZF3MTH67DpzER6JGXOs5+ScIf37rKKiy6xP1jkg1q3Wjh/nBZNNDNW27bu7ux9p/O3v34/OfWH0SjBEGvnw2sxMXV0D2VCmMjOzIQeSm8vr6f7+ARhlOaquqUtPP7Vh4xaSMUwJns3cIOHmLt6vE48fP10eulr8E+bND0lISIb9g/Sgl16+fMVju2BiYuLAwWgxJdDh6Njz5wvgvJT05oOuXi1NSExeuWodCcGOGtrATEb/8IhI40bJWR8/fuRJOBJY95fgOg8HiMmTYQ0QxsbG1m/YLCZfcLEQTlR4s59IPJ4iphQbm9Da1s7bdCUnl67AsNvxNjV6e5+Jzlbrfd7gVwLufqv1fseq1eHiSLW3B8RIueXK1X+LadfU1vMG/9HZ+VBMSa/11hUVjocz7auaqqoa9Ny9J4pb/U3AzQcA1nEcKdAp+3legDM1NSUuDgGyrIm3RmJi47nVSK5eK8WIII21KC3tJLrlnz3Prf7GNh88ufSRXI86oNyfWbZ8FdpZBQi0OqwGmPDC4KVv3gwx+1z6nGP92bM+TAn0280WZmcOgEH1zVt2YNDM0zloZxWA1deErUe3lpbbaGf4q67y+UMglB0dnThYoE+fPmn7+70U7xtmZeVqeEorS0srMKXtO/ZoeOpb1gp3jVzF7R8YQB/Qu3fvnX38Ugbi+RJDHC+/X5W6ZdVq5QbLrVt3uNWviFP07LkL3Go8Xd2PMO7q1eHc6khT03X0gfWEWwOA/435AEPMrQHJkydPxWxHR8d4g19ZuWotpnTnzj1uNR5xPsybH8KtjqRnZKJPVnYetwYAbuZDRWV1W5uVv5ALjhcowNeHsjLlzGS/u4+K5UCm6NjYB95gPPX1jRg3Yv1mbnVEvHj49cZNbg0A3MwHlnHRz7Lvlnz+/BnHCwTXD7whIBHPTAouFnGrXxGnaNQBqVM0P/88hk45kcatjqADaGTkHbcGAFrzQfzEpLPzIbdKAdZ3DL1ocSi3BipLlq7EbP21nBISEpMxpUuXfuZWKcA1NIYuL6/kVkfQAcRNgYHW/SVxosMSoeGpe5mbm4+hj8Uf1/D0e0nOTP76y7aUafjLKRcvCcWUrNYODU99y6mpKYwL6nv+QtVT9Ol91qfq45dSa30IE07yJJ8ybdq8HUOXV1RxqyaQodHikRwpK6/EVKMORHOrXyFT9MuXL7zBeMRPxGHZ5FYn0tNPoVtwyDKLJYMMtS4qLavo7Hzg1fmY1nzAjEHaz6Loy/j4uBj6uf0Yo01ra7u4iRHq63vOgzkSG5uAPvAecKtfKS0tx5QkT9HComIMzRZ2Vbq6lHtQEnTO49vNLueD1Xofu/vhnwu4VQotLbcxdOiKNdzqmtHR0RUrlXuLRmhj5FYezIkFC5eg24MHXdzqV44cjcOUJE/Rw4djMLT2wi5e8UtQqiWDB9bE5XwQV7SDh45yqxSys/MwdHxCMre6JjZOOUIbJFd7FTkzgbNn3uBXflqwCFN62NXNrVJYvGQFhna7sF+//qvzQ/7GqcKDE2+X80G8eCgpucatUhAfi3d78cDOFI1Wf/8Aj+dIyZVrmGqAXDz09DzGlEDT09O8wXiePu3FuCtXreNWdwwO/tHY2EwGXBedPp2D+YDC1m7gIV1ju79kBy6uFU1P/0fs6PHjJ8TBOI2+HxVDwzGGJ6gC3Va+Dh48gqnCqTPPy8lNZ82oi1FcXIIpwRQFf4ZDD9py7NZzlZUptxYSk06QVn8JUwLZ9mQnBxAC88FpOL7bFjLsYv78ENJqqG7cuImh14Stp+0OkDYd5BXgjqmCurq6yeD6hf3CV7dtj53rlxD76zSUnJKGoWFhJ60SxCDGNWERmNXQ0BBpBYkEffum7FhYTxMuHo4ciVP1MaieI3zykJximTV//wb/QcXON/sGjNm6zcmT/rXrDF6zj5Y9rN2KdjtQHxv7gKmC7O4zQjfUn9cMrotn5LYpCvnP4nOfANThBRP7G53rEes3YWjbwq7mY2jdOU+YAJgS6OvEBLOLPvbtbIBZfX0IW6tcPFy7VkpaDdXOXfswdFVVLW13CfHzUQ7gmBH7LC9fvsJUYcTcuUtCvKIdfvuWWwXEPL1KlWxINDAwiHHDIyJJqxwxREt9QxNmBQuF2IQSUZkPo6Nj2AWot/cZcTBOIyMjYugXL15SF5cQPx/lgKsxmwVORjFVOEtx5y6JefNDMCtuEhCTRHkI2YpIPMe2WE6SVjliiJaUE+mYVWqaelYiKvOhqVl5Nj04eClpNVTiJw+w7pO8bXLaRF85IAZWA46+mO3y0NWiu6rkIK7trx1vi5F8UJ5DNhQlPmJTV9dAWuWIIVrWhW/ErOrrG8UmlIjKfBAvHmJjE0iroTqVmY2hMzIySauO0oXp6WnMFoQ7nzjWREYDIXbvicKU4GwBg2IOonyA9IASH+N7/bqftMoRA1/29zt8C29w8A9sciWV+SAeYErLKkircSLf9719+y5x0FF6QW/m2BHHl8hoIASkgSkdjTmGQTEHIm8hmzOJvyx26NBR0ipNDHwpfnM1ImIT2jUUxO6fiCV2AbJ9xOjYykp2N8aL0la4KcW7dTt27tXw9Lx0zpyXtkYdSvJzErbjot2umo9qD7qXjx71iCkVFhZjq15ZkR7gr46M3IYRG+yLEvExrtTIUzzTgYsHDU8sg2DnIMIuQKQJBZt7J9oB1dlzF8S45eWVxME30dconXj+4mVwyDIxc9g5wE6iMUlj376DYkp37/Ivi5J8mHxA3Nw2GTYpkyE8YtPU1JToYLQ02Bi5FRODFYxbNXEzH2yPtTo5gOju7la0A0WPfu9JSHT4DTm4kh77ME7cnCW+EKoOoq9R+lFSojyywcTO2p0lDfFZTKaCgkKSDMoHcNva2nrx0y4QLEfYKkeuaG1zeOSZHafcojIfoo/EYi8w9Wtq69lPXuqrtjYr7ElkJoBCV6x58rSXJEW2lSk+Tpo4P1AYHhF5PDm1vKKK9DZ39fU99+TbsxcuXCIprVgZBpcTsL+SDn3QbzdboP/oaGU/YcrPP0/eOFGkE0PV3PxLovAl3i1bd/JxcYfKfHj4sBs7kqwf5wV3dDwgGU1MThI3OQoOWTo0PMzHSZOPHz+KzyBKkCffkRJ/w0KCLOmnyBsnKiVV+RxAvvI8/ucTVOYDKEW4tJUmOMrCGueUy8zAoPLBp0zt2evFj4r2DwxYhB9glCA4CvLYrrlQULgweCnZUHctWhxacLGIvGuiGhqVD4nla8/eA1+/fuUj4g71+QAqL6c/tW2cXM0EJvg/8bgf/tWMu3db2RgBJCUmZ6zWjviEJNKPQWI3jtzy6tXr01k5sNaRzfVSdk6+2/v60sbEWamWDDie8rHwAK3viw4Pv21q/iUt7VRU1GHdFReXWHz5Smtr+/DwMBk+IkZh0WXSg3HKyTkDifHA3vPmzRBkezorD/YD0rOOghA8ngd8/TpRU1OXm3cuKTmV9OODTqSmV1RWw3n1+Pg4D+CaiYlJsrkEwTSAA3pn5wOehMfw+cDuvzI8qbO7v0xi3Vt/T+r2KsesM8w6Q/e61vqgAWytKlcQN69kYiINcz6YmCiY88HERCHQ54OJiUwCaD6YmPidIHZlbZZmaZZQ+rg+mJj8LTHng4nJLDMz/wUvlpZbsXpMoQAAAABJRU5ErkJggg=='/>             </td>             <td style='padding:10px;border-right: 1px dotted black;width:35%'>                 <b>Bezoekadres:</b><br />                 Voorbeeldstraat 1 <br />                 1234 AB Voorbeeldstad<br />                 <br />                 <br />                 <b>Postadres</b><br />                 Postbus 100<br />                 1230 AA Voorbeeldstad<br />             </td>             <td style='padding:10px;width:35%'>                 <b>Telefonisch bereikbaar</b><br />                 Tel:  +31 (0) 00 000 00 00<br />                 Fax: +31 (0) 00 000 00 01<br />                 E-mail: <a href='mailto:info@vendor.example'>info@vendor.example</a><br />                 <br />                 <br />                 <b>Customer Support</b><br />                 +31 (0) 00 000 00 02 | <a href='mailto:customersupport@vendor.example'>customersupport@vendor.example</a><br />             </td>         </tr>     </table>     <div style='border-bottom: 3px solid black;width:100%'></div>     <br />     <b>{{DomainDto.Type}}</b>     <br /><br />     <table border='0' cellpadding='0' cellspacing='0'>         {% for fieldData in DomainDto.FieldDataList %}         <tr>             <td style='padding: 5px; width: 25%'>{{fieldData.Title}}</td>            <td style='padding: 5px; width: 75%'>{{fieldData.Data}}</td>         </tr>         {% endfor %}     </table> </body> </html>",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.String,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_TASKTEMPLATE",
                DisplayOrder = 15,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Environment
            };
            configuration.Add(taskTemplate);

            // An Integer setting whose default is the string "20"; it stays text in the DTO, and
            // ValueType Integer marks how it is meant to be read. It is Global and not encrypted.
            var resultPerResponse = new ConfigurationVariableDto
            {
                Name = "RESULTPERRESPONSE",
                Value = "20",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Integer,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_RESULTPERRESPONSE",
                DisplayOrder = 16,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Global
            };
            configuration.Add(resultPerResponse);

            // Default text "0" with ValueType LoggingLevel, a value type separate from Integer; it
            // is not encrypted and is Global.
            var configurationLoggingLevel = new ConfigurationVariableDto
            {
                Name = "LOGGINGLEVEL",
                Value = "0",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.LoggingLevel,
                LastChangedDate = DateTime.Now,
                IsEncrypted = false,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_LOGGINGLEVEL",
                DisplayOrder = 17,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Global
            };
            configuration.Add(configurationLoggingLevel);

            // Written with explicit empty parentheses before the object initializer, which builds
            // the object the same way as the other entries. The default is a URL whose query
            // string holds fixed parameters plus the tokens {CASEID} once and {TITLE} twice, as
            // documenttitel and betreft. Nothing here fills in or escapes those tokens. The entry
            // is encrypted, typed Password, Global, and last at DisplayOrder 18.
            var uploadFileUrl = new ConfigurationVariableDto()
            {
                Name = "UPLOADFILEURL",
                Value = @"https://URL/ingekomendocument/upload?bronschema=zaak&contextschema=zaak-document&doelschema=document&bronsleutel={CASEID}&documenttitel={TITLE}&betreft={TITLE}",
                NamespaceFqdn = GetType().Namespace,
                HelpContextKey = "HELP_DOCUMENTHANDLERSINPROCESS_CONFIGURATION",
                ValueType = ConfigurationValueType.Password,
                LastChangedDate = DateTime.Now,
                IsEncrypted = true,
                IsSettingVisible = true,
                IsAdvanced = true,
                NameKey = "HANDLERSETTINGNAME_UPLOADFILEURL",
                DisplayOrder = 18,
                IsEnvironmentDependant = EnvironmentDependancyStatus.Global
            };
            configuration.Add(uploadFileUrl);

            // Returns all nineteen entries, with list indexes 0 to 18 lining up with DisplayOrder.
            // The method has no branches or input, so the count, order and default texts of the
            // result never vary from call to call.
            return configuration;
        }
    }
}
