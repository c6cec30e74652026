/*
 * Marks an item as a line, so Save draws it as a segment.
 */
using System;

namespace DrawBarcode
{
    public class LineInfo: ItemInfo
    {
        public LineInfo()
        {
            Type = ItemType.Line;
        }
    }
}
