/*
 * Reads SMS templates from the SMSTemplates set inherited from CommonEntities: either all of them,
 * or the default template for a message type. Both methods store their result in the shared list
 * field, so each call replaces the previous result.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talmevik.Core.Dal
{
    public class SMSTemplateManager : CommonEntities
    {
        #region Private members

        private List<SMSTemplate> list;

        #endregion

        #region Construtors

        public SMSTemplateManager()
        {
        }

        #endregion

        #region Public method

        public List<SMSTemplate> GetSMSTemplates()
        {
            // Descending order on a bool puts templates flagged DefaultRecall first.
            list = SMSTemplates.OrderByDescending(template => template.DefaultRecall).ToList();

            return list;
        }

        public SMSTemplate GetDfaultSMSTemplates(SMSType type)
        {
            // SMSType.Recall matches on DefaultRecall and every other type on DefaultAppt. The
            // first match is returned, or null when no template is flagged.
            if (type == SMSType.Recall)
            {
                list = SMSTemplates.Where(template => template.DefaultRecall == true).ToList();
            }
            else
            {
                list = SMSTemplates.Where(template => template.DefaultAppt == true).ToList();
            }

            if (list.Count > 0) return list[0];
            return null;
        }

        #endregion
    }
}
