/*
 * Holds the bank account search values a UI form binds to. The text fields start empty and
 * Archived starts false. The auto-properties raise no change events themselves, so a caller must
 * call NotifyChanged after setting one.
 */
using System.ComponentModel;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// This dataclass used to data binding with UI
    /// </summary>
    public class BankAccountSearchCriteria : INotifyPropertyChanged
    {
        public string AccountName { get; set; }
        public string AccountNum { get; set; }
        public string BSB { get; set; }
        /// <summary>
        /// Nullable, so a bound control can leave it unset as well as true or false; the
        /// constructor sets false.
        /// </summary>
        public bool? Archived { get; set; }

        public BankAccountSearchCriteria()
        {
            this.AccountName = string.Empty;
            this.AccountNum = string.Empty;
            this.BSB = string.Empty;
            this.Archived = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name only when a handler is attached.
        /// </summary>
        public void NotifyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }
    }
}
