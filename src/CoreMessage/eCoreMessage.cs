/*
 * Lists the core message kinds, such as new and edited invoices, receipts and visits, patient
 * arrival and departure, and appointment changes.
 */
namespace Talmevik.Core.Dal.CoreMessage
{
    public enum eCoreMessage
    {
        /// <summary>
        /// Values count up from 0 in declaration order, so ReceiptAdjusted is 19; inserting a
        /// member shifts every later value.
        /// </summary>
        NewInvoice,

        EditInvoice,

        NewReceipt,

        EditReceipt,

        NewImm,

        EditImm,

        NewDeposit,

        ShowHistory,

        NewVisit,

        EditVisit,

        PatientLeaving,

        PatientLeft,

        PatientArriving,

        AppointmentAdded,

        AppointmentChanged,

        JumpToAppointment,

        InvoiceAdded,

        InvoiceChanged,

        ReceiptAdded,

        ReceiptAdjusted
    }
}
