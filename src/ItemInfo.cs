/*
 * Holds an item's kind and geometry as public fields and turns them to and from a comma-separated
 * text line.
 */
using System;
using System.Globalization;

namespace DrawBarcode
{
    public class ItemInfo
    {
        public ItemType Type;
        public float XPos;
        public float YPos;
        public float Width;
        public float Height;
        public float lineWidth;

        /// <summary>
        /// Writes the type number, X, Y, width and height. lineWidth is not written, so it does not
        /// survive a round trip. For example, X 1.5, Y 0, width 10 and height 4 end in
        /// ",1.5,0,10,4".
        /// </summary>
        public string toString()
        {
            string dataStr = "";
            dataStr += ((int)Type).ToString() + ",";
            dataStr += XPos.ToString(CultureInfo.InvariantCulture) + ",";
            dataStr += YPos.ToString(CultureInfo.InvariantCulture) + ",";
            dataStr += Width.ToString(CultureInfo.InvariantCulture) + ",";
            dataStr += Height.ToString(CultureInfo.InvariantCulture);

            return dataStr;
        }

        public void fromString(string str)
        {
            if (str != "")
            {
                string[] sArray = str.Split(',');
                // Empty input, or any field count other than five, leaves the object unchanged. A
                // non-numeric field throws partway through, after the earlier fields are already
                // set.
                if (sArray.Length == 5)
                {
                    // Numbers are read and written in the invariant culture, so a decimal comma
                    // in the current culture adds no fields.
                    Type = (ItemType)Convert.ToInt32(sArray[0]);
                    XPos = Convert.ToSingle(sArray[1], CultureInfo.InvariantCulture);
                    YPos = Convert.ToSingle(sArray[2], CultureInfo.InvariantCulture);
                    Width = Convert.ToSingle(sArray[3], CultureInfo.InvariantCulture);
                    Height = Convert.ToSingle(sArray[4], CultureInfo.InvariantCulture);
                }
            }
        }

    }
}
