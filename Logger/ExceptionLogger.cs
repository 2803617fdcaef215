using System;
using System.IO;

namespace TORTEZA.Logger
{
    /// <summary>
    /// Writes the errors of every part into a log file beside the program, one dated line each.
    /// </summary>
    public class ExceptionLogger
    {
        private static readonly object m_objLock = new object();
        private readonly string m_strLogFilePath;

        public ExceptionLogger(string p_strFileName)
        {
            if (string.IsNullOrEmpty(p_strFileName))
                p_strFileName = "ErrorWarning.log";
            m_strLogFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p_strFileName);
        }

        public void LogError(string p_strClassName, string p_strMethodName, Exception p_objException)
        {
            LogError(p_strClassName, p_strMethodName, p_objException == null ? string.Empty : p_objException.ToString());
        }

        public void LogError(string p_strClassName, string p_strMethodName, string p_strMessage)
        {
            try
            {
                lock (m_objLock)
                    File.AppendAllText(m_strLogFilePath, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}.{2}: {3}{4}", DateTime.Now, p_strClassName, p_strMethodName, p_strMessage, Environment.NewLine));
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }

    /// <summary>The file logger under its older name.</summary>
    public class clsFileLog : ExceptionLogger
    {
        public clsFileLog(string p_strFileName) : base(p_strFileName)
        {
        }
    }
}

namespace Logger
{
    /// <summary>
    /// The same logger under the name most parts use (Logger.ExceptionLogger); inside namespace TORTEZA
    /// the name Logger binds to TORTEZA.Logger, so both names stand for one class.
    /// </summary>
    public class ExceptionLogger : TORTEZA.Logger.ExceptionLogger
    {
        public ExceptionLogger(string p_strFileName) : base(p_strFileName)
        {
        }
    }
}
