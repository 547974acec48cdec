namespace My {
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.ComponentModel.Design;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic.Devices;
    using Microsoft.VisualBasic.ApplicationServices;
    using Microsoft.VisualBasic.Logging;
    using Microsoft.VisualBasic.MyServices;
    using Microsoft.VisualBasic.MyServices.Internal;
    using System.Web;
    using System.Web.Profile;
    using System.Web.SessionState;
    
    [GeneratedCodeAttribute("MyTemplate", "14.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    internal class MyComputer : Microsoft.VisualBasic.Devices.ServerComputer {
        
        [DebuggerHiddenAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public MyComputer() : 
                base() {
        }
    }
    
    [StandardModuleAttribute()]
    [GeneratedCodeAttribute("MyTemplate", "14.0.0.0")]
    [HideModuleNameAttribute()]
    internal sealed class MyProject {
        
        private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();
        
        private static readonly ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.WebUser> m_UserObjectProvider = new ThreadSafeObjectProvider<Microsoft.VisualBasic.ApplicationServices.WebUser>();
        
        private static readonly ThreadSafeObjectProvider<Microsoft.VisualBasic.Logging.AspLog> m_LogObjectProvider = new ThreadSafeObjectProvider<Microsoft.VisualBasic.Logging.AspLog>();

        [HelpKeyword("My.Computer")]
        internal static MyComputer Computer {
            [DebuggerHidden()]
            get {
                return MyProject.m_ComputerObjectProvider.GetInstance;
            }
        }
        
        [HelpKeyword("My.User")]
        internal static Microsoft.VisualBasic.ApplicationServices.WebUser User {
            [DebuggerHidden()]
            get {
                return MyProject.m_UserObjectProvider.GetInstance;
            }
        }

        [HelpKeyword("My.Request")]
        internal static System.Web.HttpRequest Request {
            [DebuggerHidden()]
            get {
                return System.Web.HttpContext.Current?.Request;
            }
        }

        [HelpKeyword("My.Response")]
        internal static System.Web.HttpResponse Response {
            [DebuggerHidden()]
            get {
                return System.Web.HttpContext.Current?.Response;
            }
        }

        [HelpKeyword("My.Application.Log")]
        internal static Microsoft.VisualBasic.Logging.AspLog Log {
            [DebuggerHidden()]
            get {
                return MyProject.m_LogObjectProvider.GetInstance;
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [ComVisibleAttribute(false)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new() {
            
            private readonly ContextValue<T> m_Context;
            
            [DebuggerHidden()]
            [EditorBrowsableAttribute(EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider() : 
                    base() {
                this.m_Context = new ContextValue<T>();
            }
            
            internal T GetInstance {
                [DebuggerHidden()]
                get {
                    T Value = this.m_Context.Value;
                    if ((Value == null)) {
                        Value = new T();
                        this.m_Context.Value = Value;
                    }
                    return Value;
                }
            }
        }
    }
}
