/*
 * Describes this handler's settings schema: each property's ConfigurationValue attribute gives its
 * value kind, whether it is mandatory and its position from 0 to 7. GetSettingsList passes this
 * class to ConfigurationFactory to get the default settings list.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dorneno.Kcs.Products.PHPKB
{
   [Schema(ClassType.PROD)]
   public class DefaultConfigurationSettings : IDefaultConfigurationSettings
   {
      [ConfigurationValue(ConfigurationValueType.BooleanType, order:0)]
      public bool HandlerEnabled { get; set; }

      [ConfigurationValue(ConfigurationValueType.Url, isMandatory: true, order: 1)]
      public string BaseUrl { get; set; }

      [ConfigurationValue(ConfigurationValueType.StringType, isMandatory: true, order: 2)]
      public string Username { get; set; }

      /// <summary>
      /// Declared Encrypted. PHPKBClient sends it through network authentication only when Username
      /// is also non-empty.
      /// </summary>
      [ConfigurationValue(ConfigurationValueType.Encrypted, isMandatory: true, order: 3)]
      public string Password { get; set; }

      /// <summary>
      /// Used as the chunk size when search and related results are split into response messages;
      /// DefaultValue declares 20 as its default.
      /// </summary>
      [ConfigurationValue(ConfigurationValueType.Number, order: 4)]
      [DefaultValue(20)]
      public int ResultPerResponse { get; set; }

      /// <summary>
      /// Becomes one segment of every product Id. An incoming search must match it, ignoring case,
      /// unless either side is empty.
      /// </summary>
      [ConfigurationValue(ConfigurationValueType.StringType, order: 5)]
      public string SourceLocation { get; set; }

      /// <summary>
      /// When true, SearchProductHandler sends only the products GetFullScroreProduct selects after
      /// scoring.
      /// </summary>
      [ConfigurationValue(ConfigurationValueType.BooleanType, order: 6)]
      public bool ShowFullScoreProducts { get; set; }

      [ConfigurationValue(ConfigurationValueType.LoggingLevel, order:7)]
      public bool LoggingLevel { get; set; }

      public IList<ConfigurationVariableDto> GetSettingsList()
      {
          var factory = new ConfigurationFactory<DefaultConfigurationSettings>();
          return factory.GetDefaultSettings();
      }
   }
}
