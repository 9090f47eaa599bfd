// The start, a stand-in for the host designer: for each cell type it sets a few settings and a cell
// value, calls GetDrawingControl as the designer would and shows the preview in a box of the cell's
// size. WPF runs on Windows only.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Designer;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Plugin;
using Vant.CellTypes;

namespace Example
{
    /// <summary>
    /// Builds one window that holds a preview of each cell type, drawn the way the designer draws
    /// them.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF needs the UI thread to be a single-threaded apartment; without this attribute,
        /// creating the Application or the Window throws.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var application = new Application();
            // Previews flow from left to right and wrap into new rows. The ScrollViewer set as the
            // window's content lets rows beyond the window's height be reached.
            var previews = new WrapPanel();

            Add(previews, new Circle(), 25, 100, 100);
            Add(previews, new Vant.CellTypes.Grid()
            {
                columnNum = 3,
                gutter = 8,
                options = new List<object>()
                {
                    new GridItem() { text = "Photos", icon = new ImageValue() { Name = "photos.svg", Color = "#1989fa" } },
                    new GridItem() { text = "Music", icon = new ImageValue() { Name = "music.svg", Color = "#07c160" } },
                    new GridItem() { text = "Video", icon = new ImageValue() { Name = "video.svg", Color = "#ee0a24" } },
                    new GridItem() { text = "Files" },
                },
            }, null, 360, 180);
            // The cell value "shipped" equals the value of the second step.
            Add(previews, new Steps()
            {
                options = new List<Step>()
                {
                    new Step() { title = "Ordered", value = "ordered" },
                    new Step() { title = "Shipped", value = "shipped" },
                    new Step() { title = "Delivered", value = "delivered" },
                },
            }, "shipped", 320, 50);
            Add(previews, new Input()
            {
                placeholder = "Enter your name",
                required = true,
                leftIcon = new ImageValue() { Name = "Mobile/user.svg", BuiltIn = true, Color = "#969799" },
                isLink = true,
            }, null, 320, 44);
            // Add sets no ForegroundStr, so the cell has no text colour for an icon with
            // UseCellTypeForeColor to take.
            Add(previews, new NoticeBar()
            {
                mode = "link",
                leftIcon = new ImageValue() { Name = "Mobile/volume.svg", BuiltIn = true, UseCellTypeForeColor = true },
            }, "The store opens at nine.\nSecond line", 320, 40);
            Add(previews, new Pagination() { forceEllipsis = true }, null, 400, 40);
            Add(previews, new Progress(), 45, 320, 30);
            Add(previews, new Rate(), null, 160, 30);
            Add(previews, new Vant.CellTypes.Slider() { range = true }, null, 320, 40);
            Add(previews, new Stepper() { theme = "rec", showMinus = true, showPlus = true }, 3, 120, 32);
            Add(previews, new Swipe(), null, 320, 160);

            // Run shows the window and blocks until it closes.
            application.Run(new Window() { Title = "Vant previews", Width = 800, Height = 700, Content = new ScrollViewer() { Content = previews } });
        }

        /// <summary>
        /// Each preview gets its own CellInfo and DrawingHelper. The helper's CellSize equals the
        /// box, so for the Swipe preview GetImageCellSize reports 320 by 160.
        /// </summary>
        private static void Add(Panel previews, CellType cellType, object value, double width, double height)
        {
            // FontSize keeps its default of 14 and ForegroundStr stays null, so StyleHelper leaves
            // Foreground null.
            var cellInfo = new CellInfo() { Value = value };
            var drawingHelper = new DrawingHelper() { CellSize = new Size(width, height) };
            // The Border fixes the preview at the cell's size, and the header is the class name,
            // such as "Slider".
            previews.Children.Add(new GroupBox()
            {
                Header = cellType.GetType().Name,
                Margin = new Thickness(8),
                Content = new Border() { Width = width, Height = height, Child = cellType.GetDrawingControl(cellInfo, drawingHelper) },
            });
        }
    }
}
