/*
 * Satisfies IUserManagementFactory by returning a new SPAuthenticator on each call, ignoring the
 * creation parameters, so each caller gets its own connection state.
 */
using TORTEZA.MailExaminerCommon;
using IUserManagement;
using Microsoft.SharePoint.Client;
using System.Runtime.CompilerServices;
using System.Security;

namespace TORTEZA.SharepointScanner
{
    public class SPAuthenticateFactory : IUserManagementFactory
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IUserManagement.IUserManagement CreateInstance(CreateUserManagementParams p_objCreateParams)
        {
            return new SPAuthenticator();
        }
    }
}
