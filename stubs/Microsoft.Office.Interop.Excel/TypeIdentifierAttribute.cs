// Stand-in for Microsoft Excel: the interface files carry [TypeIdentifier], which marks an interop type
// embedded in a program; compiled here they are the real types, and this attribute, found before the one
// in System.Runtime.InteropServices, keeps them from being taken for embedded copies.
namespace Microsoft.Office.Interop.Excel
{
  using System;

  [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Enum)]
  internal sealed class TypeIdentifierAttribute : Attribute
  {
    public TypeIdentifierAttribute()
    {
    }

    public TypeIdentifierAttribute(string scope, string identifier)
    {
    }
  }
}
