using System.Runtime.Serialization;

namespace VelviVia.FileGeneration.Interfaces
{
   /// <summary>
   /// Returned by FileGenerationStatus; the code sets no check that Description matches the status
   /// value.
   /// </summary>
   public class Status
   {
      public string Description { get; set; }
      public FileGenerationStatusValue FileGenerationStatus { get; set; }
   }

   /// <summary>
   /// Result holds a link, the content or an error, depending on FileGenerationType, so read the
   /// type before using Result.
   /// </summary>
   public class FileGenerationResult
   {
      public string Result { get; set; }
      public FileGenerationType FileGenerationType { get; set; }
   }

   /// <summary>
   /// The numeric values are fixed, so new members should be added at the end to keep existing
   /// clients in step.
   /// </summary>
   [DataContract]
   public enum FileGenerationStatusValue
   {
      /// <summary>
      /// The file generation is still in progress
      /// </summary>
      [EnumMember]
      InProgress = 0,
      /// <summary>
      /// The file generation was completed successfully
      /// </summary>
      [EnumMember]
      Completed = 1,

      /// <summary>
      /// The file generation was aborted due to an error
      /// </summary>
      [EnumMember]
      Aborted = 2,

      /// <summary>
      /// The file generation was postponed because some needed information (in the case of Io-Media, the Identifier of the created file) is not available. The generation will be resumed when the information becomes available.
      /// </summary>
      [EnumMember]
      Postponed = 3
   }

   /// <summary>
   /// For ImmediateSync and ImmediateASync the Result is content saved as a temporary file, not a
   /// link.
   /// </summary>
   [DataContract]
   public enum FileGenerationType
   {
      /// <summary>
      /// The file generation was completed as an URL
      /// </summary>
      [EnumMember]
      URL = 0,
      /// <summary>
      /// The file generation result is the actual synchronous content, and is therefore saved as a temporary file
      /// </summary>
      [EnumMember]
      ImmediateSync = 1,
      /// <summary>
      /// The file generation result is the actual asynchronous content using debounce mechanism, and is therefore saved as a temporary file
      /// </summary>
      [EnumMember]
      ImmediateASync = 2,
      /// <summary>
      /// The file generation mechanism returned an error
      /// </summary>
      [EnumMember]
      Error = 3
   }
}
