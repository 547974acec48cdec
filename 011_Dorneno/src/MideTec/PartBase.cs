namespace MideTec
{
    using Dorneno.SydaFen;

    /// <summary>
    /// A web part of the MideTec start page that is told when its settings change.
    /// </summary>
    public interface IMideTecPart
    {
        void ConfigurationChanged();
    }

    /// <summary>
    /// Base of the MideTec web parts: the site's web part, which applies nothing when its settings change.
    /// </summary>
    public abstract class PartBase : MideTecPartBase
    {
        public virtual void ConfigurationChanged()
        {
        }
    }
}
