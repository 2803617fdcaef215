namespace TORTEZA.MailExaminerCommon
{
    public class NSFCreateParam:CreateParam
    {
        public bool IsDominoServer;
        public string DominoSereverName;
        public string DominoClientPassword;

        public NSFCreateParam() { }
        /// <summary>
        /// Sets only the Domino fields; the parameterless base constructor runs, so every path
        /// field stays null.
        /// </summary>
        public NSFCreateParam(bool p_ISDominoServer, string p_DominoServerName, string p_DominoClientPassword)
            {
                this.IsDominoServer=p_ISDominoServer;
                this.DominoSereverName=p_DominoServerName;
                this.DominoClientPassword=p_DominoClientPassword;
            }
    }
}
