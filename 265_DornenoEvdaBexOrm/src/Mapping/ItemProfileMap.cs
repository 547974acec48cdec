/*
 * Maps the ItemProfile model onto the ITEMPROFILE table for NHibernate. Each column name and
 * converter is written directly in the constructor, with no separate mapping-info list as
 * ItemFieldMap has. Most columns are keys using TrimmedChar32Type, and entities are cached
 * read-write.
 */
using Dorneno.EvdaBex.Orm.Model;
using Dorneno.EvdaBex.Orm.TypeConvertors;
using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;


namespace Dorneno.EvdaBex.Orm.Mapping
{
  public class ItemProfileMap : ClassMapping<ItemProfile>
  {
    public ItemProfileMap()
    {
      this.Table("ITEMPROFILE");
      this.Id(id => id.ItemProfileKey, map =>
      {
        map.Column(col => col.Name("ITEMPROFILE_KEY"));
        map.Type(new TrimmedChar32Type());
      });

      // This and the next four Related properties, plus RelatedLibraryCatalogProfileKey further
      // down, each map to a column with a short prefix, such as ADDPROFILE_KEY. All of them share
      // the TrimmedChar32Type converter.
      this.Property(p => p.RelatedAddressProfileKey, map =>
      {
        map.Column("ADDPROFILE_KEY");
        map.Type<TrimmedChar32Type>();
      });

      this.Property(p => p.RelatedContactProfileKey, map =>
      {
        map.Column("CNTPROFILE_KEY");
        map.Type<TrimmedChar32Type>();
      });

      this.Property(p => p.RelatedDocumentProfileKey, map =>
      {
        map.Column("DOCPROFILE_KEY");
        map.Type<TrimmedChar32Type>();
      });

      this.Property(p => p.RelatedDspProfileKey, map =>
      {
        map.Column("DSPPROFILE_KEY");
        map.Type<TrimmedChar32Type>();
      });

      this.Property(p => p.RelatedFolderCatalogProfileKey, map =>
      {
        map.Column("FLDPROFILE_KEY");
        map.Type<TrimmedChar32Type>();
      });

      this.Property(p => p.ItemKey, map =>
      {
        map.Column("ITEM_KEY");
        map.Type<TrimmedChar32Type>();
      });

      this.Property(p => p.ItemTypeKey, map =>
      {
        map.Column("ITEMTYPE_KEY");
        map.Type<TrimmedChar32Type>();
      });

      // The timestamp is the only column here that uses TrimmedChar14Type rather than the key
      // converter.
      this.Property(p => p.TimeStamp, map =>
      {
        map.Column("ITEMPROF_TIMESTAMP");
        map.Type<TrimmedChar14Type>();
      });

      this.Property(p => p.RelatedLibraryCatalogProfileKey, map =>
      {
        map.Column("LBCATPROFILE_KEY");
        map.Type<TrimmedChar32Type>();
      });

      this.Property(p => p.ParentKey, map =>
      {
        map.Column("PARENT_KEY");
        map.Type<TrimmedChar32Type>();
      });

      // There is no Type call, so NHibernate picks the column type from the ProfileName property
      // itself.
      this.Property(p => p.ProfileName, map =>
      {
        map.Column("PROFILE_NAME");
      });

      this.Property(p => p.StringKey, map =>
      {
        map.Column("STRING_KEY");
        map.Type<TrimmedChar32Type>();
      });

      //this column is to char(8) instead of char(32) in table definition                     
      this.Property(p => p.FileNameMacro, map =>
      {
        // Like ProfileName, this column gets no converter, so NHibernate's default type for the
        // property applies.
        map.Column("FILENAME_MACRO");
      });

      // FIXED is read and written through CharToNullableBoolType, the same converter ItemFieldMap
      // uses for its flag columns.
      this.Property(p => p.Fixed, map =>
      {
        map.Column("FIXED");
        map.Type<CharToNullableBoolType>();
      });

      // Uses the same read-write cache region as ItemFieldMap.
      this.Cache(ch =>
      {
        ch.Usage(CacheUsage.ReadWrite);
        ch.Region(CacheRegions.Quarter.ToString());
      });
    }
  }
}
