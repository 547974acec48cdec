/*
 * Carries a host, a name and a typed value as plain data.
 */
using System;

namespace Dorneno.ADFS
{

  public class AdfsConfigEventArgs
  {

    public String Host { get; set; }
    
    public String Name { get; set; }

    public System.Type ValueType;
    
    public Object Value;
  }
}
