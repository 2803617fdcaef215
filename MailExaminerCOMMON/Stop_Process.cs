namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// Carries only a user name for a stop request.
    /// </summary>
    public class ClsStopProcessParams
    {
        public string UserName;
    }
}
