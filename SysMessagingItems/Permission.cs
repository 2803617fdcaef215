/*
 * Holds permission data as a serializable record of public settable properties with no logic or
 * validation, so every property starts null until a caller assigns it.
 */
using System;
using System.Collections.Generic;

namespace TORTEZA.SysMessagingItems
{

  [Serializable]
  public class Permission
  {
    public List<string> AdditionalRoles { get; set; }
    public string AuthKey { get; set; }
    public string Domain { get; set; }
    public string EmailAddress { get; set; }
    public string ETag { get; set; }
    /// <summary>
    /// Nothing keeps this in step with ExpirationDateRaw; each is set on its own, and null means no
    /// value.
    /// </summary>
    public Nullable<DateTime> ExpirationDate { get; set; }
    public string ExpirationDateRaw { get; set; }
    public string Id { get; set; }
    public string Kind { get; set; }
    public string Name { get; set; }
    public string PhotoLink { get; set; }
    public string Role { get; set; }
    public string SelfLink { get; set; }
    public string Type { get; set; }
    public string Value { get; set; }
    public Nullable<bool> WithLink { get; set; }
  }

}
