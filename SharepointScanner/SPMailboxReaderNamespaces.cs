// The namespaces SPScanner.cs imports; nothing of them is used.
namespace TORTEZA.SPMailboxReader.Common
{
}

namespace TORTEZA.SPMailboxReader.SPConstants
{
}
