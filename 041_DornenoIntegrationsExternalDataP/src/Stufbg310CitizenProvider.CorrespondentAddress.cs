namespace Dorneno.Integrations.ExternalData.Provider
{
    using StUF.BG.v0310;

    public partial class Stufbg310CitizenProvider
    {
        /// <summary>
        /// Creates the correspondence address the scope asks for: its place and postcode,
        /// each sent as an empty (nil) element.
        /// </summary>
        /// <returns>the correspondence address.</returns>
        private static CorrespondentieAdresGrpbasis CreateCorrespondentAddress()
        {
            return new CorrespondentieAdresGrpbasis
                       {
                           wplwoonplaatsNaam = new NaamgevingObjecte { xsiNilSpecified = true },
                           postcode = new Postcodee { xsiNilSpecified = true }
                       };
        }
    }
}
