/*
 * Specialises the contact controller for patients and adds queries about a patient's relatives.
 * Loading and creating work as in the base controller, with defaults set on a new Patient. Before
 * each save, child rows left without a patient are deleted, and the text of some fields is added
 * to the free-text lists. CreateRelativeForAllMembers uses GetPatientByGUID and IsRelativeExist to
 * add the current patient as a relative of each listed relative. GetPatientRelative gathers
 * possible family members from registered relatives, file number, Medicare card and home address.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity.Core.Objects;
using Talmevik.Common;
using Talmevik.EFExtension;

namespace Talmevik.Core.Dal.Controllers
{
    
    public class PatientController : ContactController
    {
        public PatientController(Guid? contactId = new Guid?())
            : base(contactId)
        {
        }

        protected override Contact GetExist(Guid contactId)
        {
            // Returns null when no patient has this ContactGUID; an organisation with the same
            // GUID is not matched because of OfType<Patient>.
            return CTX.Contacts.OfType<Patient>().Where((Expression<Func<Patient, bool>>)(c => c.ContactGUID == contactId)).FirstOrDefault<Patient>();
        }

        protected override Contact CreateNewContact()
        {
            // The flags start false, so a new patient is not marked as having no email or no SMS,
            // nor as registered for CTG copayment.
            return new Patient()
            {
                NoEmail = false,
                NoSMS=false,
                ATSI = Convert.ToByte(4),
                RegisteredForCTGCopayment=false
                
            };
        }

        protected override void OnSavingChanges(object sender, EventArgs e)
        {
            base.OnSavingChanges(sender, e);
            // Each child set is copied with ToList before deleting, so the collection being walked
            // is not changed. Children whose Patient link was cleared are deleted here rather than
            // saved without a patient.
            foreach (UserDefinedField local in MyEFExtension.GetObjectList<UserDefinedField>(CTX)
                .Where((Func<UserDefinedField, bool>)(ba => ba.Patient == null)).ToList<UserDefinedField>())
                CTX.DeleteObject((object)local);
            foreach (Relative local in MyEFExtension.GetObjectList<Relative>(CTX)
                .Where<Relative>((Func<Relative, bool>)(ca => ca.Patient == null)).ToList<Relative>())
                CTX.DeleteObject((object)local);
            foreach (WorkCoverTACClaim claim in MyEFExtension.GetObjectList<WorkCoverTACClaim>(CTX)
                .Where<WorkCoverTACClaim>((Func<WorkCoverTACClaim, bool>)(ca => ca.Patient == null)).ToList<WorkCoverTACClaim>())
                CTX.DeleteObject((object)claim);
            foreach (ReferralDetail local in MyEFExtension.GetObjectList<ReferralDetail>(CTX)
                .Where<ReferralDetail>((Func<ReferralDetail, bool>)(ca => ca.Patient == null)).ToList<ReferralDetail>())
                CTX.DeleteObject((object)local);
            foreach (CardDetail local in MyEFExtension.GetObjectList<CardDetail>(CTX)
                .Where<CardDetail>((Func<CardDetail, bool>)(ca => ca.Patient == null)).ToList<CardDetail>())
                CTX.DeleteObject((object)local);
            foreach (PreviousOccupation previousOccupation in MyEFExtension.GetObjectList<PreviousOccupation>(CTX)
                .Where<PreviousOccupation>((Func<PreviousOccupation, bool>)(ca => ca.Patient == null)).ToList<PreviousOccupation>())
                CTX.DeleteObject((object)previousOccupation);
            _contact.HI.IsEmpty();
        }

        protected override void SaveFreeText()
        {
            // Runs the base free-text step first, then records the patient's HearFrom, each
            // relative type and each custom field name. Empty values are skipped, so blank entries
            // never reach the free-text lists.
            base.SaveFreeText();
            Patient patient = _contact as Patient;
            if (!string.IsNullOrEmpty(patient.HearFrom))
                FreeTextController.Instance.AddFreeText(eFreeTextCode.HEARFROM, patient.HearFrom);
            foreach (Relative relative in patient.Relatives)
            {
                if (!string.IsNullOrEmpty(relative.RelativeType))
                    FreeTextController.Instance.AddFreeText(eFreeTextCode.RELATIVE_TYPE, relative.RelativeType);
            }
            foreach (UserDefinedField userDefinedField in patient.UserDefinedFields)
            {
                if (!string.IsNullOrEmpty(userDefinedField.FieldName))
                    FreeTextController.Instance.AddFreeText(eFreeTextCode.CUSTOMFIELD, userDefinedField.FieldName);
            }
        }

        public IList<PatientDemographic> GetPatientDemographic()
        {
            // Calls the PatientDemographicSum function with a single parameter named param set to
            // an empty string, and returns the rows as a list.
            ObjectParameter objectParameter = new ObjectParameter("param", (object)string.Empty);
            return (IList<PatientDemographic>)this.CTX.ExecuteFunction<PatientDemographic>("PatientDemographicSum", new ObjectParameter[] { objectParameter }).ToList<PatientDemographic>();
        }

        /// <summary>
        /// With Redirect true, the patient query is executed with NoTracking and filtered in
        /// memory, so the returned patient is not tracked by CTX. Otherwise it is a tracked query
        /// filtered in the database. Returns the first match or null.
        /// </summary>
        public Patient GetPatientByGUID(Guid PatientID,  bool Redirect = false)
        {
            var result = new List<Patient>();
            if (Redirect)
            {
                result = CTX.Contacts.OfType<Patient>().Execute(MergeOption.NoTracking).Where(c => c.ContactGUID == PatientID).ToList();
            }
            else
            {
                result = CTX.Contacts.OfType<Patient>().Where(c => c.ContactGUID == PatientID).ToList();    
            }
            

            if (result != null && result.Count > 0)
            {
                return result.FirstOrDefault();
            }
            return null;
        } 

        /// <summary>
        /// 为所有Relative 增加当前病人作为其Relative
        /// </summary>
        /// <param name="PatientID"></param>
        /// <param name="listRelatives">不能为空</param>
        public void CreateRelativeForAllMembers(Guid PatientID, List<Relative> listRelatives)
        {
            // listRelatives must not be null. A relative is skipped if it has no GUID, has an
            // empty GUID, or its patient cannot be found. Patients that already list PatientID as
            // a relative are also skipped, so running this twice adds no duplicate.
            foreach(var r in listRelatives)
            {
                if (r.RelativeGUID.HasValue && !r.RelativeGUID.Equals(Guid.Empty))
                {
                    var patientR = GetPatientByGUID(r.RelativeGUID.Value, true);
                    if (patientR != null)
                    {
                        bool bExist = this.IsRelativeExist(patientR, PatientID);
                        if (!bExist)
                        {
                            Relative newR = new Relative() { 
                                Patient = patientR, 
                                PatientGUID = patientR.ContactGUID, 
                                RelativeGUID= PatientID, 
                                GUID = Guid.Empty};
                            patientR.Relatives.Add(newR);
                            // The relative patient was loaded untracked, so the new link may still
                            // be detached. When it is, it is attached to the Relatives set and
                            // marked Added so that SaveChanges inserts it.
                            if (newR.EntityState == EntityState.Detached)
                            {
                                CTX.AttachTo("Relatives", newR);
                                CTX.ObjectStateManager.ChangeObjectState(newR, EntityState.Added);
                            }
                        }
                    }
                }
            }
            // One SaveChanges covers every link added in the loop, and it runs even when nothing
            // was added.
            CTX.SaveChanges();
        }

        /// <summary>
        /// 判断病人对象中，是否存在PatientRelativeId
        /// </summary>
        /// <param name="patient">病人对象</param>
        /// <param name="PatientRelativeId">成员ID</param>
        /// <returns></returns>
        private bool IsRelativeExist(Patient patient, Guid PatientRelativeId)
        {
            // Returns true at the first relative whose RelativeGUID equals PatientRelativeId. A
            // null or empty Relatives list, and relatives without a RelativeGUID, count as no
            // match.
            if (patient.Relatives == null || patient.Relatives.Count <= 0)
            {
                return false;
            }
            foreach (var relative in patient.Relatives)
            {
                if (relative.RelativeGUID != null)
                {
                    bool isE = PatientRelativeId.Equals(relative.RelativeGUID.Value);
                    if (isE)
                    {
                        return isE;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 获取病人相关成员列表
        /// </summary>
        /// <param name="patient">病人对象</param>
        /// <param name="baseOnFileNum">根据病历号</param>
        /// <param name="baseOnMedicareNum">根据Medicare Card号</param>
        /// <param name="baseOnAddress">根据住宅地址</param>
        /// <returns>结果集, 不包含自身,去除重复病人</returns>
        public List<Patient> GetPatientRelative(Patient patient
            , bool baseOnFileNum = true
            , bool baseOnMedicareNum = true
            , bool baseOnAddress = true)
        {
            
            // Reloads the relatives from the database with OverwriteChanges, so any unsaved edits
            // to them in this context are replaced before they are read.
            patient.Relatives.Load(System.Data.Entity.Core.Objects.MergeOption.OverwriteChanges);

            // Registered relatives go in first and keep first place. Later matches are appended in
            // this order: file number, Medicare card, then address.
            List<Patient> result = new List<Patient>();
            
            //先按Relative ID, 登记的关联信息中取
            var memberSelected = patient.Relatives.Where(p =>
                    p.Contact != null
                    && p.Contact.ContactGUID != patient.ContactGUID
                    && p.Contact.DeletedDate == null
                    && p.RelativeGUID != null
                    ).ToList();

            if (memberSelected != null && memberSelected.Count > 0)
            {
                result.AddRange(memberSelected.Select(
                    c => c.Contact as Patient).ToList());
            }


            // 基于其他条件的判断
            var FNResult = new List<Patient>();
            var MCResult = new List<Patient>();
            var RAResult = new List<Patient>();

            // All three candidate queries go through CoreCommon's shared CoreContext rather than
            // this controller's CTX, and each one excludes deleted patients and the patient
            // itself.
            if (baseOnFileNum && string.IsNullOrWhiteSpace(patient.FileNum) == false)
            {
                FNResult = CoreCommon.Instance.CoreContext.Contacts.OfType<Patient>().Where(p => 
                    p.FileNum.Equals(patient.FileNum) 
                    && p.DeletedDate == null 
                    && p.ContactGUID.Equals(patient.ContactGUID)==false).ToList();
            }

            if (baseOnMedicareNum && patient.MedicareCard != null && string.IsNullOrWhiteSpace(patient.MedicareCard.Code) == false)
            {
                // This query brings back every non-deleted patient except this one; the Medicare
                // code comparison is done afterwards in memory.
                MCResult = CoreCommon.Instance.CoreContext.Contacts.OfType<Patient>().Where(p =>
                        p.DeletedDate == null
                        && p.ContactGUID.Equals(patient.ContactGUID) == false).ToList();
            }

            // Address matching requires Address1, postcode, state and suburb all to be equal, and
            // it only runs when the patient's own resident address is valid.
            if (baseOnAddress && patient.ResidentAddress.IsValid)
            {
                    RAResult = CoreCommon.Instance.CoreContext.Contacts.OfType<Patient>().Where(p => 
                        p.ResidentAddress.Address1.Equals(patient.ResidentAddress.Address1)
                        && p.ResidentAddress.Postcode.Equals(patient.ResidentAddress.Postcode)
                        && p.ResidentAddress.State.Equals(patient.ResidentAddress.State)
                        && p.ResidentAddress.Suburb.Equals(patient.ResidentAddress.Suburb)
                        && p.DeletedDate == null
                        && p.ContactGUID.Equals(patient.ContactGUID)==false).ToList();
            }


            // A candidate is added only if no patient with the same ContactGUID is already in the
            // result. For example, a patient found both as a registered relative and by file
            // number appears only once.
            foreach (var it in FNResult)
            {
                if (result.Where(p => p.ContactGUID == it.ContactGUID).Count() <= 0)
                {
                    result.Add(it);
                }
            }

            // Every loaded patient has a MedicareCard; one without a number has a null Code,
            // which matches none.
            MCResult = MCResult.Where(p => p.MedicareCard.Code == patient.MedicareCard.Code).ToList();
            foreach (var it in MCResult)
            {
                if (result.Where(p => p.ContactGUID == it.ContactGUID).Count() <= 0)
                {
                    result.Add(it);
                }
            }
            foreach (var it in RAResult)
            {
                if (result.Where(p => p.ContactGUID == it.ContactGUID).Count() <= 0)
                {
                    result.Add(it);
                }
            }

            return result.Distinct().ToList();
        }
    }
}
