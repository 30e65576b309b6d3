/*
 * Base for autofocus search regions marshaled by reference across remoting.
 */
using System.Security.Permissions;

namespace ZENLELIO.MTB.Api
{
    public abstract class MTBAutoFocusSearchRegion : System.MarshalByRefObject, IMTBAutoFocusSearchRegion
    {
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override object InitializeLifetimeService ()
        {
            // A null lease keeps the object alive indefinitely.
            return null;
        }
    }
}
