/*
 * Defines persistence model classes that hold item, field, profile, relation, session, string and
 * token data as plain auto-properties, with no behaviour beyond storage. Every property is
 * declared virtual, so a generated subclass can override each accessor. Nullable types such as
 * bool? and DateTime? let a column hold no value, while plain int, bool and DateTime properties
 * read as zero, false or DateTime.MinValue when unset. Only DornenoString and UserProfileUser
 * override Equals and GetHashCode, which gives their instances identity by a set of string keys
 * instead of by reference.
 */
namespace Dorneno.EvdaBex.Orm.Model
{
  using System;
  using System.Collections;
  using System.Collections.Generic;

  #region Session and string classes
  /// <summary>
  /// Ties a file to a session through SessionId; without an equality override, two instances
  /// holding the same values are still distinct objects.
  /// </summary>
  public class CollaborationFiles
  {
    #region Properties
    public virtual string FileId { get; set; }
    public virtual string SessionId { get; set; }
    public virtual string FileKey { get; set; }
    public virtual string DocumentId { get; set; }

    #endregion
  }
  public class CollaborationData
  {
    #region Properties

    public virtual string SessionId { get; set; }
    public virtual string SessionName { get; set; }
    public virtual string InitiatorEmail { get; set; }
    public virtual string ContainerId { get; set; }
    public virtual string ContainerName { get; set; }
    /// <summary>
    /// Both dates are nullable, so a session with no start or due date stores null instead of a
    /// default date.
    /// </summary>
    public virtual DateTime? StartTime { get; set; }
    public virtual DateTime? DueDate { get; set; }
    #endregion

  }
  /// <summary>
  /// Identity is the triple StringKey, LanguageCode and StringType; Fixed and Description play no
  /// part in Equals or GetHashCode, so two records that differ only in those count as equal and
  /// collide in a hash set.
  /// </summary>
  public class DornenoString
  {
    #region Properties

    public virtual string StringKey { get; set; }
    public virtual string StringType { get; set; }
    public virtual bool Fixed { get; set; }
    public virtual string LanguageCode { get; set; }
    public virtual string Description { get; set; }
    #endregion

    #region Methods
    public override bool Equals(object obj)
    {
      // The as cast gives null both for a null argument and for an object of another type, and it
      // succeeds for subclasses, so a derived instance can equal a base one.
      DornenoString other = obj as DornenoString;

      if (other == null)
      {
        return false;
      }
      else
      {
        // string.Compare uses the current culture and returns 0 for two nulls but nonzero for null
        // against a non-null string; all three keys must match.
        return
          string.Compare(other.StringKey, this.StringKey) == 0 &&
          string.Compare(other.LanguageCode, this.LanguageCode) == 0 &&
          string.Compare(other.StringType, this.StringType) == 0;
      }
    }

    /// <summary>
    /// Hashes with the same current-culture rules that string.Compare uses in Equals, so strings
    /// that compare equal also hash alike and dictionary and set lookups stay consistent.
    /// </summary>
    public override int GetHashCode()
    {
      StringComparer comparer = StringComparer.CurrentCulture;
      // unchecked lets the multiply-and-add wrap around on overflow instead of throwing when
      // overflow checking is enabled for the build.
      unchecked
      {
        // A null key adds 0, so a record whose three keys are all null hashes to 0.
        int hash = this.StringKey == null ? 0 : comparer.GetHashCode(this.StringKey);
        // Each step multiplies the running value by 31 before adding the next part, so the order
        // of keys matters: with part hashes a, b and c the result is (a*31 + b)*31 + c, for
        // example a=1, b=2, c=3 gives 33*31 + 3 = 1026.
        hash = hash * 31 + (this.LanguageCode == null ? 0 : comparer.GetHashCode(this.LanguageCode));
        hash = hash * 31 + (this.StringType == null ? 0 : comparer.GetHashCode(this.StringType));
        // The hash reads mutable properties, so changing a key while the object sits in a hashed
        // collection leaves it under its old hash and lookups stop finding it.
        return hash;
      }
    }
    #endregion
  }

  /// <summary>
  /// Maps a SessionVariable to memo text; GlobalVar uses the same key property but stores its value
  /// in SessionValue instead.
  /// </summary>
  public class GlobalMemo
  {
    #region Properties

    public virtual string SessionVariable { get; set; }
    public virtual string SessionMemo { get; set; }
    #endregion
  }
  public class GlobalVar
  {
    #region Properties

    public virtual string SessionVariable { get; set; }
    public virtual string SessionValue { get; set; }
    #endregion
  }
  #endregion

