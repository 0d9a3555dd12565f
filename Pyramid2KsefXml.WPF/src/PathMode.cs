/*
 * Chooses between the absolute and the relative form of a path.
 */
namespace Pyramid2KsefXml.WPF;

public enum PathMode
{
    Absolute,
    Relative
}
