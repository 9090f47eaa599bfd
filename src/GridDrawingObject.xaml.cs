/*
 * Lays out a preview of a grid of icon-and-text items, sized to the cell. The constructor collects
 * the items: numbered placeholders when the grid uses binding, otherwise the configured GridItem
 * options. It pads them with blank items to fill the last row, then turns each one into a
 * GridItemViewModel carrying width, margins, orientation, alignment, icon and text. The full list
 * goes into GridDrawingObjectViewModel, which is set as DataContext for the XAML to render.
 */
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Plugin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Vant.Properties;

namespace Vant.WpfControls.DrawingObject
{
    /// <summary>
    /// GridDrawingObject.xaml 的交互逻辑
    /// </summary>
    public partial class GridDrawingObject : UserControl
    {
        public GridDrawingObject(Vant.CellTypes.Grid grid, CellTypeViewModelStyle cellStyle, ICellInfo cell, IDrawingHelper drawingHelper)
        {
            var vm = new GridDrawingObjectViewModel();

            cellStyle.Foreground = cellStyle.Foreground ?? drawingHelper.GetBrush("Text 1 25");
            cellStyle.TextWrapping = TextWrapping.Wrap;

            List<Vant.CellTypes.GridItem> items = new List<Vant.CellTypes.GridItem>();

            if (grid.useBinding)
            {
                // Binding mode shows two rows' worth of sample items, numbered from 1.
                for (int i = 0; i < grid.columnNum * 2; i++)
                {
                    items.Add(new Vant.CellTypes.GridItem()
                    {
                        text = Vant.Properties.Resources.Grid_GridItem_Text + (i + 1).ToString(),
                        icon = new ImageValue()
                        {
                            Name = "Navigation/175_image_3.svg",
                            BuiltIn = true,
                            Color = "Text 1 25"
                        }
                    });
                }
            }
            else
            {
                foreach (var item in grid.options)
                {
                    // Options that are not GridItem instances are skipped.
                    if (item is Vant.CellTypes.GridItem gridItem)
                    {
                        items.Add(gridItem);
                    }
                }
            }

            var columnNum = grid.columnNum;
            // There is always at least one row, even with no items. For example, 5 items in 4
            // columns give 2 rows, so 3 blank items are added; 0 items give 1 row of 4 blanks.
            var rowNum = Math.Max(1, (int)Math.Ceiling((double)items.Count / grid.columnNum));

            // The container's left gutter plus each item's right gutter gives columnNum + 1
            // gutters across a row, and the width formula subtracts all of them.
            vm.Margin = new Thickness(grid.gutter, 0, 0, 0);

            for (int i = items.Count; i < columnNum * rowNum; i++)
            {
                items.Add(new Vant.CellTypes.GridItem());
            }

            for (int i = 0; i < items.Count; i++)
            {
                var vmItem = new GridItemViewModel();

                var item = items[i];

                vmItem.Margin = new Thickness(0, 0, grid.gutter, grid.gutter);

                var additionThickness = 0;
                if (grid.border)
                {
                    additionThickness = columnNum;
                }

                // The width subtracts every gutter, one pixel per column when bordered, and one
                // more pixel, then splits the rest evenly. For example, width 375 with gutter 10
                // and 4 bordered columns gives (375 - 50 - 4 - 1) / 4 = 80.
                vmItem.Width = (drawingHelper.GetImageCellSize().Width - grid.gutter * (columnNum + 1) - additionThickness - 1) / columnNum;

                if (grid.square)
                {
                    // Otherwise Height stays NaN and the item takes its natural height.
                    vmItem.Height = vmItem.Width;
                }

                if (grid.border)
                {
                    vmItem.BorderThickness = new Thickness(1);
                }

                if (grid.direction == "horizontal")
                {
                    vmItem.Orientation = Orientation.Horizontal;
                    // The 8-pixel gap goes on the text's leading side normally; reverse moves it
                    // to the trailing side.
                    vmItem.TextMargin = grid.reverse ? new Thickness(0, 0, 8, 0) : new Thickness(8, 0, 0, 0);
                }
                else
                {
                    vmItem.Orientation = Orientation.Vertical;
                    vmItem.TextMargin = grid.reverse ? new Thickness(0, 0, 0, 8) : new Thickness(0, 8, 0, 0);
                }

                if (grid.center)
                {
                    vmItem.HorizontalAlignment = HorizontalAlignment.Center;
                    vmItem.VerticalAlignment = VerticalAlignment.Center;
                }

                if (grid.square && grid.center)
                {
                    // Square, centered items drop the default 16-pixel vertical padding and keep 8
                    // pixels on each side horizontally.
                    vmItem.BorderPadding = new Thickness(8, 0, 8, 0);
                }
                // Every item shares the same cellStyle instance.
                vmItem.IconSize = grid.iconSize;
                vmItem.Icon = IconHelper.GetIcon(item.icon, drawingHelper);
                vmItem.Text = grid.GetApplicationResource(item.text);
                vmItem.CellStyle = cellStyle;
                vmItem.Reverse = grid.reverse;

                vm.Items.Add(vmItem);
            }

            DataContext = vm;
            InitializeComponent();
        }

        public class GridDrawingObjectViewModel : ModelBase
        {
            public Thickness Margin { get; set; }

            public List<GridItemViewModel> Items { get; set; } = new List<GridItemViewModel>(); 
        }

        public class GridItemViewModel
        {
            public Thickness Margin { get; set; }

            public Thickness TextMargin { get; set; }

            public HorizontalAlignment HorizontalAlignment { get; set; }

            public VerticalAlignment VerticalAlignment { get; set; }

            public Orientation Orientation { get; set; }

            public object Icon { get; set; }

            public string Text { get; set; }

            public double IconSize { get; set; }

            public double Width { get; set; } = double.NaN;

            public double Height { get; set; } = double.NaN;

            public CellTypeViewModelStyle CellStyle { get; set; }

            public bool Reverse { get; set; }

            /// <summary>
            /// Exactly one of this property and NormalTextVisiblity is Visible, chosen by Reverse.
            /// </summary>
            public Visibility ReverseTextVisiblity
            {
                get
                {
                    if (Reverse)
                    {
                        return Visibility.Visible;
                    }

                    return Visibility.Collapsed;
                }
            }

            public Visibility NormalTextVisiblity
            {
                get
                {
                    if(Reverse)
                    {
                        return Visibility.Collapsed;
                    }

                    return Visibility.Visible;
                }
            }

            /// <summary>
            /// The default padding is 8 horizontally and 16 vertically; only square, centered grids
            /// replace it.
            /// </summary>
            public Thickness BorderPadding { get; set; } = new Thickness(8, 16, 8, 16);

            public Thickness BorderThickness { get; set; } = new Thickness(0);
        }

    }
}