  #region class Item
  /// <include file='DbModel.HbModel.doc.xml' path='doc/class[@name="Item"]/*' />
  public class Item
  {
    #region Properties
    public virtual bool? Archived { get; set; }
    public virtual string Barcode { get; set; }
    /// <summary>
    /// Each slot in the numbered Bol, Date, Num and Text groups has a fixed type and can hold null;
    /// nothing in this class gives any number a meaning.
    /// </summary>
    public virtual bool? Bol1 { get; set; }
    public virtual bool? Bol10 { get; set; }
    public virtual bool? Bol2 { get; set; }
    public virtual bool? Bol3 { get; set; }
    public virtual bool? Bol4 { get; set; }
    public virtual bool? Bol5 { get; set; }
    public virtual bool? Bol6 { get; set; }
    public virtual bool? Bol7 { get; set; }
    public virtual bool? Bol8 { get; set; }
    public virtual bool? Bol9 { get; set; }
    public virtual string City { get; set; }
    public virtual string Company { get; set; }
    public virtual string Country { get; set; }
    public virtual DateTime? Date1 { get; set; }
    public virtual DateTime? Date2 { get; set; }
    public virtual DateTime? Date3 { get; set; }
    public virtual DateTime? Date4 { get; set; }
    public virtual DateTime? Date5 { get; set; }
    public virtual DateTime? Date6 { get; set; }
    public virtual DateTime? Date7 { get; set; }
    public virtual DateTime? Date8 { get; set; }
    public virtual string Department { get; set; }
    public virtual DateTime? DocumentDate { get; set; }
    public virtual string Email1 { get; set; }
    public virtual string Email2 { get; set; }
    public virtual string Email3 { get; set; }
    public virtual string Fax1 { get; set; }
    public virtual string Fax2 { get; set; }
    public virtual string Firstname { get; set; }
    public virtual string Function { get; set; }
    public virtual string Initials { get; set; }
    public virtual string ParentKey { get; set; }
    /// <summary>
    /// Sequence is a plain int, so it can never be null and an unset item reads 0.
    /// </summary>
    public virtual int Sequence { get; set; }
    public virtual string ItemAppliesTo { get; set; }
    public virtual DateTime? ItemCreated { get; set; }
    public virtual string ItemCreatedBy { get; set; }
    public virtual DateTime? ItemDeleted { get; set; }
    public virtual string ItemKey { get; set; }
    /// <summary>
    /// ItemTimestamp is stored as a string, not a DateTime, so any ordering by it depends on its
    /// text form.
    /// </summary>
    public virtual string ItemTimestamp { get; set; }
    public virtual string ItemProfileKey { get; set; }
    public virtual string ItemProfileKey2 { get; set; }
    public virtual string ItemTypeKey { get; set; }
    public virtual string ItemTypeKey2 { get; set; }
    public virtual string MailAddress { get; set; }
    public virtual string Mark { get; set; }
    public virtual string Memo { get; set; }
    public virtual double? Num1 { get; set; }
    public virtual double? Num2 { get; set; }
    public virtual double? Num3 { get; set; }
    public virtual double? Num4 { get; set; }
    public virtual double? Num5 { get; set; }
    public virtual double? Num6 { get; set; }
    public virtual string Phone1 { get; set; }
    public virtual string Phone2 { get; set; }
    public virtual string Phone3 { get; set; }
    public virtual string Prefix { get; set; }
    public virtual bool? Processed { get; set; }
    public virtual DateTime? ReceivedDate { get; set; }
    public virtual string Salutation { get; set; }
    public virtual string Sex { get; set; }
    public virtual string StringKey { get; set; }
    public virtual string Subject1 { get; set; }
    public virtual string Subject2 { get; set; }
    public virtual string Surname { get; set; }
    public virtual string Text1 { get; set; }
    public virtual string Text2 { get; set; }
    public virtual string Text3 { get; set; }
    public virtual string Text4 { get; set; }
    public virtual string Text5 { get; set; }
    public virtual string Text6 { get; set; }
    public virtual string Text7 { get; set; }
    public virtual string Text8 { get; set; }
    public virtual string Text9 { get; set; }
    public virtual string Title { get; set; }
    public virtual string Url { get; set; }
    public virtual string Zipcode { get; set; }
    public virtual string ExtId { get; set; }
    public virtual bool? ItZtc { get; set; }
    public virtual string AdminContainerKey { get; set; }
    public virtual string LegalId { get; set; }
    /// <summary>
    /// ExtendedFields is a non-generic IDictionary with no initializer, so it stays null until
    /// assigned and its keys and values are typed as object.
    /// </summary>
    public virtual IDictionary ExtendedFields { get; set; }
    public virtual string Confidentiality { get; set; }
    #endregion

  }
  #endregion

  #region class ItemField
  /// <include file='DbModel.HbModel.doc.xml' path='doc/class[@name="ItemField"]/*' />
  public class ItemField
  {
    #region Properties

