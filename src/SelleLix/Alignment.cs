/*
 * Corner and middle anchors for placement, with None as the default.
 */
namespace SelleLix
{
    public enum Alignment
    {
        None,
        LeftTop,
        RightTop,
        LeftBot,
        RightBot,
        MiddleTop,
        MiddleBot
    }
}
