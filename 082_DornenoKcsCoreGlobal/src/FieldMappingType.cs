/*
 * Field mapping shape: Hierarchal (0, the default) or Flat.
 */
namespace Dorneno.Kcs.Core.Global
{
public enum FieldMappingType
    {
        Hierarchal,
        Flat
    }
}
