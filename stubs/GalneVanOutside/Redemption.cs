// Stands in for Redemption (Interop.Redemption, the COM library for Outlook's MAPI): only the two interfaces GalneVan casts to.
// The class itself is created through COM (Type.GetTypeFromCLSID + Activator.CreateInstance), which fails on a machine
// without Redemption, so nothing here is ever instantiated.
namespace Redemption
{
    /// <summary>The RDOSession COM interface: only Profiles is used.</summary>
    public interface RDOSession
    {
        RDOProfiles Profiles { get; }
    }

    /// <summary>The list of Outlook (MAPI) profiles: only Count is used.</summary>
    public interface RDOProfiles
    {
        int Count { get; }
    }
}
