/*
 * Serializable record of string properties around a Key and Value, with no logic; each starts null
 * until set.
 */
using System;

namespace TORTEZA.SysMessagingItems
{

  [Serializable]
  public class Property
  {
    public string ETag { get; set; }
    public string Key { get; set; }
    public string Kind { get; set; }
    public string SelfLink { get; set; }
    public string Value { get; set; }
    public string Visibility { get; set; }
  }

}
