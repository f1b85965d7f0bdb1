using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// Organisation contact. It derives from PatientBase, so it shares that type's table mapping
    /// and its address and HI complex properties.
    /// </summary>
    [System.Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="Organisation")]
    public class Organisation : PatientBase
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Organisation object.
        /// </summary>
        /// <param name="contactGUID">Initial value of ContactGUID.</param>
        /// <param name="mASameAddress">Initial value of MASameAddress.</param>
        /// <param name="residentAddress">Initial value of ResidentAddress.</param>
        /// <param name="mailingAddress">Initial value of MailingAddress.</param>
        /// <param name="hI">Initial value of HI.</param>
        /// <param name="sendAddressInd">Initial value of SendAddressInd.</param>
        public static Organisation CreateOrganisation(global::System.Guid contactGUID, global::System.Boolean mASameAddress, Address residentAddress, Address mailingAddress, HIInfo hI, global::System.Boolean sendAddressInd)
        {
            Organisation organisation = new Organisation();
            organisation.ContactGUID = contactGUID;
            organisation.MASameAddress = mASameAddress;
            // Complex properties must not be null. These calls throw at creation instead of
            // failing later on save.
            organisation.ResidentAddress = StructuralObject.VerifyComplexObjectIsNotNull(residentAddress, "ResidentAddress");
            organisation.MailingAddress = StructuralObject.VerifyComplexObjectIsNotNull(mailingAddress, "MailingAddress");
            organisation.HI = StructuralObject.VerifyComplexObjectIsNotNull(hI, "HI");
            organisation.SendAddressInd = sendAddressInd;
            return organisation;
        }
        #endregion
    }
}
