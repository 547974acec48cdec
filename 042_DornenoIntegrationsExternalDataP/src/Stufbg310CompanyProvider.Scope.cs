namespace Dorneno.Integrations.ExternalData.Provider
{
    using StUF.BG.v0310;

    public partial class Stufbg310CompanyProvider
    {
        /// <summary>
        /// Creates the correspondence address the scope asks for: its place and postcode,
        /// each sent as an empty (nil) element.
        /// </summary>
        private static CorrespondentieAdresGrpbasis CreateCorrespondentAddress()
        {
            return new CorrespondentieAdresGrpbasis
                       {
                           wplwoonplaatsNaam = new NaamgevingObjecte { xsiNilSpecified = true },
                           postcode = new Postcodee { xsiNilSpecified = true }
                       };
        }

        /// <summary>
        /// Creates the owner relation of the MAC scope: the owner (RPS) with its validity.
        /// </summary>
        private MACRPSbasis CreateheeftAlsEigenaar()
        {
            return new MACRPSbasis
                       {
                           gerelateerde = new RPSbasis { entiteittype = "RPS" }
                       };
        }
    }
}
