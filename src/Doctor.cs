/*
 * Extends the staff entity with a doctor's registration numbers, fee flag and RefNet credentials,
 * stored as nullable mapped columns of the Talmevik.Core.Model entity model. Each of these columns
 * is change-tracked through ReportPropertyChanging and ReportPropertyChanged around the write. The
 * factory sets the inherited contact key and address flag, and it refuses null for the three
 * complex values it receives. GetDoctorGroup resolves the inherited GroupId against the static
 * DoctorGroup.DoctorGroupList, in memory, rather than through an entity relationship.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// A data representation of a Doctor
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="Doctor")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Doctor : Staff
    {
        #region Factory Method
    
        /// <summary>
        /// 创建新的 Doctor 对象。
        /// </summary>
        /// <param name="contactGUID">联系人GUID</param>
        /// <param name="mASameAddress">是否送到医生本人住址。用于处理收费时，邮寄给病人的地址</param>
        /// <param name="residentAddress">住所地址</param>
        /// <param name="mailingAddress">邮寄地址</param>
        /// <param name="hI">医保</param>
        public static Doctor CreateDoctor(global::System.Guid contactGUID, global::System.Boolean mASameAddress, Address residentAddress, Address mailingAddress, HIInfo hI)
        {
            // Only these five values are set, so all of the columns declared in this class start
            // as null.
            Doctor doctor = new Doctor();
            doctor.ContactGUID = contactGUID;
            doctor.MASameAddress = mASameAddress;
            // VerifyComplexObjectIsNotNull throws when its argument is null and names the property
            // in that error, so a doctor cannot be created here without resident address, mailing
            // address and HI values.
            doctor.ResidentAddress = StructuralObject.VerifyComplexObjectIsNotNull(residentAddress, "ResidentAddress");
            doctor.MailingAddress = StructuralObject.VerifyComplexObjectIsNotNull(mailingAddress, "MailingAddress");
            doctor.HI = StructuralObject.VerifyComplexObjectIsNotNull(hI, "HI");
            return doctor;
        }
        #endregion
        #region 简单属性

        /// <summary>
        /// 开方号
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PrescriberNum
        {
            get
            {
                return _PrescriberNum;
            }
            set
            {
                ReportPropertyChanging("PrescriberNum");
                // The true flag lets null through, and the setter does no format check, so any
                // text, including an empty string, is stored as given.
                _PrescriberNum = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PrescriberNum");
            }
        }
        private global::System.String _PrescriberNum;
    
        /// <summary>
        /// 双费率
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> MultiProcedureFee
        {
            get
            {
                return _MultiProcedureFee;
            }
            set
            {
                ReportPropertyChanging("MultiProcedureFee");
                // This is a three-state flag: null means not recorded, which is distinct from
                // false.
                _MultiProcedureFee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MultiProcedureFee");
            }
        }
        private Nullable<global::System.Boolean> _MultiProcedureFee;
    
        /// <summary>
        /// 州注册编号
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String StateRegNo
        {
            get
            {
                return _StateRegNo;
            }
            set
            {
                ReportPropertyChanging("StateRegNo");
                _StateRegNo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("StateRegNo");
            }
        }
        private global::System.String _StateRegNo;
    
        /// <summary>
        /// 审核号
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> AuthNo
        {
            get
            {
                return _AuthNo;
            }
            set
            {
                ReportPropertyChanging("AuthNo");
                // AuthNo, ScriptNo and SAWCNo are nullable integers, so null means no number and
                // values with letters or leading zeros cannot be held in them.
                _AuthNo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AuthNo");
            }
        }
        private Nullable<global::System.Int32> _AuthNo;
    
        /// <summary>
        /// 处方号
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ScriptNo
        {
            get
            {
                return _ScriptNo;
            }
            set
            {
                ReportPropertyChanging("ScriptNo");
                _ScriptNo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScriptNo");
            }
        }
        private Nullable<global::System.Int32> _ScriptNo;
    
        /// <summary>
        /// SAWC号
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SAWCNo
        {
            get
            {
                return _SAWCNo;
            }
            set
            {
                ReportPropertyChanging("SAWCNo");
                _SAWCNo = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SAWCNo");
            }
        }
        private Nullable<global::System.Int32> _SAWCNo;
    
        /// <summary>
        /// RefNet密码
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RefNetPassword
        {
            get
            {
                return _RefNetPassword;
            }
            set
            {
                ReportPropertyChanging("RefNetPassword");
                // The setter stores the value unchanged, and DataMember includes it in
                // data-contract serialization like the other columns here.
                _RefNetPassword = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RefNetPassword");
            }
        }
        private global::System.String _RefNetPassword;
    
        /// <summary>
        /// RefNet用户
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RefNetUser
        {
            get
            {
                return _RefNetUser;
            }
            set
            {
                ReportPropertyChanging("RefNetUser");
                // RefNetUser and RefNetPassword are set independently, so changing one marks only
                // that column as modified.
                _RefNetUser = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RefNetUser");
            }
        }
        private global::System.String _RefNetUser;

        #endregion

        #region 其他数据属性

        /// <summary>
        /// 医生分组
        /// </summary>
        /// <returns></returns>
        public DoctorGroup GetDoctorGroup()
        {
            // Without a GroupId, the method returns null and does not consult the list.
            if (GroupId.HasValue)
            {
                // Scans the static list for the first group whose Id equals GroupId, so the
                // earliest entry wins if Ids repeat. FirstOrDefault gives null when nothing
                // matches, the same result as having no GroupId.
                return DoctorGroup.DoctorGroupList.Where(g => g.Id == GroupId.Value).FirstOrDefault();
            }
            return null;
        }

        #endregion
    }
}
