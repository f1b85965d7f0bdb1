// Stands in for Netha.HI.Adapter, the outside adapter to the government Healthcare Identifiers (IHI/HPI)
// service, which can't be had here. GlobalInfo only builds the helper and hands HIDal the connection
// string; nothing else of it is called.
namespace Netha.HI.Adapter
{
    public class HIHelper
    {
        // The only caller passes "" and true for the last two; what they mean is not known from it.
        public HIHelper(string providerId, string prescriberNumber, string emptyText, bool alwaysTrue)
        {
        }
    }

    public class HIDal
    {
        private static readonly HIDal _instance = new HIDal();

        public static HIDal Instance
        {
            get { return _instance; }
        }

        public string Constr { get; set; }
    }
}
