/*
 * Specialises the contact controller for organisations. It looks an organisation up by ContactGUID
 * (null if there is none), creates a blank Organisation when needed, and before each save deletes
 * user-defined fields that no longer belong to a patient.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Talmevik.EFExtension;

namespace Talmevik.Core.Dal.Controllers
{
    public class OrgController : ContactController
    {
        public OrgController(Guid? contactId = new Guid?())
            : base(contactId)
        {
        }

        protected override Contact GetExist(Guid contactId)
        {
            return CTX.Contacts.OfType<Organisation>().Where((Expression<Func<Organisation, bool>>)(c => c.ContactGUID == contactId)).FirstOrDefault<Organisation>();
        }

        protected override Contact CreateNewContact()
        {
            return new Organisation();
        }

        protected override void OnSavingChanges(object sender, EventArgs e)
        {
            base.OnSavingChanges(sender, e);
            // The matches are copied with ToList first, so deleting them does not change the
            // sequence being enumerated.
            foreach (UserDefinedField local in MyEFExtension.GetObjectList<UserDefinedField>(CTX)
                .Where<UserDefinedField>((Func<UserDefinedField, bool>)(ba => ba.Patient == null)).ToList<UserDefinedField>())
                CTX.DeleteObject((object)local);
        }

        
    }
}
