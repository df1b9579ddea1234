/*
 * LDAP query and connection settings; Exclusions starts as an empty list, while every string stays
 * null until assigned.
 */
using System;
using System.Collections.Generic;

namespace prineren
{
  public class MLdapInfo
  {
    public MLdapInfo()
    {
      this.Exclusions = new List<string>();
    }
    public int Id;
    public string Type;
    public string Attr;
    public string Filter;
    public string LdapSearchPath;
    public List<string> Exclusions;
    public string Servername;
    public string AuthenticationMethod;
    public string Username;
    public string Password;
  }
}
