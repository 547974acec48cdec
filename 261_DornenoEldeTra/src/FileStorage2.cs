namespace Dorneno.EldeTra
{
}
