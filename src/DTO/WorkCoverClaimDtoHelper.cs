/*
 * Reads WorkCover claims from WorkCoverTACClaims into WorkCoverClaimDto objects. It can fetch one
 * claim by ID, all of a patient's numbered claims, or the patient's default claim. Payer and
 * employer names come from the PayerContact and Employee links as first name, a space and surname.
 * Each method uses its own CoreContext and builds its results before disposing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmevik.Core.Dal.Controllers;

namespace Talmevik.Core.Dal.DTO
{
    public static class WorkCoverClaimDtoHelper
    {
        public static WorkCoverClaimDto GetClaim(Guid id)
        {
            using (var dbContext = new CoreContext())
            {
                // Id is taken from the argument, not from the row, and no match gives null.
                return dbContext.WorkCoverTACClaims.Where(r => r.ClaimListGUID == id).Select(r => new WorkCoverClaimDto
                {
                    Id = id,
                    DateOfInjury = r.DateOfInjury,
                    ClaimNum = r.ClaimNum,
                    Default = r.DefaultUse,
                    Active = r.Active,
                    Payer = r.PayerContact.FirstName + " " + r.PayerContact.SurName,
                    Employer = r.Employee.FirstName + " " + r.Employee.SurName
                }).FirstOrDefault();

            }
        }

        public static List<WorkCoverClaimDto> GetWorkCoverClaims(Guid patientGuid)
        {
            using (var dbContext = new CoreContext())
            {
                // Claims with no ClaimNum are left out, so a patient whose rows all lack one gets
                // an empty list.
                return dbContext.WorkCoverTACClaims.Where(r => r.ContactGUID == patientGuid).Where(r=> r.ClaimNum !=null).Select(r => new WorkCoverClaimDto
                {
                    Id = r.ClaimListGUID,
                    DateOfInjury = r.DateOfInjury,
                    ClaimNum = r.ClaimNum,                    
                    Default = r.DefaultUse,
                    Active = r.Active,
                    Payer = r.PayerContact.FirstName + " " + r.PayerContact.SurName,
                    Employer = r.Employee.FirstName + " " + r.Employee.SurName
                }).ToList();

            }
        }

        public static WorkCoverClaimDto GetDefaultWorkCoverClaim(Guid patientGuid)
        {
            using (var dbContext = new CoreContext())
            {
                // First choice: the DefaultUse claim updated most recently, among those that have
                // an UpdatedDate.
                var entity = dbContext.WorkCoverTACClaims.Where(r => r.ContactGUID == patientGuid && r.UpdatedDate != null && r.DefaultUse == true).OrderByDescending(r => r.UpdatedDate).FirstOrDefault();
                // Otherwise the newest DefaultUse claim by CreatedDate. There is no fallback to a
                // non-default claim, so a patient with no default gets null.
                if (entity == null)
                    entity = dbContext.WorkCoverTACClaims.Where(r => r.ContactGUID == patientGuid && r.DefaultUse == true).OrderByDescending(r => r.CreatedDate).FirstOrDefault();                

                // The links are read from the loaded entity while the context is open. A missing
                // PayerContact or Employee gives an empty string.
                if (entity != null)
                    return new WorkCoverClaimDto
                    {
                        Id = entity.ClaimListGUID,
                        DateOfInjury = entity.DateOfInjury,
                        ClaimNum = entity.ClaimNum,                        
                        Default = entity.DefaultUse,
                        Active = entity.Active,
                        Payer = entity.PayerContact !=null?entity.PayerContact.FirstName + " " + entity.PayerContact.SurName:string.Empty,
                        Employer = entity.Employee !=null? entity.Employee.FirstName + " " + entity.Employee.SurName : string.Empty
                    };
                else
                    return null;

            }
        }
    }
}
