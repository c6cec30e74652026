// Stand-in for the netDxf library, which no registry here serves: only the members that
// DrawBarcode's DxfManager calls. Save writes an ASCII DXF file for AutoCAD 2000 (AC1015).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using netDxf.Entities;
using netDxf.Tables;

namespace netDxf
{
    public struct Vector2
    {
        public double X;
        public double Y;

        public Vector2(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public class AciColor
    {
        // Colour 7 of the AutoCAD Color Index draws black on a white sheet.
        public static readonly AciColor Black = new AciColor { Index = 7 };
        public short Index;
    }

    /// <summary>
    /// A DXF lineweight, in hundredths of a millimetre.
    /// </summary>
    public enum Lineweight
    {
        W0 = 0,
        W5 = 5
    }

    public class DxfDocument
    {
        private List<EntityObject> m_lstEntity = new List<EntityObject>();
        private StringBuilder m_sb = new StringBuilder();

        public void AddEntity(EntityObject entity)
        {
            m_lstEntity.Add(entity);
        }

        public void Save(string file)
        {
            m_sb.Clear();
            Put(0, "SECTION", 2, "HEADER", 9, "$ACADVER", 1, "AC1015", 0, "ENDSEC");

            Dictionary<string, Layer> layers = new Dictionary<string, Layer>() { { "0", new Layer("0") } };
            foreach (EntityObject obj in m_lstEntity)
            {
                layers.TryAdd(obj.Layer.Name, obj.Layer);
            }
            Put(0, "SECTION", 2, "TABLES", 0, "TABLE", 2, "LAYER", 5, 1, 100, "AcDbSymbolTable", 70, layers.Count);
            foreach (Layer l in layers.Values)
            {
                Put(0, "LAYER", 100, "AcDbSymbolTableRecord", 100, "AcDbLayerTableRecord", 2, l.Name, 70, 0, 62, l.Color.Index, 370, (int)l.Lineweight);
            }
            Put(0, "ENDTAB", 0, "ENDSEC", 0, "SECTION", 2, "ENTITIES");

            foreach (EntityObject obj in m_lstEntity)
            {
                // Entities other than Solid, Line and Hatch get only these common groups here,
                // while netDxf writes every entity type in full.
                Put(0, obj.GetType().Name.ToUpperInvariant(), 100, "AcDbEntity", 8, obj.Layer.Name, 370, (int)obj.Lineweight);
                if (obj is Solid s)
                {
                    Put(100, "AcDbTrace", 10, s.FirstVertex.X, 20, s.FirstVertex.Y, 11, s.SecondVertex.X, 21, s.SecondVertex.Y,
                        12, s.ThirdVertex.X, 22, s.ThirdVertex.Y, 13, s.FourthVertex.X, 23, s.FourthVertex.Y);
                }
                else if (obj is Line ln)
                {
                    Put(100, "AcDbLine", 10, ln.StartPoint.X, 20, ln.StartPoint.Y, 11, ln.EndPoint.X, 21, ln.EndPoint.Y);
                }
                else if (obj is Hatch h)
                {
                    Put(100, "AcDbHatch", 10, 0, 20, 0, 30, 0, 2, h.Pattern.Name, 70, 1,
                        71, h.Associative ? 1 : 0, 91, h.BoundaryPaths.Count);
                    foreach (HatchBoundaryPath path in h.BoundaryPaths)
                    {
                        Put(92, 1, 93, path.Edges.Count);
                        // Each edge is cast to Ellipse, so a line or arc edge throws here, while
                        // netDxf also writes line, arc and polyline edges.
                        foreach (Ellipse e in path.Edges)
                        {
                            // The axes are full lengths; DXF wants the half major axis as a vector
                            // and a ratio no greater than 1, so a taller ellipse runs along Y.
                            double major = Math.Max(e.MajorAxis, e.MinorAxis);
                            bool alongY = e.MinorAxis > e.MajorAxis;
                            Put(72, 3, 10, e.Center.X, 20, e.Center.Y, 11, alongY ? 0 : major / 2, 21, alongY ? major / 2 : 0,
                                40, Math.Min(e.MajorAxis, e.MinorAxis) / major, 50, 0, 51, 360, 73, 1);
                        }
                        Put(97, 0);
                    }
                    Put(75, 0, 76, 1, 98, 0);
                }
            }
            Put(0, "ENDSEC", 0, "EOF");
            File.WriteAllText(file, m_sb.ToString());
        }

        /// <summary>
        /// Writes group codes and their values, one a line, numbers in the invariant culture.
        /// </summary>
        private void Put(params object[] groups)
        {
            foreach (object o in groups)
            {
                m_sb.Append(Convert.ToString(o, CultureInfo.InvariantCulture)).Append("\r\n");
            }
        }
    }
}

namespace netDxf.Tables
{
    public class Layer
    {
        public string Name;
        public AciColor Color = AciColor.Black;
        public Lineweight Lineweight;

        public Layer(string name)
        {
            Name = name;
        }
    }
}

namespace netDxf.Entities
{
    public abstract class EntityObject
    {
        public Layer Layer = new Layer("0");
        /// <summary>
        /// This defaults to W0, which is written as 370 0, whereas a netDxf entity starts out
        /// ByLayer.
        /// </summary>
        public Lineweight Lineweight;
    }

    public class Solid : EntityObject
    {
        public Vector2 FirstVertex;
        public Vector2 SecondVertex;
        public Vector2 ThirdVertex;
        public Vector2 FourthVertex;
    }

    public class Ellipse : EntityObject
    {
        public Vector2 Center;
        public double MajorAxis;
        public double MinorAxis;

        public Ellipse(Vector2 center, double majorAxis, double minorAxis)
        {
            Center = center;
            MajorAxis = majorAxis;
            MinorAxis = minorAxis;
        }
    }

    public class Line : EntityObject
    {
        public Vector2 StartPoint;
        public Vector2 EndPoint;

        public Line(Vector2 start, Vector2 end)
        {
            StartPoint = start;
            EndPoint = end;
        }
    }

    public class HatchPattern
    {
        public static readonly HatchPattern Solid = new HatchPattern { Name = "SOLID" };
        public string Name;
    }

    public class HatchBoundaryPath
    {
        public List<EntityObject> Edges;

        public HatchBoundaryPath(List<EntityObject> edges)
        {
            Edges = edges;
        }
    }

    public class Hatch : EntityObject
    {
        public HatchPattern Pattern;
        public bool Associative;
        public List<HatchBoundaryPath> BoundaryPaths = new List<HatchBoundaryPath>();

        public Hatch(HatchPattern pattern, bool associative)
        {
            Pattern = pattern;
            Associative = associative;
        }
    }
}