    public virtual bool? AutoNum { get; set; }
    public virtual bool? DefaultIsMacro { get; set; }
    public virtual string DefaultValue { get; set; }
    /// <summary>
    /// The int widths, sequences, MaxLength and Flags cannot be null and read 0 when unset, unlike
    /// the bool? switches, where null is a distinct state from false.
    /// </summary>
    public virtual int DisplayWidthForm { get; set; }
    public virtual int DisplayWidthList { get; set; }
    public virtual string Field { get; set; }
    public virtual int FormSequence { get; set; }
    public virtual string ItemKey { get; set; }
    public virtual string ItemFieldKey { get; set; }
    public virtual string ItemProfileKey { get; set; }
    public virtual bool? LimitedEntry { get; set; }
    public virtual int ListSequence { get; set; }
    public virtual bool? Mandatory { get; set; }
    public virtual bool? MaxOneTableValue { get; set; }
    public virtual bool? PasswordField { get; set; }
    public virtual bool? ReadOnly { get; set; }
    public virtual bool? ShowInForm { get; set; }
    public virtual bool? ShowInList { get; set; }
    public virtual string StringKey { get; set; }
    public virtual string TableKey { get; set; }
    public virtual int? TableLevel { get; set; }
    public virtual bool? TableValues { get; set; }
    public virtual string TooltipText { get; set; }
    public virtual bool? UniqueValue { get; set; }
    public virtual int MaxLength { get; set; }
    public virtual bool? LargeLookupTable { get; set; }
    public virtual string UserKey { get; set; }
    public virtual string UserProfileKey { get; set; }
    public virtual string MandatoryMacro { get; set; }
    public virtual string InputMask { get; set; }
    /// <summary>
    /// This property shares its name with the DornenoString class but holds plain text, not a
    /// reference to that type.
    /// </summary>
    public virtual string DornenoString { get; set; }
    public virtual string Formula { get; set; }
    public virtual int Flags { get; set; }
    /// <summary>
    /// Fixed is a string here, whereas DornenoString.Fixed and ItemProfile.Fixed are bool.
    /// </summary>
    public virtual string Fixed { get; set; }
    public virtual string SelfReference { get; set; }
    #endregion

    #region Calculated
    /// <summary>
    /// These are ordinary auto-properties like the rest; nothing in this class computes them, so
    /// whatever fills an ItemField must set them explicitly.
    /// </summary>
    public virtual string Description { get; set; }
    public virtual bool HasMathMacro { get; set; }
    public virtual string FieldType { get; set; }
    public virtual bool HasFormat { get; set; }
    public virtual string FieldMap { get; set; }

    public virtual bool? ShowAsLink { get; set; }

    #endregion
  }
  #endregion

  #region class ItemProfile
  /// <include file='DbModel.HbModel.doc.xml' path='doc/class[@name="ItemProfile"]/*' />
  public class ItemProfile
  {
    #region Properties

    public virtual string ItemProfileKey { get; set; }
    public virtual string ItemTypeKey { get; set; }
    public virtual string ItemKey { get; set; }
    public virtual string ParentKey { get; set; }
    public virtual string ProfileName { get; set; }
    public virtual string StringKey { get; set; }
    public virtual string TimeStamp { get; set; }
    /// <summary>
    /// Each Related...ProfileKey holds only a key string for another profile; the class keeps no
    /// object references, so links are followed by key.
    /// </summary>
    public virtual string RelatedAddressProfileKey { get; set; }
    public virtual string RelatedContactProfileKey { get; set; }
    public virtual string RelatedDocumentProfileKey { get; set; }
    public virtual string RelatedDspProfileKey { get; set; }
    public virtual string RelatedLibraryCatalogProfileKey { get; set; }
    public virtual string RelatedFolderCatalogProfileKey { get; set; }
    /// <summary>
    /// Fixed is a non-nullable bool, so an unset profile reads false.
    /// </summary>
    public virtual bool Fixed { get; set; }
    public virtual string FileNameMacro { get; set; }
    #endregion
  }
  #endregion

  #region class ItemProfileUser
  /// <include file='DbModel.HbModel.doc.xml' path='doc/class[@name="ItemProfileUser"]/*' />
  public class ItemProfileUser
  {
    #region Properties

    /// <summary>
    /// Carries ItemProfileKey, ItemRightKey, UserKey and UserProfileKey side by side as strings;
    /// unlike UserProfileUser it has no equality override, so instances compare by reference.
    /// </summary>
    public virtual string ItemProfileUserKey { get; set; }
    public virtual string ItemKey { get; set; }
    public virtual string ItemProfileKey { get; set; }
    public virtual string ItemRightKey { get; set; }
    public virtual string UserKey { get; set; }
    public virtual string UserProfileKey { get; set; }
    #endregion
  }
  #endregion

