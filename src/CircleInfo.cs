/*
 * Marks an item as a circle, so Save draws it as a filled ellipse.
 */
using System;

namespace DrawBarcode
{
    public class CircleInfo : ItemInfo
    {
        public CircleInfo()
        {
            Type = ItemType.Circle;
        }
    }
}
