/*
 * Holds the business search values a UI form binds to, with name, ACN and ABN starting empty and
 * Archived starting false. Setters raise nothing, so change events come only from explicit
 * NotifyChanged calls.
 */
using System.ComponentModel;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// This dataclass used to data binding with UI
    /// </summary>
    public class BusinessSearchCriteria : INotifyPropertyChanged
    {
        public string Name { get; set; }
        public string ACN { get; set; }
        public string ABN { get; set; }
        /// <summary>
        /// Nullable so a binding can carry an unset state; the constructor sets false.
        /// </summary>
        public bool? Archived { get; set; }

        public BusinessSearchCriteria()
        {
            this.Name = string.Empty;
            this.ACN = string.Empty;
            this.ABN = string.Empty;
            this.Archived = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }
    }
}
