/*
 * Declares attribute types for properties, fields, classes and enums. FieldSetAttribute is a bare
 * marker. BreakValidationChainAttribute carries a flag that defaults to true unless another value
 * is passed to the constructor, and HelpInfoAttribute stores a text in a public field.
 */
using System;

namespace Talberix.KSeF
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class FieldSetAttribute : Attribute
    {
    }

    /// <summary>
    /// Atrybut wskazujący, że dalsza walidacja jest przerwana, gdy walidowany obiekt ma wartość null
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = false)]
    public class BreakValidationChainAttribute : Attribute
    {
        /// <summary>
        /// Both constructors go through the parameterless one, so a value that is not passed keeps
        /// this default of true.
        /// </summary>
        private bool breakChain = true;
        public BreakValidationChainAttribute() { }

        public BreakValidationChainAttribute(Boolean breakChain)
            : this()
        {
            this.breakChain = breakChain;
        }

        public bool BreakChain
        {
            get { return breakChain; }
        }
    }

    #region HelpInfo

    /// <summary>
    /// Atrybut wytłumaczenia znaczenia wartości odpowiedniego pola
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class HelpInfoAttribute : Attribute
    {
        /// <summary>
        /// This is a public field rather than a property, so reflection has to read it as a field.
        /// </summary>
        public string helpInfo;
        public HelpInfoAttribute(string _helpInfo)
        {
            helpInfo = _helpInfo;
        }
    }

    #endregion
}
