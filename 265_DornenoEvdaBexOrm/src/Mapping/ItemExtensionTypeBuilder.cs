/*
 * Emits, at run time, one public class named Dorneno.EvdaBex.Orm.Model.ItemExtension whose public
 * fields come from a list of NHibernate mapping entries. CreateType builds the class once and
 * keeps it in a static field. GetTypeBuilder sets up a run-only dynamic assembly and module for
 * it, and CreateProperty adds one field per mapping.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace Dorneno.EvdaBex.Orm.Mapping
{
    internal static class ItemExtensionTypeBuilder
    {
        /// <summary>
        /// Null until the first CreateType call builds the type; after that it is returned
        /// unchanged.
        /// </summary>
        static Type m_tItemExtensionType;


        /// <summary>
        /// Only the mappings passed on the first call decide the fields; later calls ignore
        /// lstMappings and return the cached type.
        /// </summary>
        public static Type CreateType(List<NHibernateMappingInfo> lstMappings)
        {
            if (m_tItemExtensionType == null)
            {
                TypeBuilder typeBuilder = GetTypeBuilder();
                typeBuilder.DefineDefaultConstructor(MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.RTSpecialName);
                foreach (var mapping in lstMappings)
                {
                    CreateProperty(typeBuilder, mapping.PropertyName, mapping.DataColumnType);
                }
                m_tItemExtensionType = typeBuilder.CreateType();
            }

            return m_tItemExtensionType;
        }

        private static TypeBuilder GetTypeBuilder()
        {
            var typeSignature = "Dorneno.EvdaBex.Orm.Model.ItemExtension";
            var an = new AssemblyName(typeSignature);
            AssemblyBuilder assemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(an, System.Reflection.Emit.AssemblyBuilderAccess.Run);
            ModuleBuilder moduleBuilder = assemblyBuilder.DefineDynamicModule("Dorneno.EvdaBex.Orm.Model");

            TypeBuilder tb = moduleBuilder.DefineType(typeSignature,
                    TypeAttributes.Public |
                    TypeAttributes.Class |
                    TypeAttributes.AutoClass |
                    TypeAttributes.AnsiClass |
                    TypeAttributes.BeforeFieldInit |
                    TypeAttributes.AutoLayout,
                    null);
            return tb;
        }

        /// <summary>
        /// Defines a public field, not a property with accessors, so reflection that asks for
        /// properties will not find these members.
        /// </summary>
        private static void CreateProperty(TypeBuilder tb, string propertyName, Type propertyType)
        {
            tb.DefineField(propertyName, propertyType, FieldAttributes.Public);
        }
    }
}
