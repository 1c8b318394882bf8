/*
 * Two horizontal anchor sides, Left and Right; unnumbered, so Left is zero.
 */
namespace PelmeLix
{
    public enum ControlHorizontalAnchorStyles
    {
        Left,
        Right,
    }
}
