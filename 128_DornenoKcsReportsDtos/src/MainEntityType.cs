/*
 * Main entity kinds; None = 0 is the default, followed by Person, Organization and Note.
 */
namespace Dorneno.Kcs.Reports.Dtos
{
   public enum MainEntityType
   {
      None = 0,
      Person,
      Organization,
      Note
   }
}
