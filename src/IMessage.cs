using System;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// An internal message, with audit fields for creation, update and soft deletion.
    /// </summary>
    public interface IMessage
    {
        /// <summary>
        /// Read-only and nullable; a message not yet stored may have no id.
        /// </summary>
        Guid? MESSAGEGUID { get;  }

        int MESSAGESTATUS { get; set; }

        /// <summary>
        /// PRIORITYTYPE
        /// </summary>
        int PRIORITY { get; set; }
        
        Guid USERGUID { get; set; }

        /// <summary>
        /// 'From' contact, the origin sender
        /// </summary>
        Guid FROMGUID { get; set; }
       
        DateTime MESSAGEDATE { get; set; }
        
        string SUBJECT { get; set; }
        string MESSAGE { get; set; }

        /// <summary>
        /// Each date pairs with the user GUID below that made that change.
        /// </summary>
        DateTime? CreatedDate { get; set; }
        DateTime? UpdatedDate { get; set; }
        DateTime? DeletedDate { get; set; }

        /// <summary>
        /// Null when the message concerns no patient.
        /// </summary>
        Guid? PatientGUID { get; set; }

        Guid? CreatedGUID { get; set; }
        Guid? UpdatedGUID { get; set; }
        Guid? DeletedGUID { get; set; }     

        Guid RECORDGUID { get; set; }

        /// <summary>
        /// Has additional imformation to show on Ui
        /// </summary>
        Patient Patient { get; set; }
        
        /// <summary>
        /// sent to show designation
        /// </summary>
        string SENTTO { get;}
       
    }
}
