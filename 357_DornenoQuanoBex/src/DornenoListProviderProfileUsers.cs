namespace Dorneno.QuanoBex
{
    // ==============================================================================
    //
    // User details provider
    //
    // ==============================================================================
    internal class DornenoListProviderProfileUsers : DornenoListProviderUsers
    {	
    }
}
