namespace Talmevik.Core.Dal
{
    public partial class AccountingCategory
    {
    }
}
