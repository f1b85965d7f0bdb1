/*
 * Names the lookup lists, such as gender, state, card types and marital status; None is 0, the
 * default.
 */
namespace Talmevik.Core.Dal
{
    public enum eLookup
    {
        None,

        Gender,

        ATSI,

        State,

        Period,

        VeteranCard,

        SafetyCard,

        PharmacyCard,

        PensionCard,

        ResidentialAddressType,

        Sexuality,

        MaritalStatus,
        
        AccuracyCode
    }
}
