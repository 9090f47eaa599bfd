// Stand-in for the host designer's side: the cell and the drawing helper it hands to a cell type.
// It draws no image file; a square filled with the image's colour stands for the picture.
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using GrapeCity.Forguncy.CellTypes;

namespace Designer
{
    public class CellInfo : ICellInfo
    {
        public object Value { get; set; }

        public string ForegroundStr { get; set; }

        public double FontSize { get; set; } = 14;
    }

    public class DrawingHelper : IDrawingHelper
    {
        /// <summary>
        /// A small fixed theme; "Text 1 25" is "Text 1" lightened toward white by 25 percent.
        /// </summary>
        private static readonly Dictionary<string, Color> Theme = new Dictionary<string, Color>
        {
            { "Accent 1", Color.FromRgb(0x19, 0x89, 0xfa) },
            { "Text 1", Colors.Black },
            { "Background 1", Colors.White },
        };

        public Size CellSize { get; set; }

        public Brush GetBrush(string color)
        {
            if (string.IsNullOrEmpty(color))
            {
                return null;
            }

            foreach (var pair in Theme)
            {
                if (color == pair.Key || color.StartsWith(pair.Key + " "))
                {
                    var percent = color == pair.Key ? 0 : double.Parse(color.Substring(pair.Key.Length + 1), CultureInfo.InvariantCulture);
                    var c = pair.Value;
                    return new SolidColorBrush(Color.FromRgb(Lighten(c.R, percent), Lighten(c.G, percent), Lighten(c.B, percent)));
                }
            }

            return (Brush)new BrushConverter().ConvertFromString(color);
        }

        private static byte Lighten(byte value, double percent)
        {
            return (byte)(value + (255 - value) * percent / 100);
        }

        public Size GetImageCellSize()
        {
            return CellSize;
        }

        public string GetImageFile(string name, bool builtIn)
        {
            return System.IO.Path.Combine(builtIn ? "BuiltInImages" : "Images", name);
        }

        public FrameworkElement GetImageControl(string file, string color)
        {
            return new Rectangle { Fill = GetBrush(color) ?? Brushes.Gray };
        }
    }
}
