/*
 * Declares an interface with no members, so implementing it requires nothing.
 */
namespace Talmevik.EFExtension
{
    public interface IArchiveObject
    {
    }
}
