namespace Talmevik.ClinicalLinkHelper
{
    /// <summary>
    /// ATSI codes of Patient.ATSI (LookupList.ATSIList; 0 is "Not Asked").
    /// </summary>
    public enum ATSIType
    {
        Yes = 1,
        TorresStrait = 2,
        Both = 3,
        No = 4
    }

    /// <summary>
    /// Fields of one ASCII2 patient record of patients.in / transfer.out; PatientFileInfoExportingHelper
    /// fills them and writes them out in fixed widths.
    /// </summary>
    public class PatientAscii2Object
    {
        public string UR_NO { get; set; }
        public string TITLE { get; set; }
        public string SURNAME { get; set; }
        public string FIRSTNAME { get; set; }
        public string ADDRESS { get; set; }
        public string CITY { get; set; }
        public string POSTCODE { get; set; }
        public string DOB { get; set; }
        public string MC_NO { get; set; }
        public string MC_INDEX { get; set; }
        public string PENS_NO { get; set; }
        public string DVA_NO { get; set; }
        public string H_PHONE { get; set; }
        public string W_PHONE { get; set; }
        public string CODE { get; set; }
        public string SEX { get; set; }
        public string S_NET { get; set; }
        public string RECORD_NO { get; set; }
        public string LINK_TO { get; set; }
        public string LINKCODE { get; set; }
    }

    /// <summary>
    /// An ASCII3 record: the ASCII2 fields followed by these.
    /// </summary>
    public class PatientAscii3Object : PatientAscii2Object
    {
        public string EMAIL { get; set; }
        public string REFDOCTOR { get; set; }
        public string REFDATE { get; set; }
        public string REFCODE { get; set; }
        public string INSNO { get; set; }
        public string INSCO { get; set; }
        public string DECEASED { get; set; }
        public string ATSI { get; set; }
        public string MOBILE { get; set; }
    }
}
