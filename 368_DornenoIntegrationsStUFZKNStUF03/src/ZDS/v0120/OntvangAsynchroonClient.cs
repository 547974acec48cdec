namespace Dorneno.Integrations.StUFZKN.StUF0310.ZDS.v0120
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;

    /// <summary>
    ///  Client van de ZDS service
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class OntvangAsynchroonZDS0120Client : ClientBase<IOntvangAsynchroonZDS0120>, IOntvangAsynchroonZDS0120
    {
        /// <summary>
        /// Client van de ZDS service
        /// </summary>
        public OntvangAsynchroonZDS0120Client()
        {
        }

        /// <summary>
        /// Client van de ZDS service
        /// </summary>
        /// <param name="endpointConfigurationName"></param>
        public OntvangAsynchroonZDS0120Client(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// Client voor de ZDS
        /// </summary>
        /// <param name="endpointConfigurationName"></param>
        /// <param name="remoteAddress"></param>
        public OntvangAsynchroonZDS0120Client(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Client voor de ZDS
        /// </summary>
        /// <param name="endpointConfigurationName"></param>
        /// <param name="remoteAddress"></param>
        public OntvangAsynchroonZDS0120Client(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        /// <summary>
        /// Client voor de ZDS
        /// </summary>
        /// <param name="binding"></param>
        /// <param name="remoteAddress"></param> 
        public OntvangAsynchroonZDS0120Client(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public Dorneno.Integrations.StUF.ZKN.v0310.Bv03Response overdragenZaak_Di01(overdragenZaak_Di01Request request)
        {
            return this.Channel.overdragenZaak_Di01(request);
        }

        public Dorneno.Integrations.StUF.Bv03Bericht overdragenZaak_Di01(Dorneno.Integrations.StUF.ZDS.v0120.DI01_overdragenZaak di01_overdragenZaak)
        {
            overdragenZaak_Di01Request inValue = new overdragenZaak_Di01Request();
            inValue.overdragenZaak_Di01 = di01_overdragenZaak;
            return ((IOntvangAsynchroonZDS0120)(this)).overdragenZaak_Di01(inValue).Bv03Bericht;
        }
    }
}
