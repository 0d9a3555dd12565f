/*
 * Attribute holding two settable strings, a field name and a construct method name; the method
 * name is "construct" unless another is given.
 */
using System;

namespace Talberix.KSeF.Attributes
{
    internal class MappingDiscriminatorAttribute : Attribute
    {
        public MappingDiscriminatorAttribute(string fieldName, string constructorMethod = "construct")
        {
            this.FieldName = fieldName;
            this.ConstructMethod = constructorMethod;
        }

        public string FieldName { get; set; }

        public string ConstructMethod { get; set; }
    }
}
