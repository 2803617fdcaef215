using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>Extra properties of a folder or document.</summary>
    [Serializable]
    public class ProeprtyData
    {
    }
}

namespace TORTEZA.SysMessagingItems.Attachments
{
}
