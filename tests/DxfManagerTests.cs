/*
 * Checks DxfManager's output by saving to a temporary file and reading the ENTITIES section back
 * as one string per entity. The first test expects every circle to become an ellipse boundary
 * inside one leading hatch, then one solid per rect, then the lines. The second test expects Clear
 * to drop earlier items while the empty hatch stays. Both tests share DxfManager's static list, so
 * each one starts from its own Clear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace DrawBarcode
{
    /// <summary>
    /// DxfManager's item list is static, so its tests stay in this one class and run one at a time.
    /// </summary>
    public class DxfManagerTests
    {
        [Fact]
        public void SaveWritesHatchThenSolidsThenLine()
        {
            DxfManager.Clear();
            DxfManager.AddItem(new RectInfo { XPos = 1, YPos = 2, Width = 10, Height = 4 });
            DxfManager.AddItem(new CircleInfo { XPos = 30, YPos = 5, Width = 6, Height = 6 });
            DxfManager.AddItem(new LineInfo { XPos = 0, YPos = 0, Width = 5, Height = 5 });
            DxfManager.AddItem(new CircleInfo { XPos = 40, YPos = 7, Width = 2, Height = 8 });
            DxfManager.AddItem(new RectInfo { XPos = 20, YPos = 0, Width = 3, Height = 3 });
            List<string> ents = SaveEntities();

            // Entity kinds come out grouped, not in the order they were added: both circles are in
            // the hatch, and the two rects come before the line.
            Assert.Equal(new[] { "HATCH", "SOLID", "SOLID", "LINE" }, ents.Select(e => e.Split('|')[0]));
            Assert.Contains("|91 2|", ents[0]);
            // The 6 by 6 circle gives major 6 along X, so the half axis is 11=3, 21=0 with ratio
            // 6/6=1.
            Assert.Contains("|10 30|20 5|11 3|21 0|40 1|", ents[0]);
            // The 2 by 8 circle is taller, so the axis runs along Y: 11=0, 21=8/2=4, ratio
            // 2/8=0.25.
            Assert.Contains("|10 40|20 7|11 0|21 4|40 0.25|", ents[0]);
            Assert.Contains("|8 Rect|", ents[1]);
            // The rect at (1,2) with size 10 by 4 gives corners (1,2), (11,2), (1,6) and (11,6),
            // in that order.
            Assert.Contains("|10 1|20 2|11 11|21 2|12 1|22 6|13 11|23 6", ents[1]);
            // The second rect's fourth vertex is (20+3, 0+3).
            Assert.Contains("|13 23|23 3", ents[2]);
            // The line sits on layer 0 with lineweight 5, and its end point is the start plus its
            // width and height.
            Assert.Equal("LINE|100 AcDbEntity|8 0|370 5|100 AcDbLine|10 0|20 0|11 5|21 5", ents[3]);
        }

        [Fact]
        public void SaveAfterClearHoldsOnlyAnEmptyHatch()
        {
            // Items are added before Clear so that the test shows Clear removes them.
            DxfManager.AddItem(new RectInfo());
            DxfManager.AddItem(new LineInfo());
            DxfManager.Clear();
            List<string> ents = SaveEntities();

            Assert.Single(ents);
            // Group 91 counts boundary paths, so 0 means a hatch with no circles.
            Assert.Contains("|91 0|", ents[0]);
        }

        /// <summary>
        /// Saves through DxfManager and gives each entity of the file as "TYPE|code value|...".
        /// </summary>
        private static List<string> SaveEntities()
        {
            string path = Path.GetTempFileName();
            DxfManager.Save(path);
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);

            List<string> ents = new List<string>();
            // Lines alternate between group code and value; a code 0 starts a new entity named by
            // the next line, and the loop stops at the 0/ENDSEC pair.
            for (int i = Array.IndexOf(lines, "ENTITIES") + 1; lines[i + 1] != "ENDSEC"; i += 2)
            {
                if (lines[i] == "0")
                {
                    ents.Add(lines[i + 1]);
                }
                else
                {
                    ents[ents.Count - 1] += "|" + lines[i] + " " + lines[i + 1];
                }
            }
            return ents;
        }
    }
}
