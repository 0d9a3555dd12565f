/*
 * Three-way classification of a country: domestic (PL), another EU member, or elsewhere.
 */
namespace Pyramid2KsefXml;

public enum CountryType
{
    Domestic,
    EU,
    Other
}
