/*
 * Turns patients into fixed-width ASCII records and writes them to transfer.out in the folder set
 * by GlobalInfo.TransferDotOutFilePath. ExportToFilePatientInfo drives the flow:
 * GeneratePatientInfo maps each Patient to a PatientAscii2Object, or to a PatientAscii3Object for
 * the extended layout, and GeneratePatientInfoString packs each object into one line through
 * GetFixedWidthFieldValue. The lines are grouped into batches and written to the file. If the file
 * stays locked through three one-second retries, the records go to a timestamped file in a temp
 * subfolder instead. Patients marked deleted always get link code "D".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Talmevik.Core.Dal;
using Talmevik.ClinicalLinkHelper;

namespace Talmevik.Core.Dal.Controllers
{
    /// <summary>
    /// Holds only static members and keeps no state between calls, so each export works from its
    /// arguments and GlobalInfo settings.
    /// </summary>
    public class PatientFileInfoExportingHelper
    {
        #region Properties

        /// <summary>
        /// File name joined to the folder from GetPatientsDotInPath to form the default output
        /// path.
        /// </summary>
        public const string LinkFilesProccessor_TransferDotOut = "transfer.out";
        #endregion Properties

        #region Public methods

        /// <summary>
        /// Check whether the file is unavailable.
        /// </summary>
        /// <param name="filename">Path of the File.</param>
        /// <param name="bThrowException">Flag to throw exception if there is any.</param>
        /// <returns></returns>
        public static bool IsFileLocked(string filename, bool bThrowException = false)
        {
            bool bIsException = false;
            try
            {
                // Opens with exclusive sharing and closes at once; because of OpenOrCreate, a
                // missing file is created by this check itself.
                File.Open(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None).Close();
            }
            catch (IOException ex)
            {
                // Only IOException is caught; other exceptions, such as
                // UnauthorizedAccessException, pass up whatever the flag says.
                if (bThrowException)
                {
                    throw ex;
                }
                bIsException = true;
            }
            return bIsException;
        }

        /// <summary>
        /// Returns null when the link file processor is off and an empty string when no path is
        /// set. Otherwise it returns the trimmed path with a trailing backslash, so "C:\Link"
        /// becomes "C:\Link\" while "C:\Link\" is left as is.
        /// </summary>
        public static string GetPatientsDotInPath()
        {
            if (!GlobalInfo.EnableLinkFileProcessor)
            {
                return null;
            }
            var linkFilesProccessorTransferDotOutFilePath = GlobalInfo.TransferDotOutFilePath;
            var transferDotOutPath = string.Empty;
            if (linkFilesProccessorTransferDotOutFilePath != null)
            {
                transferDotOutPath = linkFilesProccessorTransferDotOutFilePath.ToString().Trim();
                if (transferDotOutPath != string.Empty && transferDotOutPath.LastIndexOf("\\") != transferDotOutPath.Length - 1)
                    transferDotOutPath += "\\";
            }
            return transferDotOutPath;
        }

        /// <summary>
        /// appendIfExist is passed to StreamWriter, so by default records are added after existing
        /// content and false overwrites the file. Nothing touches the disk when there are no
        /// patients or no non-blank lines.
        /// </summary>
        public static void ExportToFilePatientInfo(IList<Patient> patients, bool isAscii3, string linkCode, bool appendIfExist = true)
        {
            if (patients == null || !patients.Any())
            {
                return;
            }
            try
            {
                var ascii2Objects = GeneratePatientInfo(patients, isAscii3, linkCode);
                if (ascii2Objects != null && ascii2Objects.Any())
                {
                    IList<string> allAscii2ObjectsStrings = new List<string>();//Counts only the actual number of lines sent instead of all the patients in the file
                    string patientListString = string.Empty;
                    for (var i = 0; i < ascii2Objects.Count; i++)
                    {
                        var ascii2Object = ascii2Objects[i];
                        var ascii2ObjectString = GeneratePatientInfoString(ascii2Object);
                        if (!string.IsNullOrWhiteSpace(ascii2ObjectString))
                        {
                            patientListString += ascii2ObjectString + "\r\n";
                            // Flushes a batch after index 10, 20, 30 and so on, where i counts
                            // every object including blank ones. With 25 patients the batches hold
                            // indexes 0–10 and 11–20, and the check below adds 21–24.
                            if (i > 0 && i % 10 == 0)
                            {
                                allAscii2ObjectsStrings.Add(patientListString);
                                patientListString = string.Empty;
                            }

                        }
                    }
                    // Adds the last partial batch that the modulo check did not flush.
                    if (!string.IsNullOrWhiteSpace(patientListString))
                    {
                        allAscii2ObjectsStrings.Add(patientListString);
                    }
                    if (allAscii2ObjectsStrings.Any())
                    {
                        var transferDotOutPath = GetPatientsDotInPath();

                        // When GetPatientsDotInPath returns null, string concatenation treats it
                        // as empty, so the path becomes the bare file name relative to the working
                        // directory.
                        var outputFilePath = transferDotOutPath + LinkFilesProccessor_TransferDotOut;
                        var timeOut = 0;
                        // Waits up to three times, one second each, while another process holds
                        // the file.
                        while (IsFileLocked(outputFilePath) && timeOut < 3)
                        {
                            ++timeOut;
                            Thread.Sleep(1000);
                        }

                        if (timeOut >= 3)
                        {
                            var dtNow = DateTime.Now;
                            // The fallback name combines a 12-hour clock time with its AM/PM
                            // marker and DateTime.Ticks; the temp folder must already exist, or
                            // StreamWriter throws DirectoryNotFoundException.
                            outputFilePath = $"{transferDotOutPath}temp\\transfer_{string.Format("{0:yyyy-MM-dd_hh-mm-ss-tt}", dtNow)}_{dtNow.Ticks}.out";
                            // If that name is taken, a fresh DateTime.Now gives a new tick count;
                            // the second name is not checked again.
                            if (File.Exists(outputFilePath))
                            {
                                dtNow = DateTime.Now;
                                outputFilePath = $"{transferDotOutPath}temp\\transfer_{string.Format("{0:yyyy-MM-dd_hh-mm-ss-tt}", dtNow)}_{dtNow.Ticks}.out";
                            }
                        }
                        // Every batch goes through one ASCII writer, and each batch already ends
                        // with CRLF; characters outside ASCII are written as '?'.
                        using (var writer = new StreamWriter(outputFilePath, appendIfExist, Encoding.ASCII))
                        {

                            foreach (var ascii2ObjectString in allAscii2ObjectsStrings)
                            {
                                writer.Write(ascii2ObjectString);
                            }
                        }
                    }

                }
            }
            catch (Exception exception)
            {
                throw exception;
            }

        }

        /// <summary>
        /// Generate output string:
        /// Specs: CLS_Patient_Inbound_Interface_Specification_V1_2_0
        /// </summary>
        private static string GeneratePatientInfoString(PatientAscii2Object ascii2Object)
        {
            // A null object yields null, which the caller treats as blank and drops.
            if (ascii2Object == null)
            {
                return null;
            }



            #region Patient Info

            // Fields are concatenated in fixed order at fixed widths, so the base record is always
            // 258 characters and the ASCII3 record 505; changing a width or the order shifts every
            // later field for the reader.
            var ret = string.Empty;
            ret += GetFixedWidthFieldValue(ascii2Object.UR_NO, 9);
            ret += GetFixedWidthFieldValue(ascii2Object.TITLE, 5);
            ret += GetFixedWidthFieldValue(ascii2Object.SURNAME, 30);
            ret += GetFixedWidthFieldValue(ascii2Object.FIRSTNAME, 30);
            ret += GetFixedWidthFieldValue(ascii2Object.ADDRESS, 40);
            ret += GetFixedWidthFieldValue(ascii2Object.CITY, 25);
            ret += GetFixedWidthFieldValue(ascii2Object.POSTCODE, 4);
            ret += GetFixedWidthFieldValue(ascii2Object.DOB, 10);

            ret += GetFixedWidthFieldValue(ascii2Object.MC_NO, 12);
            ret += GetFixedWidthFieldValue(ascii2Object.MC_INDEX, 1);
            ret += GetFixedWidthFieldValue(ascii2Object.PENS_NO, 14);
            ret += GetFixedWidthFieldValue(ascii2Object.DVA_NO, 14);
            ret += GetFixedWidthFieldValue(ascii2Object.H_PHONE, 14);
            ret += GetFixedWidthFieldValue(ascii2Object.W_PHONE, 14);
            ret += GetFixedWidthFieldValue(ascii2Object.CODE, 1);
            ret += GetFixedWidthFieldValue(ascii2Object.SEX, 1);

            ret += GetFixedWidthFieldValue(ascii2Object.S_NET, 14);
            ret += GetFixedWidthFieldValue(ascii2Object.RECORD_NO, 10);
            ret += GetFixedWidthFieldValue(ascii2Object.LINK_TO, 9);//leave it empty for standard link
            ret += GetFixedWidthFieldValue(ascii2Object.LINKCODE, 1);
            #endregion Patient Info

            // The extended fields are added only when the runtime type is PatientAscii3Object,
            // which GeneratePatientInfo creates when isAscii3 is true.
            if (ascii2Object is PatientAscii3Object)
            {
                var ascii3Object = ascii2Object as PatientAscii3Object;
                ret += GetFixedWidthFieldValue(ascii3Object.EMAIL, 100);
                ret += GetFixedWidthFieldValue(ascii3Object.REFDOCTOR, 50);
                ret += GetFixedWidthFieldValue(ascii3Object.REFDATE, 10);
                ret += GetFixedWidthFieldValue(ascii3Object.REFCODE, 2);
                ret += GetFixedWidthFieldValue(ascii3Object.INSNO, 20);
                ret += GetFixedWidthFieldValue(ascii3Object.INSCO, 40);
                ret += GetFixedWidthFieldValue(ascii3Object.DECEASED, 10);
                ret += GetFixedWidthFieldValue(ascii3Object.ATSI, 1);
                ret += GetFixedWidthFieldValue(ascii3Object.MOBILE, 14);
            }
            return ret;
        }

        /// <summary>
        /// Pads with spaces on the right or truncates so the result is exactly fieldWidth
        /// characters. For example, ("AB", 5) gives "AB   ", ("ABCDEFG", 5) gives "ABCDE", and a
        /// width of zero or less gives an empty string.
        /// </summary>
        private static string GetFixedWidthFieldValue(string input, int fieldWidth)
        {
            if (fieldWidth <= 0)
            {
                return string.Empty;
            }
            // Null or empty input becomes a run of fieldWidth spaces, so missing values still hold
            // their columns.
            if (string.IsNullOrEmpty(input))
            {
                input = string.Empty;
                while (input.Length < fieldWidth)
                {
                    input += " ";
                }
            }
            if (input.Length > fieldWidth)
            {
                return input.Substring(0, fieldWidth);
            }

            while (input.Length < fieldWidth)
            {
                //fill with spaces
                input += " ";
            }
            return input;
        }
        #endregion Public methods

        #region Private methods
        /// <summary>
        /// Returns null for a null list and an empty list for no patients; otherwise it returns one
        /// object per patient, in the same order.
        /// </summary>
        private static IList<PatientAscii2Object> GeneratePatientInfo(IList<Patient> patients, bool isAscii3 = false, string linkCode = "U")
        {
            if (patients == null)
            {

                return null;
            }

            if (!patients.Any())
            {
                return new List<PatientAscii2Object>();
            }
            IList<PatientAscii2Object> ascii2Objects = new List<PatientAscii2Object>();
            foreach (var patient in patients)
            {
                if (isAscii3)
                {
                    // A patient counts as deleted only when both DeletedDate and DeletedGUID are
                    // set; such a patient gets link code "D", and any other patient gets the
                    // caller's code.
                    ascii2Objects.Add(GenerateOrUpdateAscii3Object(null, patient, patient.DeletedDate.HasValue && patient.DeletedGUID.HasValue ? "D": linkCode));
                }
                else
                {
                    ascii2Objects.Add(GenerateOrUpdateAscii2Object(null, patient, patient.DeletedDate.HasValue && patient.DeletedGUID.HasValue ? "D" : linkCode));
                }
            }
            return ascii2Objects;
        }

        #region GenerateOrUpdate PatientAscii2Object

        /// <summary>
        /// Fills the given object, or a new one when null, so GenerateOrUpdateAscii3Object can set
        /// the shared base fields on its derived object; returns null for a null patient.
        /// </summary>
        private static PatientAscii2Object GenerateOrUpdateAscii2Object(PatientAscii2Object ascii2Object, Patient patient, string linkCode = "U")
        {
            if (patient == null)
            {
                return null;
            }
            if (ascii2Object == null)
            {
                ascii2Object = new PatientAscii2Object();
            }
            ascii2Object.UR_NO = patient.UR_NO.ToString();
            ascii2Object.TITLE = patient.Title ?? string.Empty;
            ascii2Object.SURNAME = patient.SurName ?? string.Empty;
            ascii2Object.FIRSTNAME = patient.FirstName ?? string.Empty;
            // Address fields are left untouched when there is no resident address, so on a new
            // object they stay null and are padded to blanks later.
            if (patient.ResidentAddress != null)
            {
                ascii2Object.ADDRESS = patient.ResidentAddress.Address1 ?? string.Empty;
                ascii2Object.CITY = patient.ResidentAddress.Suburb ?? string.Empty;
                ascii2Object.POSTCODE = patient.ResidentAddress.Postcode ?? string.Empty;
            }

            // Dates use dd/MM/yyyy, exactly the 10 characters the DOB field allows.
            ascii2Object.DOB = patient.Dob != null ? ((DateTime)patient.Dob).ToString("dd/MM/yyyy") : string.Empty;
            ascii2Object.MC_NO = (patient.MedicareCard != null && !string.IsNullOrEmpty(patient.MedicareCard.Code)) ? patient.MedicareCard.Code : string.Empty;
            // The Medicare order number is written as text, so 2 becomes "2" for the one-character
            // index field; it is blank when there is no card or no order.
            ascii2Object.MC_INDEX = patient.MedicareCard != null ? (patient.MedicareCard.Order.HasValue ? patient.MedicareCard.Order.ToString() : string.Empty) : string.Empty;
            ascii2Object.PENS_NO = (patient.PensionCard != null && !string.IsNullOrEmpty(patient.PensionCard.Code)) ? patient.PensionCard.Code : string.Empty;
            ascii2Object.DVA_NO = (patient.VeteranCard != null && !string.IsNullOrEmpty(patient.VeteranCard.Code)) ? patient.VeteranCard.Code : string.Empty;
            ascii2Object.H_PHONE = patient.HomePhone ?? string.Empty;
            ascii2Object.W_PHONE = patient.WorkPhone ?? string.Empty;
            ascii2Object.CODE = string.Empty;
            // Only male, m, female and f, in any case, are kept, and the raw value is stored;
            // because SEX is one character wide, "Female" is written as "F" and "male" as "m".
            if (patient.Gender == null || (!patient.Gender.Equals("male", StringComparison.OrdinalIgnoreCase) && !patient.Gender.Equals("m", StringComparison.OrdinalIgnoreCase)
                                                                            && !patient.Gender.Equals("female", StringComparison.OrdinalIgnoreCase) && !patient.Gender.Equals("f", StringComparison.OrdinalIgnoreCase)))
            {
                ascii2Object.SEX = string.Empty;
            }
            else
            {
                ascii2Object.SEX = patient.Gender;
            }

            ascii2Object.S_NET = patient.SafetyNetCard != null && !string.IsNullOrEmpty(patient.SafetyNetCard.Code) ? patient.SafetyNetCard.Code : string.Empty;
            ascii2Object.RECORD_NO = patient.FileNum ?? string.Empty;
            ascii2Object.LINK_TO = string.Empty; //leave it empty for standard link
            ascii2Object.LINKCODE = linkCode;
            return ascii2Object;
        }

        /// <summary>
        /// Maps a free-text referral period to the two-character REFCODE after trimming and
        /// lower-casing. For example, " 3 Months " gives "03", "12 mths" gives "12", and
        /// "indefinite" or "0" gives "00". Null, empty or any other text gives two spaces.
        /// </summary>
        private static string CalculateRefDocPeriod(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return "  ";
            }
            input = input.Trim().ToLower();
            if (input == "indefinite" || input == "0" || input == "00")
            {
                return "00";
            }
            if (input == "3" || input == "03" || input == "3 mths" || input == "03 mths" || input == "03 months" || input == "3 months")
            {
                return "03";
            }
            if (input == "12 months" || input == "12" || input == "12 mths")
            {
                return "12";
            }

            return "  ";
        }

        /// <summary>
        /// Sets the base fields first through GenerateOrUpdateAscii2Object on the same object, then
        /// adds the extended fields.
        /// </summary>
        private static PatientAscii3Object GenerateOrUpdateAscii3Object(PatientAscii3Object ascii3Object, Patient patient, string linkCode = "U")
        {
            if (patient == null)
            {
                return null;
            }
            if (ascii3Object == null)
            {
                ascii3Object = new PatientAscii3Object();
            }
            GenerateOrUpdateAscii2Object(ascii3Object, patient, linkCode);
            ascii3Object.EMAIL = patient.Email ?? string.Empty;
            var refDetail = patient.GetDefaultReferralDetail();
            // Referral fields come from the patient's default referral only when it names a
            // referring doctor GUID; otherwise all three are blank.
            if (refDetail != null && refDetail.ReferDocGUID.HasValue)
            {
                using (var ctx = new CoreContext())
                {
                    // The doctor is read in a separate CoreContext that is disposed right after,
                    // with lazy loading switched on before the lookup and name building.
                    ctx.ContextOptions.LazyLoadingEnabled = true;

                    var referredDoctor = ctx.Contacts.FirstOrDefault(x => x.ContactGUID == refDetail.ReferDocGUID.Value) ;
                    if (referredDoctor != null)
                    {
                        ascii3Object.REFDOCTOR = referredDoctor.GetNameWithTitle();
                    }                     
                }
                // If no contact has that GUID, or the referral has no date, the matching field
                // stays unset and is padded to blanks.
                if (refDetail.ReferralDate.HasValue)
                {
                    ascii3Object.REFDATE = refDetail.ReferralDate.Value.ToString("dd/MM/yyyy");
                }
                ascii3Object.REFCODE = CalculateRefDocPeriod(refDetail.ReferralPeriod) ?? string.Empty;
            }
            else
            {
                ascii3Object.REFDOCTOR = string.Empty;
                ascii3Object.REFDATE = string.Empty;
                ascii3Object.REFCODE = string.Empty;
            }
            // Fund fields stay unset when there is no health fund card; FundBrandId is what is
            // written as INSCO.
            if (patient.HealthFundCard != null)
            {
                ascii3Object.INSNO = patient.HealthFundCard.HealthFundNum ?? string.Empty;
                ascii3Object.INSCO = patient.HealthFundCard.FundBrandId ?? string.Empty;
            }
            ascii3Object.DECEASED = patient.DateDeceased.HasValue ? patient.DateDeceased.Value.ToString("dd/MM/yyyy") : string.Empty;
            // Known ATSIType values map to Y, T, B or N, and other numbers give an empty value. A
            // null ATSI leaves the field unset; either way the field is written as one space.
            if (patient.ATSI != null)
            {
                switch (patient.ATSI)
                {
                    case (int)ATSIType.Yes: ascii3Object.ATSI = "Y"; break;
                    case (int)ATSIType.TorresStrait: ascii3Object.ATSI = "T"; break;
                    case (int)ATSIType.Both: ascii3Object.ATSI = "B"; break;
                    case (int)ATSIType.No: ascii3Object.ATSI = "N"; break;
                    default: ascii3Object.ATSI = ""; break;
                }
            }
            // Mobile may be null; the fixed-width step pads it to blanks.
            ascii3Object.MOBILE = patient.Mobile;
            return ascii3Object;
        }

        #endregion GenerateOrUpdate PatientAscii2Object

        #endregion Private methods
    }
}
