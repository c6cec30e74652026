using System;

namespace DrawBarcode
{
    /// <summary>
    /// The kind of an item; its number is the first field of ItemInfo's text form.
    /// </summary>
    public enum ItemType
    {
        Rect,
        Circle,
        Line
    }
}
