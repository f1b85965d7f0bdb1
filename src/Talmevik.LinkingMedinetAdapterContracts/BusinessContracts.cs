/*
 * One service method takes a business address whose linked GUID can be set.
 */
using Talmevik.LinkingMedinetAdapterContracts.DataContracts;

namespace Talmevik.LinkingMedinetAdapterContracts.BusinessContracts
{
    public interface ILinkingBusinessAddressService
    {
        void UpdateBusinessAddressInfo(ILinkingBusinessAddress businessAddress);
    }
}
