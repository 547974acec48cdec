namespace Dorneno.WOPI.Library
{
   /// <summary>
   /// Values are sent to client script as ints, so the order must not change.
   /// </summary>
   public enum OOSCapabilty
   {
      NotSupported,  // WOPI Host not configured to permit office online
      View,          // WOPI actions with urlsrc ending in view tags
      Edit,          // WOPI actions with urlsrc ending in edit or editnew tags
      /// <summary>
      /// Old binary formats with an editable modern counterpart, opened after conversion.
      /// </summary>
      EditAfterConversion,
      Invalid,       // item not supported by microsoft
      /// <summary>
      /// The MideTec site's (011) converted preview: shown after the back-end conversion, view only.
      /// </summary>
      Preview,
      // the site's names: Office Online can show the file, or must be used to edit it
      CanUse = View,
      MustUse = Edit,
      // the MideTec site's name: converted first, then edited
      PreviewThenEdit = EditAfterConversion
   }
}
