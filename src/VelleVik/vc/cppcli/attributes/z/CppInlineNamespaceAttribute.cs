/*
 * Defines an assembly attribute that can be applied repeatedly with a name, mirroring the
 * same-named type in vc.cppcli.attributes.g.
 */
using System;

namespace vc.cppcli.attributes.z
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : System.Attribute
    {
        public CppInlineNamespaceAttribute(string name){
        }
    }
}
