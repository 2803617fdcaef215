namespace TORTEZA.SysMessagingItems.Sharepoint.Json_Classes
{
    /// <summary>
    /// Holds the namespace the scanner imports; nothing of it is used.
    /// </summary>
    internal static class JsonClasses
    {
    }
}
