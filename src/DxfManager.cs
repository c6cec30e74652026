/*
 * Collects drawing items in a static list and writes them to a DXF file with the netDxf library.
 * Callers clear the list, add items one at a time, then call Save. Save sorts each item by its
 * Type into rectangle solids, circle ellipses or plain lines. Circles are not added as entities
 * themselves; they become boundary paths of one solid hatch, so they appear filled. Because the
 * list is static, all callers share it, and items stay in it across saves until Clear is called.
 */
using System;
using System.Collections.Generic;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;

namespace DrawBarcode
{
    public class DxfManager
    {
        /// <summary>
        /// Shared by every caller; Save reads it without emptying it.
        /// </summary>
        private static List<ItemInfo> m_lstAllItem = new List<ItemInfo>();
        
        public static void Clear()
        {
            m_lstAllItem.Clear();
        }

        public static void AddItem(ItemInfo it)
        {
            m_lstAllItem.Add(it);
        }

        public static void Save(string filePath)
        {
            DxfDocument doc = new DxfDocument();

            List<EntityObject> lstRect = new List<EntityObject>();

            Layer Rectlayer = new Layer("Rect")
                {
                    Color = AciColor.Black,
                    Lineweight = Lineweight.W0,
                };
            List<EntityObject> lstCircle = new List<EntityObject>();

            Layer Circlelayer = new Layer("Circle")
            {
                Color = AciColor.Black,
                Lineweight = Lineweight.W0,
            };
            List<EntityObject> lstLine = new List<EntityObject>();

            Layer Linelayer = new Layer("Line")
            {
                Color = AciColor.Black,
                Lineweight = Lineweight.W5
            };



            foreach (var it in m_lstAllItem)
            {
                if (it.Type == ItemType.Rect)
                {
                    // The vertex order is first, second, third, fourth as corner, +X, +Y, opposite
                    // corner, matching the DXF solid order; listing them around the edge would
                    // draw a bow-tie.
                    // A rectangle at 0,0 sized 10 by 4 gets corners (0,0), (10,0), (0,4), (10,4).
                    Solid s = new Solid();
                    s.FirstVertex = new netDxf.Vector2(it.XPos, it.YPos);
                    s.SecondVertex = new netDxf.Vector2(it.XPos + it.Width, it.YPos);
                    s.ThirdVertex = new netDxf.Vector2(it.XPos, it.YPos + it.Height);
                    s.FourthVertex = new netDxf.Vector2(it.XPos + it.Width, it.YPos + it.Height);
                    s.Layer = Rectlayer;
                    s.Lineweight = Lineweight.W0;
                    lstRect.Add(s);
                
                }
                else if (it.Type == ItemType.Circle)
                {
                    // For circles XPos and YPos are the centre, not a corner, and Width and Height
                    // go in as the major and minor axes.
                    Ellipse ellipse = new Ellipse(new netDxf.Vector2(it.XPos, it.YPos), it.Width, it.Height);
                    ellipse.Layer = Circlelayer;
                    ellipse.Lineweight = Lineweight.W0;
                    lstCircle.Add(ellipse);
                }
                else if (it.Type == ItemType.Line)
                {
                    // Width and Height are offsets to the end point: a start of (1,2) with width 3
                    // and height 0 ends at (4,2).
                    Line l = new Line(new netDxf.Vector2(it.XPos, it.YPos), new netDxf.Vector2(it.XPos + it.Width, it.YPos + it.Height));
                    l.Lineweight = Lineweight.W5;
                    lstLine.Add(l);
                }

            }

            // One hatch fills every circle, with each circle as its own boundary path, and the
            // hatch is added even when there are no circles.
            Hatch h = new Hatch(HatchPattern.Solid, true);

            foreach (EntityObject obj in lstCircle)
            {
                h.BoundaryPaths.Add(new HatchBoundaryPath(new List<EntityObject>() { obj }));
            }

            doc.AddEntity(h);

            foreach (EntityObject obj in lstRect)
            {
                doc.AddEntity(obj);
            }
            foreach (EntityObject obj in lstLine)
            {
                doc.AddEntity(obj);
            }
            doc.Save(filePath);

        }
    }
}
