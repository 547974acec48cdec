/*
 * Empty marker type that does not derive from Message, so InstantiateFrom cannot take it.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Messages {
    [Serializable]
    [Schema(ClassType.Message)]
    public class StartupRequest {
        public StartupRequest() {
            
        }
    }
}
