namespace TORTEZA.MailExaminerCommon
{
    public class CreateUserManagementParams
    {
        public CreateUserManagementParams() { }
    }
}
