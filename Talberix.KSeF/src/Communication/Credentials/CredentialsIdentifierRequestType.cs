/*
 * Builds the identifier sent in credentials requests. construct maps each supported IdentifierType
 * to a subclass in an institutional/individual hierarchy and copies the type and the value onto
 * it; the subclasses add no members. Request properties typed with one branch accept only
 * identifiers of that branch. For example, GrantContextCredentialsRequestType's contextIdentifier
 * takes institutional types and its credentialsIdentifier takes individual ones.
 */
using System;

namespace Talberix.KSeF.Communication.Credentials
{
    public class CredentialsIdentifierRequestType
    {
       /// <summary> Typ obsługiwanego identyfikatora.</summary>
       public IdentifierType type { get; set; }

       ///<summary> Wartość identyfikatora</summary>
       public string identifier { get; set; }

       /// <summary>
       /// nip, pesel and fingerprint produce individual subclasses, and onip produces the
       /// institutional NIP one; any other value throws ArgumentException. The identifier string is
       /// stored as given, with no format check, so null or empty values pass through.
       /// </summary>
       public static CredentialsIdentifierRequestType construct(IdentifierType identifierType, String identifier)
       {
           CredentialsIdentifierRequestType newType;
           switch (identifierType)
           {
               case IdentifierType.nip:
                   newType = new CredentialsIdentifierRequestIndividualNipType();
                   break;
               case IdentifierType.pesel:
                   newType = new CredentialsIdentifierRequestIndividualPeselType();
                   break;
               case IdentifierType.onip:
                   newType = new CredentialsIdentifierRequestInstitutionalNipType();
                   break;
               case IdentifierType.fingerprint:
                   newType = new CredentialsIdentifierRequestIndividualCertificateFingerprintType();
                   break;
               default:
                   throw new ArgumentException("Nieobsługiwany typ identyfikatora");
           }

           newType.type = identifierType;
           newType.identifier = identifier;

           return newType;
       }
    }

   public class CredentialsIdentifierRequestInternalType : CredentialsIdentifierRequestType
   {
   }

    /// <summary>Identyfikator dla podmiotów instytucjonalnych</summary>
   public class CredentialsIdentifierRequestInstitutionalType : CredentialsIdentifierRequestType
   {
   }

    /// <summary>Identyfikator dla podmiotów instytucjonalnych</summary>
   public class CredentialsIdentifierRequestInstitutionalNipType : CredentialsIdentifierRequestInstitutionalType
   {
   }

    /// <summary>Identyfikator dla podmiotów indywidualnych</summary>
   public class CredentialsIdentifierRequestIndividualType : CredentialsIdentifierRequestType
   {
   }

    /// <summary>Identyfikator dla osoby fizycznej NIP</summary>
   public class CredentialsIdentifierRequestIndividualNipType : CredentialsIdentifierRequestIndividualType
   {
   }

   public class CredentialsIdentifierRequestIndividualPeselType : CredentialsIdentifierRequestIndividualType
   {
   }
   
   public class CredentialsIdentifierRequestIndividualCertificateFingerprintType : CredentialsIdentifierRequestIndividualType
   {
   }
}
