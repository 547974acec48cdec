/*
 * Turns an application field type into the lower-cased name of a NEST field type through one
 * static switch, so callers get a plain string rather than a NEST enum value.
 */
namespace Dorneno.Search.ElasticNest
{

    public class ElasticMapper
    {
        /// <summary>
        /// Returns the lower-cased NEST field type name for an Dorneno field type; unlisted types
        /// fall back to text.
        /// </summary>
        public static string MapDornenoFieldToElasticType(Dorneno.DornenoApp.App.FieldType fieldType)
        {
            string type;
            switch (fieldType)
            {
                case Dorneno.DornenoApp.App.FieldType.DATE:
                    // The enum name is lower-cased, so Nest.FieldType.Date yields "date" and,
                    // further down, Boolean yields "boolean".
                    type = Nest.FieldType.Date.ToString().ToLower();                    
                    break;
                case Dorneno.DornenoApp.App.FieldType.INTEGER:
                    type = Nest.FieldType.Text.ToString().ToLower();                    
                    break;
                case Dorneno.DornenoApp.App.FieldType.LONG:
                    type = Nest.FieldType.Double.ToString().ToLower();                    
                    break;
                case Dorneno.DornenoApp.App.FieldType.BOOLEAN:
                    type = Nest.FieldType.Boolean.ToString().ToLower();
                    break;
                default:
                    type = Nest.FieldType.Text.ToString().ToLower();
                    break;
            }

            return type;
        }

    }
}
