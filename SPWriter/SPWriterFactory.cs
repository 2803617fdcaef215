/*
 * Builds SharePoint writer objects through the ISPWriterFactory contract. A constructor failure is
 * logged under ClassName and is not rethrown, so a caller gets null back instead of an exception
 * and must check the result before using it.
 */
using System;
using System.Runtime.CompilerServices;
using TORTEZA.Writer.SysWriterCommon;
using ISPWriter;


namespace SPWriter
{
    internal class SPWriterFactory : ISPWriterFactory
    {
        #region Variables
        /// <summary>
        /// Source name passed to the error logger. The constructor sets it, so CreateInstance only
        /// logs a non-null name on instances made through that constructor.
        /// </summary>
        private string ClassName;
        #endregion

        #region Public Methods
        /// <summary>
        /// Create instance for ISPWriter
        /// </summary>
        /// <param name="p_objCreateParam">Create params</param>
        /// <returns>Return writer object</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ISharepointWriter CreateInstance(CreateMailboxWriterParams p_objCreateParam)
        {
            // Stays null unless the SPWriter constructor completes, and that null is what the
            // method returns on failure.
            ISharepointWriter m_Writer = null;
            try
            {
                m_Writer = new SPWriter(p_objCreateParam);
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "", ex);
            }

            return m_Writer;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SPWriterFactory()
        {
            //Initialization of class variables
            ClassName = "SPWriterFactory";
        }
        #endregion    
    }
}
