/*
 * Maps the ItemField model onto the ITEMFIELD table for NHibernate, and GetMappingInfo describes
 * each column with its property name, column name and converter type. The constructor maps the key
 * directly and maps each other property by passing its name to MapNHibernateField. Every name
 * passed there also appears as an entry in GetMappingInfo, so the two lists must change together
 * when a column is added or renamed. ShowAsLink is mapped only when the static ShowAsLinkExists
 * flag is set before the map is constructed. Entities are cached read-write.
 */
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.EvdaBex.Orm.TypeConvertors;
using NHibernate;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;
using System;
using System.Collections.Generic;

namespace Dorneno.EvdaBex.Orm.Mapping
{
  public class ItemFieldMap : TwoWayClassMapping<ItemField>
  {
    /// <summary>
    /// Shared by every ItemFieldMap instance and read only inside the constructor, so it must be
    /// set before the mapping is built. Changing it later has no effect on a map that already
    /// exists. While it stays false, the SHOW_AS_LINK column is left out of the property mapping.
    /// </summary>
    public static bool ShowAsLinkExists = false;

    public ItemFieldMap()
    {
      this.Table("ITEMFIELD");
      // The key is mapped here with its column and converter written out, not through
      // MapNHibernateField. These match the ItemFieldKey entry in GetMappingInfo and must stay
      // equal to it.
      this.Id(id => id.ItemFieldKey, map =>
      {
        map.Column(col => col.Name("ITEMFIELD_KEY"));
        map.Type(new TrimmedChar32Type());
      });

      // The compiler does not check the string against the lambda. Each string must therefore be
      // kept equal both to the property in the lambda and to the name of its GetMappingInfo entry.
      this.Property(p => p.AutoNum, MapNHibernateField("AutoNum"));
      this.Property(p => p.DefaultIsMacro, MapNHibernateField("DefaultIsMacro"));
      this.Property(p => p.DefaultValue, MapNHibernateField("DefaultValue"));
      this.Property(p => p.DisplayWidthForm, MapNHibernateField("DisplayWidthForm"));
      this.Property(p => p.DisplayWidthList, MapNHibernateField("DisplayWidthList"));
      this.Property(p => p.Field, MapNHibernateField("Field"));
      this.Property(p => p.FormSequence, MapNHibernateField("FormSequence"));
      this.Property(p => p.ItemKey, MapNHibernateField("ItemKey"));
      this.Property(p => p.ItemProfileKey, MapNHibernateField("ItemProfileKey"));
      this.Property(p => p.LimitedEntry, MapNHibernateField("LimitedEntry"));
      this.Property(p => p.ListSequence, MapNHibernateField("ListSequence"));
      this.Property(p => p.Mandatory, MapNHibernateField("Mandatory"));
      this.Property(p => p.MaxOneTableValue, MapNHibernateField("MaxOneTableValue"));
      this.Property(p => p.PasswordField, MapNHibernateField("PasswordField"));
      this.Property(p => p.ReadOnly, MapNHibernateField("ReadOnly"));
      this.Property(p => p.ShowInForm, MapNHibernateField("ShowInForm"));
      this.Property(p => p.ShowInList, MapNHibernateField("ShowInList"));
      this.Property(p => p.StringKey, MapNHibernateField("StringKey"));
      this.Property(p => p.TableKey, MapNHibernateField("TableKey"));
      this.Property(p => p.TableLevel, MapNHibernateField("TableLevel"));
      this.Property(p => p.TableValues, MapNHibernateField("TableValues"));
      this.Property(p => p.TooltipText, MapNHibernateField("TooltipText"));
      this.Property(p => p.UniqueValue, MapNHibernateField("UniqueValue"));
      // Per GetMappingInfo, MaxLength is stored in USED_LEN and the next property,
      // LargeLookupTable, in USENEWTABLE. Their column names cannot be read off the property
      // names.
      this.Property(p => p.MaxLength, MapNHibernateField("MaxLength"));
      this.Property(p => p.LargeLookupTable, MapNHibernateField("LargeLookupTable"));
      this.Property(p => p.UserKey, MapNHibernateField("UserKey"));
      this.Property(p => p.UserProfileKey, MapNHibernateField("UserProfileKey"));
      this.Property(p => p.MandatoryMacro, MapNHibernateField("MandatoryMacro"));
      this.Property(p => p.InputMask, MapNHibernateField("InputMask"));
      this.Property(p => p.FieldMap, MapNHibernateField("FieldMap"));

      // ShowAsLink keeps its GetMappingInfo entry whatever this flag says, so only the NHibernate
      // property mapping depends on it. With the default false, the entity's ShowAsLink value is
      // neither loaded nor saved.
      if (ItemFieldMap.ShowAsLinkExists)
        this.Property(p => p.ShowAsLink, MapNHibernateField("ShowAsLink"));

      // Second-level cache in read-write mode. The region name is CacheRegions.Quarter turned to a
      // string, the same region ItemProfileMap uses, so both entity types share it.
      this.Cache(ch =>
      {
        ch.Usage(CacheUsage.ReadWrite);
        ch.Region(CacheRegions.Quarter.ToString());
      });
    }

