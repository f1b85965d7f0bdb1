/*
 * Adds a DefaultPayer contact, loaded lazily by DefaultPayerGUID and cached until that GUID
 * changes.
 */
namespace Talmevik.Core.Dal
{
    public partial class ScheduleType
    {
        private Contact _defaultPayer;
        public Contact DefaultPayer
        {
            get 
            {
                // With no GUID the cache stays null, so each read checks again.
                if (_defaultPayer == null)
                {
                    if (DefaultPayerGUID.HasValue)
                        _defaultPayer = CoreCommon.Instance.GetById<Contact>(DefaultPayerGUID.Value);
                }

                return _defaultPayer;
            }
        }

        partial void OnDefaultPayerGUIDChanged()
        {
            // Clearing the cache makes the next read fetch the contact for the new GUID.
            _defaultPayer = null;
            OnPropertyChanged("DefaultPayer");
        }
    }
}
