/*
 * Writes one or more patients to the link transfer file through PatientFileInfoExportingHelper,
 * choosing the ASCII3 format or the other format from GlobalInfo.IsPatientsDotInAscii3. Both
 * overloads return without doing anything when linking is disabled or there is nothing to export.
 * Neither lets an export exception escape: the error is shown in a message box and, when a logger
 * is given, logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talmevik.Core.Dal.Controllers
{
    public static class CoreLinkingFileProcessor
    {
        /// <summary>
        /// Works out the link code itself: "U" by default, "A" when isNew, and "D" when the patient
        /// is archived. Archived wins over new, so isNew true with Archived true gives "D".
        /// </summary>
        public static void ExportPatientInfoToTransferDotOut(Patient patient, bool isNew, log4net.ILog logger)
        {
            if (!GlobalInfo.EnableLinkFileProcessor)
            {
                return;
            }

            if (null == patient)
            {
                return;
            }

            try
            {
                string linkCode = "U";
                if (isNew)
                {
                    linkCode = "A";
                }
                if (patient.Archived)
                {
                    linkCode = "D";
                }
                var isAscii3 = GlobalInfo.IsPatientsDotInAscii3;
                PatientFileInfoExportingHelper.ExportToFilePatientInfo(
                    new List<Patient>() {patient}, isAscii3, linkCode);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                if (null != logger)
                {
                    logger.Error("Export Patient Information Failed [" + patient.FullName + "]: ", ex);
                }
            }
        }

        public static void ExportPatientInfoToTransferDotOut(IList<Patient> patients, string linkCode, log4net.ILog logger)
        {
            // Unlike the single-patient overload, this one also skips export when linking to P2k
            // or when new linking by adapter is on, and it takes the link code from the caller.
            if (GlobalInfo.IsLinkToP2k || !GlobalInfo.EnableLinkFileProcessor || GlobalInfo.IsNewLinkingByAdapter)
            {
                return;
            }
            if (null == patients ||
                !patients.Any())
            {
                return;
            }
            try
            {                
                //根据全局配置文件判断是ASCII3导入方式还是XML导入方式
                var isAscii3 = GlobalInfo.IsPatientsDotInAscii3;
                PatientFileInfoExportingHelper.ExportToFilePatientInfo(patients, isAscii3, linkCode);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                if (null != logger)
                {
                    logger.Error("Export Patients Information Failed: ",
                        ex);
                }
            }
        }
    }
}
