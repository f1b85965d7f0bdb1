/*
 * Turns the nullable numeric IntervalType into a unit word for display.
 */
namespace Talmevik.Core.Dal {
    public partial class ReminderReasonEx {
        public string IntervalTypeName {
            get {
                if (!IntervalType.HasValue)
                    return string.Empty;

                // Only 0 and 1 have their own labels; any other value, such as 5, shows as Years.
                switch (IntervalType) {
                    case 0:
                        return "Days";
                    case 1:
                        return "Months";
                    default:
                        return "Years";
                }
            }
        }
    }
}
