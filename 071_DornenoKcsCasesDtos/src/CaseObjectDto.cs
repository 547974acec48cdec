using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Cases.Dtos
{
    /// <summary>
    /// An object which is related to the case, i.e. something like an address.
    /// 
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class CaseObjectDto : BaseDto
    {
        /// <summary>
        /// The identifier of the object. This property can be directly passed to <see cref="Case.Case_GetObject"/>.
        /// </summary>
        public string ObjectId;

        /// <summary>
        /// The type of the object (e.g. address). Together with <see cref="ObjectSourceId"/>, http requests can be made to retrieve the actual object
        /// and additional information about it.
        /// </summary>
        public string ObjectType;
        /// <summary>
        /// Holds realtime information about the case object. This property is SELF INTERPRETING by nature. In other words, 
        /// this element holds a live object based on the information contained in both ObjectType and ObjectSourceId. 
        /// For example, if the ObjectType is "Adres", the this property will hold a <see cref="AddressDto"/>
        /// Other examples are "PersoonDomeinEntiteit", "MedewerkerDomeinEntiteit", etc 
        /// </summary>
        public BaseDto ObjectItem;

        /// <summary>
        /// Holds realtime information about the case object
        /// </summary>
        public string ObjectInfo;
    }
}