  #region class ItemRel
  /// <include file='DbModel.HbModel.doc.xml' path='doc/class[@name="ItemRel"]/*' />
  public class ItemRel
  {
    #region Properties

    /// <summary>
    /// Each side of the relation is held as a key plus a type string, with ChildKey and ChildType
    /// for one end and ParentKey and ParentType for the other.
    /// </summary>
    public virtual string ChildKey { get; set; }
    public virtual string ChildType { get; set; }
    /// <summary>
    /// ItemRelDeleted is a string, not a bool or DateTime like the deletion-related members of
    /// Item.
    /// </summary>
    public virtual string ItemRelDeleted { get; set; }
    public virtual string ItemRelExtensionKey { get; set; }
    public virtual string ItemRelKey { get; set; }
    public virtual string ParentKey { get; set; }
    public virtual string ParentType { get; set; }
    /// <summary>
    /// PrimaryRel and Sequence are non-nullable, so an unset relation reads false and 0.
    /// </summary>
    public virtual bool PrimaryRel { get; set; }
    public virtual string RelTypeKey { get; set; }
    public virtual int Sequence { get; set; }
    #endregion
  }

  public class LoggedOut
  {
    #region Properties

    public virtual string SessionKey { get; set; }
    public virtual string UserId { get; set; }
    /// <summary>
    /// Timestamp is kept as a string rather than a DateTime.
    /// </summary>
    public virtual string Timestamp { get; set; }

    #endregion
  }
  #endregion

  #region class AdfsCookieToken
  /// <include file='DbModel.HbModel.doc.xml' path='doc/class[@name="AdfsCookieToken"]/*' />
  public class AdfsCookieToken
  {
    #region Properties
    public virtual string Key { get; set; }
    /// <summary>
    /// Token holds raw bytes and is null until assigned; Expiration is a non-nullable DateTime, so
    /// an unset instance reads DateTime.MinValue.
    /// </summary>
    public virtual Byte[] Token { get; set; }
    public virtual DateTime Expiration { get; set; }
    #endregion
  }
  #endregion class AdfsCookieToken

  #region class Token
  public class Token
  {
    #region Properties

    public virtual string AccessToken { get; set; }
    public virtual string RefreshToken { get; set; }
    public virtual string ClientId { get; set; }
    public virtual string Username { get; set; }
    /// <summary>
    /// Both expiry values are strings, so any check against the clock has to parse them first.
    /// </summary>
    public virtual string AccessTokenExpires { get; set; }
    public virtual string RefreshTokenExpires { get; set; }
    public virtual string AuthorizationCode { get; set; }
    #endregion
  }
  #endregion

  #region class UserProfile
  /// <include file='DbModel.HbModel.doc.xml' path='doc/class[@name="UserProfile"]/*' />
  public class UserProfile
  {
    #region Properties

    public virtual string UserProfileKey { get; set; }
    public virtual string LanguageCode { get; set; }
    public virtual string ProfileName { get; set; }
    public virtual string StringKey { get; set; }
    public virtual string AdfsGroupKey { get; set; }
    #endregion
  }
  #endregion

  #region class UserProfileUser
  /// <summary>
  /// Identity is the pair UserItemKey and UserProfileKey, so each user-to-profile link counts once
  /// in a hash set no matter how many instances represent it.
  /// </summary>
  public class UserProfileUser
  {
    #region Properties

    public virtual string UserProfileKey { get; set; }
    public virtual string UserItemKey { get; set; }
    #endregion

    #region Methods

    public override bool Equals(object obj)
    {
      // As in DornenoString, a null or unrelated argument makes the cast yield null and Equals
      // return false.
      UserProfileUser other = obj as UserProfileUser;

      if (other == null)
      {
        return false;
      }
      else
      {
        // Both keys must match under current-culture comparison, and two null keys count as a
        // match.
        return
          string.Compare(other.UserItemKey, this.UserItemKey) == 0 &&
          string.Compare(other.UserProfileKey, this.UserProfileKey) == 0;
      }
    }

    public override int GetHashCode()
    {
      // Uses the current-culture comparer so that hashing agrees with the string.Compare calls in
      // Equals.
      StringComparer comparer = StringComparer.CurrentCulture;
      unchecked
      {
        int hash = this.UserItemKey == null ? 0 : comparer.GetHashCode(this.UserItemKey);
        // With part hashes a for UserItemKey and b for UserProfileKey the result is a*31 + b, so
        // a=2, b=5 gives 67 while swapping the values gives 5*31 + 2 = 157.
        hash = hash * 31 + (this.UserProfileKey == null ? 0 : comparer.GetHashCode(this.UserProfileKey));
        return hash;
      }
    }
    #endregion
  }
  #endregion

}
