using System;

namespace TORTEZA.MailExaminerCommon
{
    [Serializable]
    public class CloudGetParams:GetParams
    {
          public bool DownloadOnlyHeaders;
          public string FromFilterDate;
          public string ToFilterDate;
          public bool IsUseTimeSloatThrottleList;
          public ThrottleOptions[] ThrottleValueList;
          public bool IsDeleteTheServerMails;
          /// <summary>
          /// Both filter dates start as empty strings, not null; every other field keeps its type
          /// default.
          /// </summary>
          public CloudGetParams() {
              this.FromFilterDate=string.Empty;
              this.ToFilterDate=string.Empty;
          }
        
    }
}
