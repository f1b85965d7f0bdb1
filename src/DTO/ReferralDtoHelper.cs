/*
 * Reads referral details from the Core database into ReferralDto objects. It can fetch one
 * referral by ID, all referrals for a patient, or the patient's default referral. Each method
 * opens its own CoreContext and finishes all reading, including the Doctor navigation, before that
 * context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmevik.Core.Dal.Controllers;

namespace Talmevik.Core.Dal.DTO
{
    public static class ReferralDtoHelper
    {
        public static ReferralDto GetReferral(Guid id)
        {
            using (var dbContext = new CoreContext())
            {
                // Id is taken from the argument, not from the row, and no match gives null.
                // IssueDate repeats ReferralDate.
                return dbContext.ReferralDetails.Include("Doctor").Where(r=>r.ReferGUID ==id).Select(r=> new ReferralDto
                                        {
                                                 Id = id,
                                                 Date =r.ReferralDate ,
                                                 FirstVisit =r.FirstVisit ,
                                                 IssueDate = r.ReferralDate,
                                                 Period =r.ReferralPeriod ,
                                                 DoctorFirstName =r.Doctor.FirstName ,
                                                 DoctorSurName =r.Doctor.SurName  ,
                                                 DoctorTitle =r.Doctor.Title ,
                                                 ProviderNum=r.Doctor.ProviderNum,
                                                 IsGP =r.IsGP
                                        }).FirstOrDefault();

            }
        }

        public static List<ReferralDto> GetPatientReferrals(Guid patientGuid)
        {
            using (var dbContext = new CoreContext())
            {
                // A patient with no referrals gets an empty list. No ordering is applied to the
                // results.
                return dbContext.ReferralDetails.Where(r => r.PatientGUID == patientGuid).Select(r => new ReferralDto
                {
                    Id  = r.ReferGUID,
                    Date = r.ReferralDate,
                    FirstVisit = r.FirstVisit,
                    IssueDate = r.ReferralDate,
                    Period = r.ReferralPeriod,
                    DoctorFirstName = r.Doctor.FirstName,
                    DoctorSurName = r.Doctor.SurName,
                    DoctorTitle = r.Doctor.Title,
                    ProviderNum = r.Doctor.ProviderNum,
                    IsGP = r.IsGP
                }).ToList();

            }
        }

        public static ReferralDto GetDefaultReferral(Guid patientGuid)
        {
            using (var dbContext = new CoreContext())
            {
                // First choice: among DefaultUse referrals that have an UpdatedDate, the one
                // updated most recently.
                var referral = dbContext.ReferralDetails.Where(r => r.PatientGUID == patientGuid && r.UpdatedDate != null && r.DefaultUse == true).OrderByDescending(r => r.UpdatedDate).FirstOrDefault();
                // Second choice: any DefaultUse referral, taking the newest by CreatedDate.
                if (referral == null)
                    referral = dbContext.ReferralDetails.Where(r => r.PatientGUID == patientGuid && r.DefaultUse == true).OrderByDescending(r => r.CreatedDate).FirstOrDefault();


                // Last resort: any referral of the patient, default or not. With no ordering,
                // which one comes back is not fixed.
                if (referral == null)
                    referral = dbContext.ReferralDetails.Where(r => r.PatientGUID == patientGuid).FirstOrDefault();


                // Doctor is read while the context is still open. A patient with no referrals at
                // all gets null.
                if (referral != null)
                    return new ReferralDto
                    {
                        Id = referral.ReferGUID,
                        Date = referral.ReferralDate,
                        Period = referral.ReferralPeriod,
                        DoctorFirstName = referral.Doctor.FirstName,
                        DoctorSurName = referral.Doctor.SurName,
                        DoctorTitle = referral.Doctor.Title,
                        ProviderNum = referral.Doctor.ProviderNum,
                        IsGP = referral.IsGP
                    };
                else
                    return null;

            }
        }
    }
}
