/*
 * Marks an item as a rectangle, so Save draws it as a solid quadrilateral.
 */
using System;

namespace DrawBarcode
{
    public class RectInfo: ItemInfo
    {
        public RectInfo()
        {
            Type = ItemType.Rect;
        }
    }
}
