/*
 * Tests network reachability by resolving the host named in the connectivityCheckHost app setting,
 * or a fixed default host when that setting is absent. The result is tracked in the shared
 * CommonClass.m_LastErrorCode. InternetConnectionCheck makes one lookup. When that lookup fails
 * and no outage is already recorded, it runs CheckInternet's retry loop, which records an outage
 * if every retry fails.
 */
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SPWriter
{
    internal class WriterCheckConnection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool InternetConnectionCheck()
        {
            try
            {
                Dns.GetHostEntry(System.Configuration.ConfigurationManager.AppSettings["connectivityCheckHost"] ?? "www.google.com");
                // A successful lookup clears only the two network error codes, resetting them to
                // Other; any other recorded code is left as is.
                if (CommonClass.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable ||
                    CommonClass.m_LastErrorCode == LastErrorCode.NetConnectionDisconnected)
                {
                    CommonClass.m_LastErrorCode = LastErrorCode.Other;
                }
                return true;
            }
            catch (Exception e)
            {
                // With an outage already recorded, logging and retries are skipped, so repeated
                // checks during an outage return false at once instead of blocking.
                if (CommonClass.m_LastErrorCode == LastErrorCode.NetworkNotAvaliable ||
                    CommonClass.m_LastErrorCode == LastErrorCode.NetConnectionDisconnected)
                {
                    return false;
                }
                CommonClass.ExLogger.LogError("WriterCheckConnection",
                    "InternetConnectionCheck", e);
                // The retry result is not used: this call still returns false, and the retries
                // only decide whether NetworkNotAvaliable gets recorded.
                CheckInternet();      
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckInternet()
        {
            bool check = false;
            try
            {
                int count = 0;

                // Up to three attempts with a ten-second sleep after each failure, so a full
                // outage blocks the caller for about 30 seconds.
                while (count < 3)
                {
                    try
                    {
                        Dns.GetHostEntry(System.Configuration.ConfigurationManager.AppSettings["connectivityCheckHost"] ?? "www.google.com");
                        check = true;
                        break;
                    }
                    catch (Exception)
                    {
                        CommonClass.ExLogger.LogError("<<<<<<<<<<<<<<<<<<<<<<<<<<<<<", "NO INTERNET", ">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
                        Thread.Sleep(10 * 1000);
                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError("<<<<<<<<<<<<<<<<<<<<<<<<<<<<<", "NO INTERNET", ">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
                CommonClass.ExLogger.LogError("WriterCheckConnection", "checkInternet", ex);
            }
            // Setting NetworkNotAvaliable here makes the next failed InternetConnectionCheck
            // return false without retrying, until a successful lookup resets it.
            if (!check)
            {
                CommonClass.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                CommonClass.ExLogger.LogError("<<<<<<<<<<<<<<<<<<<<<<<<<<<<<", "NO INTERNET", ">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
            }
            return check;
        }
    }
}
