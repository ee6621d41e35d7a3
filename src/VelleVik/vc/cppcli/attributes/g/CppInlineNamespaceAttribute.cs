/*
 * Defines an attribute that can be applied several times to an assembly, each time taking a name
 * string.
 */
using System;

namespace vc.cppcli.attributes.g
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : System.Attribute
    {
        public CppInlineNamespaceAttribute(string name){
        }
    }
}
