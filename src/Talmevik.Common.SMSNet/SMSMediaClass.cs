namespace Talmevik.Common.SMSNet
{
    /// <summary>
    /// The SMS gateway the calling program sets on CoreCommon.SMSProvider.
    /// </summary>
    public class SMSMediaClass
    {
    }
}
