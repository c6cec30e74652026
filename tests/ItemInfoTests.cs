/*
 * Checks ItemInfo's comma-separated text form, which is the type number followed by X, Y, width
 * and height. It checks that the form round-trips under a culture whose decimal mark is a comma,
 * and that fromString leaves an item unchanged on empty text or four fields.
 */
using System;
using System.Globalization;
using Xunit;

namespace DrawBarcode
{
    public class ItemInfoTests
    {
        [Fact]
        public void TextFormKeepsTypeAndNumbers()
        {
            // Under de-DE, 1.5 written with the current culture would read "1,5" and add a field,
            // so the 1.5 round trip catches that.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            ItemInfo[] items = { new RectInfo { XPos = 1.5f, YPos = 2, Width = 3, Height = 4 },
                new CircleInfo { XPos = 5, YPos = 6, Width = 7, Height = 8 },
                new LineInfo { XPos = -9, YPos = 10, Width = 11, Height = -12 } };
            // Circle is ItemType 1.
            Assert.Equal("1,5,6,7,8", items[1].toString());
            foreach (ItemInfo it in items)
            {
                ItemInfo back = new ItemInfo();
                back.fromString(it.toString());
                Assert.Equal((it.Type, it.XPos, it.YPos, it.Width, it.Height), (back.Type, back.XPos, back.YPos, back.Width, back.Height));
            }
        }

        [Fact]
        public void FromStringLeavesItemOnEmptyTextOrFourFields()
        {
            ItemInfo it = new CircleInfo { XPos = 1, YPos = 2, Width = 3, Height = 4 };
            it.fromString("");
            it.fromString("2,5,6,7");
            // The circle's first values are still there, so neither call changed the item.
            Assert.Equal("1,1,2,3,4", it.toString());
        }
    }
}