    /// <summary>
    /// Builds a new array on each call, with one entry per ITEMFIELD column: property name, column
    /// name and, for converted columns, the converter type and false. The type arguments line up
    /// with the converter: bool? and string wherever CharToNullableBoolType is given, and int? and
    /// string for CharToNullableIntType on TABLE_LEVEL. The six DBNull entries pass a null
    /// converter and true and have no Property call in the constructor. FieldMap and ShowAsLink
    /// follow them at the end.
    /// </summary>
    protected override IEnumerable<NHibernateMappingInfo> GetMappingInfo()
   => new[]
   {
        NHibernateMappingInfo.Create<string, string>("ItemFieldKey", "ITEMFIELD_KEY", typeof(TrimmedChar32Type), false),
        NHibernateMappingInfo.Create<bool?, string>("AutoNum", "AUTONUM", typeof(CharToNullableBoolType), false),
        NHibernateMappingInfo.Create<bool?, string>("DefaultIsMacro", "DEFAULT_IS_MACRO", typeof(CharToNullableBoolType), false),
        NHibernateMappingInfo.Create<string, string>("DefaultValue", "DEFAULTVALUE"),
        NHibernateMappingInfo.Create<int, int>("DisplayWidthForm", "DISPLAY_WIDTH_FORM"),
        NHibernateMappingInfo.Create<int, int>("DisplayWidthList", "DISPLAY_WIDTH_LIST"),
        NHibernateMappingInfo.Create<string, string>("Field", "FIELD"),
        NHibernateMappingInfo.Create<int, int>("FormSequence", "FORM_SEQUENCE"),
        NHibernateMappingInfo.Create<string, string>("ItemKey", "ITEM_KEY", typeof(TrimmedChar32Type), false),
        NHibernateMappingInfo.Create<string, string>("ItemProfileKey", "ITEMPROFILE_KEY", typeof(TrimmedChar32Type), false),
        NHibernateMappingInfo.Create<bool?, string>("LimitedEntry", "LIMITED_ENTRY", typeof(CharToNullableBoolType), false),
        NHibernateMappingInfo.Create<int, int>("ListSequence", "LIST_SEQUENCE"),
        NHibernateMappingInfo.Create<bool?, string>("Mandatory", "MANDATORY", typeof(CharToNullableBoolType), false),
        NHibernateMappingInfo.Create<bool?, string>("MaxOneTableValue", "MAX_ONE_TABLEVALUE", typeof(CharToNullableBoolType), false),
        NHibernateMappingInfo.Create<bool?, string>("PasswordField", "PASSWORD_FIELD", typeof(CharToNullableBoolType), false),
        NHibernateMappingInfo.Create<bool?, string>("ReadOnly", "READONLY", typeof(CharToNullableBoolType), false),
        NHibernateMappingInfo.Create<bool?, string>("ShowInForm", "SHOW_IN_FORM", typeof(CharToNullableBoolType), false),
        NHibernateMappingInfo.Create<bool?, string>("ShowInList", "SHOW_IN_LIST", typeof(CharToNullableBoolType), false),
        NHibernateMappingInfo.Create<string, string>("StringKey", "STRING_KEY", typeof(TrimmedChar32Type), false),
        NHibernateMappingInfo.Create<string, string>("TableKey", "TABLE_KEY", typeof(TrimmedChar32Type), false),
        NHibernateMappingInfo.Create<int?, string>("TableLevel", "TABLE_LEVEL", typeof(CharToNullableIntType), false),
        NHibernateMappingInfo.Create<bool?, string>("TableValues", "TABLEVALUES", typeof(CharToNullableBoolType), false),
        NHibernateMappingInfo.Create<string, string>("TooltipText", "TOOLTIPTEXT"),
        NHibernateMappingInfo.Create<bool?, string>("UniqueValue", "UNIQUEVALUE", typeof(CharToNullableBoolType), false),
        NHibernateMappingInfo.Create<int, int>("MaxLength", "USED_LEN"),
        NHibernateMappingInfo.Create<bool?, string>("LargeLookupTable", "USENEWTABLE", typeof(CharToNullableBoolType), false),
        NHibernateMappingInfo.Create<string, string>("UserKey", "USER_KEY", typeof(TrimmedChar32Type), false),
        NHibernateMappingInfo.Create<string, string>("UserProfileKey", "USERPROFILE_KEY", typeof(TrimmedChar32Type), false),
        NHibernateMappingInfo.Create<string, string>("MandatoryMacro", "MANDATORY_MACRO"),
        NHibernateMappingInfo.Create<string, string>("InputMask", "INPUTMASK"),

        //these items are not shown in designer or user management, so we will ignore them
        NHibernateMappingInfo.Create<DBNull, string>("DornenoString", "DECOSSTRING", null, true),
        NHibernateMappingInfo.Create<DBNull, int>("Flags", "FLAGS", null, true),
        NHibernateMappingInfo.Create<DBNull, string>("Fixed", "FIXED", null, true),
        NHibernateMappingInfo.Create<DBNull, string>("Formula", "FORMULA", null, true),
        NHibernateMappingInfo.Create<DBNull, string>("SelfReference", "SELFREFERENCE", null, true),
        NHibernateMappingInfo.Create<DBNull, string>("Description", "DESCRIPTION", null, true),

        NHibernateMappingInfo.Create<string, string>("FieldMap", "FIELDMAP"),
        NHibernateMappingInfo.Create<bool?, string>("ShowAsLink", "SHOW_AS_LINK", typeof(CharToNullableBoolType), false)
    };

  }
}
