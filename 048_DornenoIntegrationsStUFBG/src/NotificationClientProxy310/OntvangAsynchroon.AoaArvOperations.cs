/*
 * Sends StUF BG 0310 request messages over SOAP/HTTP and hands back the Bv03Bericht reply element
 * for five operations, each usable as a blocking call or as a Begin/End pair, with four of them
 * also offering the event-based Async style. Every variant passes the single request object as a
 * one-element argument array to the SoapHttpClientProtocol base, which serializes it, posts it and
 * deserializes the reply. In the event style, the per-operation SendOrPostCallback field is
 * created on first use and reused afterwards, and the matching On…OperationCompleted method turns
 * the base class's completion data into that operation's Completed event.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310
{
	public partial class OntvangAsynchroon : System.Web.Services.Protocols.SoapHttpClientProtocol
	{
		
		/// <summary>
		/// Bare literal style puts the request object straight into the SOAP body as the aoaSh01
		/// element of the bg/0310 namespace, and reads the reply's Bv03Bericht element from the
		/// StUF0301 namespace as the return value; the first string is the SOAPAction header sent
		/// with the request.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/aoaSh01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
		public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht aoaSh01([System.Xml.Serialization.XmlElementAttribute("aoaSh01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.aoaSh01 aoaSh011) {
			// Invoke finds this operation's metadata by the method name, so the string must match
			// the name of the method it sits in; it blocks until the reply arrives, and a SOAP
			// fault comes back as a thrown SoapException.
			object[] results = this.Invoke("aoaSh01", new object[] {
						aoaSh011});
			// With one return element the result array holds exactly one item, so index 0 is the
			// deserialized reply.
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}
		
		/// <summary>
		/// Starts the same request without blocking; pass the returned IAsyncResult to EndaoaSh01
		/// to get the reply.
		/// </summary>
		public System.IAsyncResult BeginaoaSh01(Dorneno.Integrations.StUF.BG.v0310.aoaSh01 aoaSh011, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("aoaSh01", new object[] {
						aoaSh011}, callback, asyncState);
		}
		
		public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndaoaSh01(System.IAsyncResult asyncResult) {
			// EndInvoke waits if the call has not finished yet and rethrows any failure from the
			// request, so errors surface here rather than in BeginaoaSh01.
			object[] results = this.EndInvoke(asyncResult);
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}
		
		public void aoaSh01Async(Dorneno.Integrations.StUF.BG.v0310.aoaSh01 aoaSh011) {
			// Uses null as the user state, so completion args for calls made through this overload
			// carry no state to tell them apart.
			this.aoaSh01Async(aoaSh011, null);
		}
		
		/// <summary>
		/// userState is handed back unchanged in the completion args, which lets one handler match
		/// replies to overlapping calls.
		/// </summary>
		public void aoaSh01Async(Dorneno.Integrations.StUF.BG.v0310.aoaSh01 aoaSh011, object userState) {
			// The delegate is built once and kept in the field, so later calls reuse it instead of
			// allocating a new one each time.
			if ((this.aoaSh01OperationCompleted == null)) {
				this.aoaSh01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnaoaSh01OperationCompleted);
			}
			this.InvokeAsync("aoaSh01", new object[] {
						aoaSh011}, this.aoaSh01OperationCompleted, userState);
		}
		
		/// <summary>
		/// Runs when InvokeAsync finishes; arg is the base class's InvokeCompletedEventArgs
		/// carrying the raw result array, any error and the cancel flag.
		/// </summary>
		private void OnaoaSh01OperationCompleted(object arg) {
			// With no subscriber the outcome, including any error, is dropped without notice.
			if ((this.aoaSh01Completed != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The raw Results array is passed on unchanged, together with Error, Cancelled and
				// UserState, so the typed args can expose the reply.
				this.aoaSh01Completed(this, new aoaSh01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Same binding as aoaSh01, but for the aoaSh03 SOAPAction and body element; the reply is
		/// again a Bv03Bericht.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/aoaSh03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
		public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht aoaSh03([System.Xml.Serialization.XmlElementAttribute("aoaSh03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.aoaSh03 aoaSh031) {
			// As with aoaSh01, the name string must equal this method's name for Invoke to find
			// the operation.
			object[] results = this.Invoke("aoaSh03", new object[] {
						aoaSh031});
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}
		
		public System.IAsyncResult BeginaoaSh03(Dorneno.Integrations.StUF.BG.v0310.aoaSh03 aoaSh031, System.AsyncCallback callback, object asyncState) {
			// Pair with EndaoaSh03; the IAsyncResult ties the two calls together.
			return this.BeginInvoke("aoaSh03", new object[] {
						aoaSh031}, callback, asyncState);
		}
		
		public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndaoaSh03(System.IAsyncResult asyncResult) {
			// Blocks until done and rethrows any failure from the request.
			object[] results = this.EndInvoke(asyncResult);
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}
		
		public void aoaSh03Async(Dorneno.Integrations.StUF.BG.v0310.aoaSh03 aoaSh031) {
			this.aoaSh03Async(aoaSh031, null);
		}
		
		/// <summary>
		/// Same lazy callback setup and user-state handling as aoaSh01Async, kept in aoaSh03's own
		/// field and event.
		/// </summary>
		public void aoaSh03Async(Dorneno.Integrations.StUF.BG.v0310.aoaSh03 aoaSh031, object userState) {
			if ((this.aoaSh03OperationCompleted == null)) {
				this.aoaSh03OperationCompleted = new System.Threading.SendOrPostCallback(this.OnaoaSh03OperationCompleted);
			}
			this.InvokeAsync("aoaSh03", new object[] {
						aoaSh031}, this.aoaSh03OperationCompleted, userState);
		}
		
		private void OnaoaSh03OperationCompleted(object arg) {
			// No subscriber means the completed call's outcome is discarded.
			if ((this.aoaSh03Completed != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.aoaSh03Completed(this, new aoaSh03CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// The body element is named arvLk01 even though the .NET parameter type is spelled
		/// ARVLk01; the XmlElement name on the parameter, not the type name, sets what goes on the
		/// wire.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/arvLk01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
		public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht arvLk01([System.Xml.Serialization.XmlElementAttribute("arvLk01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.ARVLk01 arvLk011) {
			// Blocks for the reply; the name string must match this method's name.
			object[] results = this.Invoke("arvLk01", new object[] {
						arvLk011});
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}
		
		public System.IAsyncResult BeginarvLk01(Dorneno.Integrations.StUF.BG.v0310.ARVLk01 arvLk011, System.AsyncCallback callback, object asyncState) {
			// Non-blocking start; finish with EndarvLk01 using the returned IAsyncResult.
			return this.BeginInvoke("arvLk01", new object[] {
						arvLk011}, callback, asyncState);
		}
		
		public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndarvLk01(System.IAsyncResult asyncResult) {
			// Waits if needed and rethrows errors from the request.
			object[] results = this.EndInvoke(asyncResult);
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}
		
		public void arvLk01Async(Dorneno.Integrations.StUF.BG.v0310.ARVLk01 arvLk011) {
			this.arvLk01Async(arvLk011, null);
		}
		
		/// <summary>
		/// Caches the completion delegate on first use, then starts the call; the outcome comes
		/// back through arvLk01Completed.
		/// </summary>
		public void arvLk01Async(Dorneno.Integrations.StUF.BG.v0310.ARVLk01 arvLk011, object userState) {
			if ((this.arvLk01OperationCompleted == null)) {
				this.arvLk01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnarvLk01OperationCompleted);
			}
			this.InvokeAsync("arvLk01", new object[] {
						arvLk011}, this.arvLk01OperationCompleted, userState);
		}
		
		private void OnarvLk01OperationCompleted(object arg) {
			// Only raises the event when someone has subscribed.
			if ((this.arvLk01Completed != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.arvLk01Completed(this, new arvLk01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Body element arvSa01 in bg/0310, built from an ARVSa01 object; the reply is a
		/// Bv03Bericht as in the other operations.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/arvSa01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
		public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht arvSa01([System.Xml.Serialization.XmlElementAttribute("arvSa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.ARVSa01 arvSa011) {
			// Synchronous send; faults are thrown rather than returned.
			object[] results = this.Invoke("arvSa01", new object[] {
						arvSa011});
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}
		
		public System.IAsyncResult BeginarvSa01(Dorneno.Integrations.StUF.BG.v0310.ARVSa01 arvSa011, System.AsyncCallback callback, object asyncState) {
			// Start without blocking; EndarvSa01 collects the reply.
			return this.BeginInvoke("arvSa01", new object[] {
						arvSa011}, callback, asyncState);
		}
		
		public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndarvSa01(System.IAsyncResult asyncResult) {
			// Rethrows any failure from the request when the result is collected.
			object[] results = this.EndInvoke(asyncResult);
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}
		
		public void arvSa01Async(Dorneno.Integrations.StUF.BG.v0310.ARVSa01 arvSa011) {
			this.arvSa01Async(arvSa011, null);
		}
		
		/// <summary>
		/// Same lazy delegate setup as the other Async methods, using the arvSa01 field and event.
		/// </summary>
		public void arvSa01Async(Dorneno.Integrations.StUF.BG.v0310.ARVSa01 arvSa011, object userState) {
			if ((this.arvSa01OperationCompleted == null)) {
				this.arvSa01OperationCompleted = new System.Threading.SendOrPostCallback(this.OnarvSa01OperationCompleted);
			}
			this.InvokeAsync("arvSa01", new object[] {
						arvSa011}, this.arvSa01OperationCompleted, userState);
		}
		
		private void OnarvSa01OperationCompleted(object arg) {
			// Outcome is dropped unless a handler is attached.
			if ((this.arvSa01Completed != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.arvSa01Completed(this, new arvSa01CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Body element arvSa03, request type arvSa03; reply read as Bv03Bericht from StUF0301.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.egem.nl/StUF/sector/bg/0310/arvSa03", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
		[return: System.Xml.Serialization.XmlElementAttribute("Bv03Bericht", Namespace="http://www.egem.nl/StUF/StUF0301")]
		public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht arvSa03([System.Xml.Serialization.XmlElementAttribute("arvSa03", Namespace="http://www.egem.nl/StUF/sector/bg/0310")] Dorneno.Integrations.StUF.BG.v0310.arvSa03 arvSa031) {
			// Blocks until the reply is deserialized; the name string must match this method's
			// name.
			object[] results = this.Invoke("arvSa03", new object[] {
						arvSa031});
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}
		
		public System.IAsyncResult BeginarvSa03(Dorneno.Integrations.StUF.BG.v0310.arvSa03 arvSa031, System.AsyncCallback callback, object asyncState) {
			// Non-blocking start; pair with EndarvSa03.
			return this.BeginInvoke("arvSa03", new object[] {
						arvSa031}, callback, asyncState);
		}
		
		public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht EndarvSa03(System.IAsyncResult asyncResult) {
			// Waits if the call is still running and rethrows its error; index 0 below is the
			// single reply object.
			object[] results = this.EndInvoke(asyncResult);
			return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(results[0]));
		}
	}
}
