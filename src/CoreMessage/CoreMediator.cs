/*
 * Process-wide singleton of the mediator typed on eCoreMessage. The private constructor forces
 * access through Instance, which creates the object on its first read.
 */
using Talmevik.Common;

namespace Talmevik.Core.Dal.CoreMessage
{
    public class CoreMediator : MediatorBase<eCoreMessage>
    {
        private static CoreMediator _instance;

        public static CoreMediator Instance
        {
            get {
                if (_instance == null)
                {
                    _instance = new CoreMediator();
                }

                return _instance;
            }
        }

        private CoreMediator()
            : base()
        {
        }
    }
}
