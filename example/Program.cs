using System;
using System.IO;

namespace DrawBarcode
{
    /// <summary>
    /// Reads ITEMS, one item a line in ItemInfo's text form, and saves them to OUT as a DXF drawing.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            DxfManager.Clear();
            foreach (string line in File.ReadAllLines(args[0]))
            {
                ItemInfo it = new ItemInfo();
                it.fromString(line);
                Console.WriteLine(it.toString());
                DxfManager.AddItem(it);
            }
            DxfManager.Save(args[1]);
        }
    }
}
