using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Talberix.KSeF.Attributes;

namespace Talberix.KSeF.Communication.Credentials
{
    /// <summary>
    /// The attribute names "type" as the discriminator and "construct" as the factory. When
    /// reading, the value of type chooses which subclass is created.
    /// </summary>
    [MappingDiscriminator("type", "construct")]
    public class QueryCriteriaCredentialsType
    {
        /// <summary>
        /// The enum is written as its name rather than its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public QueryCriteriaCredentialsTypeType type { get; set; }

        /// <summary>
        /// Only list_all and list_id are accepted, and any other value throws. type is assigned
        /// again after creation, so it always equals the argument.
        /// </summary>
        public static QueryCriteriaCredentialsType construct(QueryCriteriaCredentialsTypeType type)
        {
            QueryCriteriaCredentialsType newType;
            switch (type)
            {
                case QueryCriteriaCredentialsTypeType.list_all:
                    newType = new QueryCriteriaCredentialsAllType();
                    break;
                case QueryCriteriaCredentialsTypeType.list_id:
                    newType = new QueryCriteriaCredentialsIdType();
                    break;
                default:
                    throw new Exception("Nieprawidłowy typ wywołania");
            }

            newType.type = type;

            return newType;
        }
    }

    public class QueryCriteriaCredentialsAllType : QueryCriteriaCredentialsType
    {
        /// <summary>
        /// The constructor sets its own discriminator, so an instance created directly with new
        /// serializes with the right type.
        /// </summary>
        public QueryCriteriaCredentialsAllType()
        {
            type = QueryCriteriaCredentialsTypeType.list_all;
        }

        /// <summary>Poszukiwane poświadczenia wg statusu pozytywnego/negatywnego. 
        /// Aktywne oznacza poświadczenia z aktualnym przypisaniem uprawnienia - nie na liście posiadających zastosowanie uprawnień w jakim-kolwiek okresie w przeszłości.
        /// Nieaktywne oznacza, że wskazane poświadczenie posiada na aktualnej liście ról tylko nieaktywne uprawnienie (np. wygasłe nadanie). Przyjmuje wartości: Active, NotActive.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public QueryCredentialsTypeResultType queryCredentialsTypeResultType { get; set; }
        /// <summary>Poszukiwane poświadczenia wg zakresu nadania uprawnień. Przyjmuje wartości: Active, Related, Indirect</summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public QueryCredentialsScopeResultType queryCredentialsScopeResultType { get; set; }

    }

    /// <summary>
    /// Keeps the list_all filters and adds an identifier. Its constructor runs after the base
    /// constructor, so type ends up as list_id.
    /// </summary>
    public class QueryCriteriaCredentialsIdType : QueryCriteriaCredentialsAllType
    {
        public QueryCriteriaCredentialsIdType()
        {
            type = QueryCriteriaCredentialsTypeType.list_id;
        }

        public CredentialsIdentifierRequestType credentialsIdentifier { get; set; }
    }

}
