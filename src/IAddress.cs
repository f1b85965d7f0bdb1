/*
 * Address contract: StreetAddress is read-only, while Postcode, State and Suburb are settable.
 */
namespace Talmevik.Core.Dal
{
    public interface IAddress
    {
        string StreetAddress { get; }        
        string Postcode { get; set; }
        string State { get; set; }
        string Suburb { get; set; }
    }
}
