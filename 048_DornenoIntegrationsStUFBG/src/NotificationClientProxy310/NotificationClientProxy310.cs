/*
 * Defines the completion-argument types for asynchronous web-service calls: a set of
 * near-identical classes that differ only in name. When a call started asynchronously finishes,
 * one of these objects is built from the call's raw results array together with its error,
 * cancellation flag and user state. The last three go straight to AsyncCompletedEventArgs. The
 * Result property checks that state first and only then casts element 0 of the array to
 * Bv03Bericht, so a typed answer is returned only for a call that ended without error or
 * cancellation.
 */
namespace Dorneno.Integrations.StUF.BG.NotificationClientProxy310 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class kozSa03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Raw values from the finished call. Result reads only element 0, and the array is kept as
        /// passed rather than copied.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only code in this assembly can build one. The exception, cancelled and
        /// userState arguments go to the base class, which exposes them as Error, Cancelled and
        /// UserState.
        /// </summary>
        internal kozSa03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Only the reference is stored, so later writes to the caller's array would show up
            // through Result.
            this.results = results;
        }
        
        /// <summary>
        /// Typed view of the call's answer. Callers should test Error and Cancelled before reading
        /// it, because on a failed or cancelled call the getter throws instead of returning.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Throws TargetInvocationException wrapping Error when Error is set, otherwise
                // InvalidOperationException when Cancelled is true, so the cast below runs only
                // for a completed call.
                this.RaiseExceptionIfNecessary();
                // Example: results { b } returns b, and results { null } returns null. An empty
                // array throws IndexOutOfRangeException, and an element that is not a Bv03Bericht
                // throws InvalidCastException.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class kozSh01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the call's outcome values by reference; only the first slot matters to Result.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The base constructor records the error, the cancellation flag and the caller's userState
        /// token, which lets a handler match this completion to the call that started it.
        /// </summary>
        internal kozSh01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // This guard must stay ahead of the cast: without it, a failed call with a null or
                // empty array would surface as a cast or index error instead of the real Error.
                this.RaiseExceptionIfNecessary();
                // Returns whatever object sits at index 0, cast to Bv03Bericht; a null element
                // yields null rather than throwing.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class kozSh03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Array of return values supplied at construction; it is never resized or replaced after
        /// that.
        /// </summary>
        private object[] results;
        
        internal kozSh03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // The stored array is not checked here, so a null or empty array only fails later,
            // when Result is read.
            this.results = results;
        }
        
        /// <summary>
        /// Reading this after a cancelled call raises InvalidOperationException, so handlers that
        /// allow cancellation should branch on Cancelled first.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Only index 0 is read; any further elements in the array are ignored.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class kwdLk01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Result values for this completion, kept as handed in.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Same shape as the other completion types here: the results array is kept locally and
        /// everything else belongs to AsyncCompletedEventArgs.
        /// </summary>
        internal kwdLk01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The getter does no caching, so every read repeats the error check and the cast.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // An error recorded at construction is rethrown wrapped in
                // TargetInvocationException; the original exception is its InnerException.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class kwdSa01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Return values of the call; element 0 is expected to hold a Bv03Bericht.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Passing a non-null exception here makes every later read of Result throw, whatever the
        /// array holds.
        /// </summary>
        internal kwdSa01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Gives the answer as a Bv03Bericht only when both Error and Cancelled show a normal
        /// completion.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // If both Error is set and Cancelled is true, the error wins, because it is
                // checked first.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class kwdSa03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Outcome array passed in when the call finished; the reference is kept as given.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal visibility keeps construction within this assembly; consumers only read the
        /// instance.
        /// </summary>
        internal kwdSa03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Typed accessor over results[0]; it throws for a failed or cancelled call instead of
        /// returning null.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Example: with Error null, Cancelled false and results { r }, this returns r
                // unchanged.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class kwdSh01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Call results by reference; Result reads slot 0 only.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// userState is carried through unchanged, so two calls in flight can be told apart by the
        /// token each was started with.
        /// </summary>
        internal kwdSh01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Throws rather than returning a default when the call did not complete normally.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Keeps a failed call's Error from being hidden behind a cast or index exception
                // further down.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class kwdSh03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Raw result values for the completion; never copied.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The exception, cancelled and userState arguments are stored by the base class and not
        /// touched again here.
        /// </summary>
        internal kwdSh03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Readers should check Error before using this value; otherwise the wrapped error escapes
        /// from the getter.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null array with a clean completion throws NullReferenceException here.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class kzaLk01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Values returned by the finished call, read only at index 0.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Nothing here validates the inputs; a mismatched array shows up only when Result is read.
        /// </summary>
        internal kzaLk01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the typed answer after confirming the call neither failed nor was cancelled.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Order matters: the error check must run before any access to the array.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class kzaSa01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the call's return values, kept exactly as supplied.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The base class keeps the error and cancellation state that Result relies on.
        /// </summary>
        internal kzaSa01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Repeated reads give the same object, since the array entry is not changed by this class.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Example: results { x } where x is a Bv03Bericht returns x; results { "text" }
                // throws InvalidCastException.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class kzaSa03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Result array captured at completion time.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Only code inside this assembly can supply the results array and completion state.
        /// </summary>
        internal kzaSa03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Exposes element 0 typed as Bv03Bericht, guarded by the base class state check.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Cancelled calls raise InvalidOperationException here, even when the array holds
                // a value.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class kzaSh01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Completion values by reference; slot 0 carries the answer.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The base constructor receives the three state values; this class adds only the array.
        /// </summary>
        internal kzaSh01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Getter throws on error or cancellation, so it is safe to read only inside a branch where
        /// both are ruled out.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // When Error is non-null, the thrown TargetInvocationException carries it as
                // InnerException.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class kzaSh03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Outcome array from the call, stored without copying.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// An empty results array is accepted here but makes Result throw IndexOutOfRangeException.
        /// </summary>
        internal kzaSh03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Typed access to the first returned value, available only after a normal completion.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Runs on every read, so a failed completion throws each time Result is read.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class lndLk01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Raw values returned when the call finished.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The error, cancellation flag and user token pass straight to AsyncCompletedEventArgs.
        /// </summary>
        internal lndLk01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Handlers should read Error and Cancelled before this property; it throws for either.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Casts without a type check, so a wrongly typed first element throws
                // InvalidCastException.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class lndSa01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Result values kept by reference; only index 0 is used.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Constructed only from within this assembly; consumers receive it read-only.
        /// </summary>
        internal lndSa01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the call's answer as a Bv03Bericht once the completion state checks pass.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Keeps the cast from running when there is no valid result to read.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class lndSa03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the finished call's return array as given.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// A non-null exception here puts the instance in the failed state that Result reports by
        /// throwing.
        /// </summary>
        internal lndSa03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// No fallback value: a failed or cancelled call never yields null from here, it throws.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Only element 0 counts; extra entries in the array have no effect.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class macLk01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Return values of the completed call, not copied.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Stores the array and leaves the error, cancellation and user state to the base class.
        /// </summary>
        internal macLk01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Typed answer for the call, guarded against failed and cancelled completions.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Throws TargetInvocationException for a recorded error, otherwise
                // InvalidOperationException when cancelled.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class macSa01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The call's raw outcome; element 0 is expected to be a Bv03Bericht.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// userState is kept so a handler can correlate this completion with the call that started
        /// it.
        /// </summary>
        internal macSa01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Reads results[0] freshly on each access; nothing is cached.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Must come before the cast so that the real failure, not a cast error, reaches
                // the caller.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class macSa03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Completion values kept exactly as passed in.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Nothing is validated at construction; problems with the array surface from Result.
        /// </summary>
        internal macSa03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the first result typed as Bv03Bericht, or throws if the call failed or was
        /// cancelled.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Example: results { null } on a clean completion returns null rather than
                // throwing.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class macSh01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Raw result array for this completion.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal constructor; the three state arguments go to AsyncCompletedEventArgs unchanged.
        /// </summary>
        internal macSh01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Check Error and Cancelled before reading; either one makes this getter throw.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null results array with a clean completion throws NullReferenceException here.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class macSh03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Values returned by the call, held by reference.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Same pattern as its siblings: only the results array is kept by this class.
        /// </summary>
        internal macSh03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Typed accessor that refuses to return anything for an unsuccessful call.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // When both an error and cancellation are recorded, the error is the one thrown.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class natLk01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Outcome array supplied at completion; index 0 holds the answer.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Only code inside this assembly can construct one.
        /// </summary>
        internal natLk01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Exposes the first returned value as a Bv03Bericht after the state check.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Example: an element of another type throws InvalidCastException instead of
                // returning null.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class natSa01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The call's raw results, stored as given.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Error, cancellation and user token are kept by the base class for Result's check.
        /// </summary>
        internal natSa01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Reading this is only meaningful after a completion with no error and no cancellation.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Surfaces the recorded failure before the array is touched.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class natSa03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Result values by reference; only slot 0 is read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// An empty array is not rejected here; Result throws IndexOutOfRangeException later.
        /// </summary>
        internal natSa03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the typed answer or throws; no default value is ever substituted.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unchecked cast, so it relies on element 0 being a Bv03Bericht or null.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nnpLk01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Return array from the finished call.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// userState passes through to UserState so handlers can tell overlapping calls apart.
        /// </summary>
        internal nnpLk01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Guarded typed view over the first result element.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // A cancelled call throws InvalidOperationException here, whatever the array
                // contains.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nnpSa01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Completion values, kept without copying.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The state arguments are handed to the base class and not inspected here.
        /// </summary>
        internal nnpSa01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Handlers should branch on Error and Cancelled first, since this throws for either.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // The error rethrown here is wrapped; inspect InnerException for the original.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nnpSa03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Raw outcome of the call, read only at index 0.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Construction is restricted to this assembly and does no validation.
        /// </summary>
        internal nnpSa03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Recomputed on every read: the state check and the cast both run each time.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Example: results { b, c } returns b; c is ignored.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nnpSh01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Return values stored by reference.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Base class keeps the error, cancellation flag and user token.
        /// </summary>
        internal nnpSh01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns results[0] as a Bv03Bericht only after a normal completion.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Prevents a failed call's missing or empty array from masking its Error.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nnpSh03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Results array captured when the call finished.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Any non-null exception passed here makes every read of Result throw.
        /// </summary>
        internal nnpSh03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Typed answer for the completed call; no fallback on failure.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null element yields null; a null array throws NullReferenceException.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class npsLk01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Raw values returned by the call, held as given.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal constructor; only the results array is kept by this class.
        /// </summary>
        internal npsLk01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Check Cancelled before reading, or be ready for InvalidOperationException.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Casts element 0 without a type test.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class npsSa01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The call's outcome array; slot 0 holds the answer.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Error, cancellation state and user token are stored by AsyncCompletedEventArgs.
        /// </summary>
        internal npsSa01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the typed result only when the call completed without error or cancellation.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Error is checked before Cancelled, so a failed call that was also cancelled
                // reports its error.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class npsSa03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Completion values stored by reference, never copied.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// No checks on the array here; faults show up when Result is read.
        /// </summary>
        internal npsSa03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Guarded accessor for the first returned value.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Example: with Error set, this line is never reached and nothing is cast.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class npsSh01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Return array supplied when the call finished.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// userState flows through to UserState unchanged.
        /// </summary>
        internal npsSh01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Throws for failed or cancelled calls rather than returning null.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Only index 0 is read; an empty array throws IndexOutOfRangeException.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class npsSh03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Raw results of the call, kept as passed.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The state arguments go to the base class; this class stores only the array.
        /// </summary>
        internal npsSh03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Typed result, available only after Error and Cancelled show a normal finish.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // The wrapped TargetInvocationException keeps the original failure as
                // InnerException.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class oprLk01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Outcome values by reference; slot 0 matters.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Only code in this assembly can build an instance.
        /// </summary>
        internal oprLk01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Reads and casts results[0] after the completion-state guard.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Must stay before the cast so that failures report their real cause.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class oprSa01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Return values of the finished call.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The error, cancellation flag and user token are kept by the base class for later checks.
        /// </summary>
        internal oprSa01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Handlers must rule out Error and Cancelled first; otherwise this getter throws.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Example: results { "x" } throws InvalidCastException because a string is not a
                // Bv03Bericht.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class oprSa03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Raw result array, stored without a copy.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Nothing is validated; a null array fails only on reading Result.
        /// </summary>
        internal oprSa03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the first returned value typed as Bv03Bericht, or throws.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // A cancelled completion throws InvalidOperationException from here.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class oprSh01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Call results held by reference; only index 0 is read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal constructor passing exception, cancelled and userState to the base class.
        /// </summary>
        internal oprSh01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The typed answer is never cached; each read repeats the check and the cast.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Rethrows a recorded error wrapped, before the array is touched.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class oprSh03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Completion values kept exactly as supplied.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// A non-null exception puts the instance in a state where Result always throws.
        /// </summary>
        internal oprSh03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Guarded accessor over results[0].
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null first element returns null; extra elements are ignored.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pndLk01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Raw return values of the finished call.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// userState is passed on so handlers can match this completion to its call.
        /// </summary>
        internal pndLk01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Check Error and Cancelled before reading this value.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Throws TargetInvocationException for an error, otherwise
                // InvalidOperationException if cancelled.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pndSa01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Result array held by reference; element 0 is the answer.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Construction is limited to this assembly and does not inspect its inputs.
        /// </summary>
        internal pndSa01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Returns the first result as a Bv03Bericht only for a normal completion.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Keeps index and cast failures from hiding the call's real Error.
                this.RaiseExceptionIfNecessary();
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pndSa03CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Outcome values stored as passed in.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The base class keeps the state that Result checks on every read.
        /// </summary>
        internal pndSa03CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Throws rather than returning null when the call failed or was cancelled.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Example: an empty array on a clean completion throws IndexOutOfRangeException.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class pndSh01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Raw results of the call, kept by reference.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal constructor; only the results array belongs to this class.
        /// </summary>
        internal pndSh01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Typed answer for the call, after the completion-state check.
        /// </summary>
        public Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht Result {
            get {
                // Error takes priority over cancellation when both are recorded.
                this.RaiseExceptionIfNecessary();
                // Casts element 0 with no type test; a wrong type throws InvalidCastException.
                return ((Dorneno.Integrations.StUF.BG.v0310.Bv03Bericht)(this.results[0]));
            }
        }
    }
}
