// Stands in for Domino (Interop.Domino, Lotus Notes' COM library): only the NotesSession interface GalneVan casts to.
// GalneVan loads the real interop assembly from the program's Assembly\<version>\ folder and creates its NotesSessionClass;
// without Lotus Notes that load fails, so nothing here is ever instantiated.
namespace Domino
{
    /// <summary>The NotesSession COM interface: only Initialize is used.</summary>
    public interface NotesSession
    {
        void Initialize(string p_strPassword);
    }
}
