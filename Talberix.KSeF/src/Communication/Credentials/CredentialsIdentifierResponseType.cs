/*
 * A factory maps a credentials identifier kind to a matching subclass of a base type that holds
 * that kind and an identifier string. create switches on the enum value, builds the subclass and
 * stamps the kind on it. Each subclass constructor also sets the kind, so an instance built
 * directly with new carries the right value without going through create.
 */
using System;
using Talberix.KSeF.Attributes;

namespace Talberix.KSeF.Communication.Credentials
{
    /// <summary>
    /// The two strings match the type property and the create method by name; they are plain
    /// strings, so renaming either member does not update them.
    /// </summary>
    [MappingDiscriminator("type", "create")]
    public class CredentialsIdentifierResponseType
    {
        public CredentialsIdentifierResponseTypeType type { get; set; }
        public string identifier { get; set; }

        /// <summary>
        /// Seven identifier kinds are mapped, and any other value throws. type is set both here and
        /// by each subclass constructor.
        /// </summary>
        public static CredentialsIdentifierResponseType create(CredentialsIdentifierResponseTypeType type)
        {
            // Left unassigned on purpose: every case below either assigns it or throws, so the
            // compiler accepts the return without a default value.
            CredentialsIdentifierResponseType newType;

            switch (type)
            {
                case CredentialsIdentifierResponseTypeType.system:
                    newType = new CredentialsIdentifierResponseSystemType();
                    break;
                case CredentialsIdentifierResponseTypeType.fingerprint:
                    newType = new CredentialsIdentifierResponseIndividualCertificateFingerprintType();
                    break;
                // The @ prefix is needed because int is a C# keyword.
                case CredentialsIdentifierResponseTypeType.@int:
                    newType = new CredentialsIdentifierResponseInternalIdentifierType();
                    break;
                case CredentialsIdentifierResponseTypeType.nip:
                    newType = new CredentialsIdentifierResponseIndividualNipType();
                    break;
                case CredentialsIdentifierResponseTypeType.onip:
                    newType = new CredentialsIdentifierResponseInstitutionalNipType();
                    break;
                case CredentialsIdentifierResponseTypeType.pesel:
                    newType = new CredentialsIdentifierResponseIndividualPeselType();
                    break;
                case CredentialsIdentifierResponseTypeType.token:
                    newType = new CredentialsIdentifierResponseAuthorisationTokenType();
                    break;
                default:
                    // Reached for any value not listed above, including an integer cast to the
                    // enum that names no member; a new enum member needs its own case here or
                    // create throws for it.
                    throw new Exception("Niewłaściwa inicjalizacja");
            }

            // For example, create(pesel) builds the PESEL subclass, whose constructor sets pesel,
            // and this line sets pesel again; the result always equals the argument, whatever a
            // constructor assigned.
            newType.type = type;

            return newType;
        }
    }

    /// <summary>
    /// Internal, unlike its siblings, so code outside the assembly cannot create it directly.
    /// </summary>
    internal class CredentialsIdentifierResponseSystemType : CredentialsIdentifierResponseType
    {
        public CredentialsIdentifierResponseSystemType()
        {
            type = CredentialsIdentifierResponseTypeType.system;
        }
    }

    /// <summary>
    /// Like the other public subclasses below, this only fixes type in a parameterless constructor,
    /// so code outside the assembly can build it with new, without going through create.
    /// </summary>
    public class CredentialsIdentifierResponseIndividualCertificateFingerprintType : CredentialsIdentifierResponseType
    {
        public  CredentialsIdentifierResponseIndividualCertificateFingerprintType()
        {
            type = CredentialsIdentifierResponseTypeType.fingerprint;
        }
    }

    public class CredentialsIdentifierResponseInternalIdentifierType : CredentialsIdentifierResponseType
    {
        public CredentialsIdentifierResponseInternalIdentifierType()
        {
            type = CredentialsIdentifierResponseTypeType.@int;
        }
    }

    public class CredentialsIdentifierResponseIndividualNipType : CredentialsIdentifierResponseType
    {
        public CredentialsIdentifierResponseIndividualNipType()
        {
            type = CredentialsIdentifierResponseTypeType.nip;
        }
    }

    public class CredentialsIdentifierResponseInstitutionalNipType : CredentialsIdentifierResponseType
    {
        public CredentialsIdentifierResponseInstitutionalNipType()
        {
            type = CredentialsIdentifierResponseTypeType.onip;
        }
    }

    public class CredentialsIdentifierResponseIndividualPeselType : CredentialsIdentifierResponseType
    {
        public CredentialsIdentifierResponseIndividualPeselType()
        {
            type = CredentialsIdentifierResponseTypeType.pesel;
        }
    }

    public class CredentialsIdentifierResponseAuthorisationTokenType : CredentialsIdentifierResponseType
    {
        public CredentialsIdentifierResponseAuthorisationTokenType()
        {
            type = CredentialsIdentifierResponseTypeType.token;
        }
    }
}
