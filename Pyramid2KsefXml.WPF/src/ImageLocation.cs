/*
 * Five placements for an image: the four sides or the center.
 */
namespace Pyramid2KsefXml.WPF;

public enum ImageLocation
{
    Left,
    Top,
    Right,
    Bottom,
    Center
}
