/*
 * Satisfies the user-management factory contract by returning a new SPWAutheticator on every call,
 * ignoring the creation parameters passed in.
 */
using System.Runtime.CompilerServices;
using TORTEZA.MailExaminerCommon;
using IUserManagement;
namespace SPWriter
{
    internal class SPAuthenticateFactory : IUserManagementFactory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IUserManagement.IUserManagement CreateInstance(CreateUserManagementParams p_objCreateParams)
        {
            return new SPWAutheticator();
        }
    }
}
