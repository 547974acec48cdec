namespace Dorneno.SydaFen {
    
    
    public partial class DirectConfig {
    }
}
