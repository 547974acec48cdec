namespace Dorneno.Kcs.Phone.Mitel.AdvCCService {
    
    /// <summary>The members of the generated client that its pieces call and none of them holds.</summary>
    public partial class StandardCCService {
        
        public void advGetACD2PathDescriptionAsync(advGetACD2PathDescription advGetACD2PathDescription1, object userState) {
            if ((this.advGetACD2PathDescriptionOperationCompleted == null)) {
                this.advGetACD2PathDescriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnadvGetACD2PathDescriptionOperationCompleted);
            }
            this.InvokeAsync("advGetACD2PathDescription", new object[] {
                        advGetACD2PathDescription1}, this.advGetACD2PathDescriptionOperationCompleted, userState);
        }
        
        private void OnadvGetACD2PathDescriptionOperationCompleted(object arg) {
            if ((this.advGetACD2PathDescriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.advGetACD2PathDescriptionCompleted(this, new advGetACD2PathDescriptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
