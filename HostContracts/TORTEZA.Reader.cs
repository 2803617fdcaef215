namespace TORTEZA.Reader
{
    /// <summary>A reader a host creates through a reader factory (the SharePoint factory creates none of this kind).</summary>
    public interface IReader
    {
    }
}
