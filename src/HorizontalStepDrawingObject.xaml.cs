/*
 * Builds a horizontal step-bar preview for a cell. The constructor takes the configured steps, or
 * three numbered sample steps when there are none, and splits the cell width among them. It finds
 * the current step by matching the cell value against each step's value. Each step becomes a
 * StepItemViewModel whose width, margins, connector visibility and colors depend on two things:
 * whether it is first or last, and whether it is the current step, before it or after it. The
 * resulting list is set as DataContext for the XAML.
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

namespace Vant.WpfControls.DrawingObject
{
    /// <summary>
    /// HorizontalStepDrawingObject.xaml 的交互逻辑
    /// </summary>
    public partial class HorizontalStepDrawingObject : UserControl
    {
        public HorizontalStepDrawingObject(Vant.CellTypes.Steps steps, ICellInfo cell, IDrawingHelper drawingHelper)
        {
            var vm = new HorizontalStepDrawingObjectViewModel();

            var cellWidth = drawingHelper.GetImageCellSize().Width;

            // 20 pixels of the cell width are kept out of the step layout.
            cellWidth -= 20;

            // The options are copied into a new list, so sample steps can be added without
            // touching steps.options.
            var stepList = new List<Vant.CellTypes.Step>(steps.options);

            if(stepList.Count == 0)
            {
                for(int i = 0; i < 3; i++)
                {
                    stepList.Add(new Vant.CellTypes.Step()
                    {
                        title = "步骤" + (i + 1).ToString(),
                        value = (i + 1).ToString()
                    });
                }
            }

            // The first and last steps get half this width, so the items together span exactly the
            // available width. Example: 320 wide gives 300; 4 steps give 100 each, laid out as 50
            // + 100 + 100 + 50. A single step gets half the available width.
            var stepWidth = cellWidth / Math.Max(1, stepList.Count - 1);

            // Matching is done on strings, so a numeric cell value 2 matches a step value "2". A
            // null cell value matches the first step whose value is also null.
            var currentValueIndex = stepList.Select(i => i.value?.ToString()).ToList().IndexOf(cell.Value?.ToString());

            if(currentValueIndex == -1)
            {
                if(!string.IsNullOrEmpty(cell.Value?.ToString()))
                {
                    // A non-empty value that matches no step sets the index past the last step, so
                    // every step renders as finished. An empty or null value leaves -1, so every
                    // step renders as inactive.
                    currentValueIndex = stepList.Count;
                }
            }

            for(int i = 0; i < stepList.Count; i++)
            {
                var isFirst = i == 0;
                var isLast = i == stepList.Count - 1;

                var step = stepList[i];

                var itemVm = new StepItemViewModel()
                {
                    NodeText = steps.GetApplicationResource(step.title),
                    Width = stepWidth,
                    BorderMargin = new Thickness(0, 14, 0, 0)
                };

                var dotTopMargin = 12;
                var iconTopMargin = 8;

                // A single step is treated only as first: half width, left-aligned, and no left
                // connector.
                if(isFirst)
                {
                    // Outer steps get a 2-pixel margin on their cell-edge side instead of 8.
                    itemVm.StepDotMargin = new Thickness(2, dotTopMargin, 8, 0);
                    itemVm.StepIconMargin = new Thickness(2, iconTopMargin, 8, 0);

                    itemVm.LeftBorderVisibility = Visibility.Collapsed;
                    // Auto width on the outer side collapses the unused connector column, so the
                    // dot sits near the edge.
                    itemVm.LeftGridWidth = GridLength.Auto;
                    itemVm.Width = stepWidth / 2;
                    itemVm.TextHorizontalAlignment = HorizontalAlignment.Left;
                }
                else if(isLast)
                {
                    itemVm.StepDotMargin = new Thickness(8, dotTopMargin, 2, 0);
                    itemVm.StepIconMargin = new Thickness(8, iconTopMargin, 2, 0);
                    itemVm.RightBorderVisibility = Visibility.Collapsed;

                    itemVm.RightBorderVisibility = Visibility.Collapsed;
                    itemVm.RightGridWidth = GridLength.Auto;
                    itemVm.Width = stepWidth / 2;
                    itemVm.TextHorizontalAlignment = HorizontalAlignment.Right;
                }
                else
                {
                    itemVm.StepDotMargin = new Thickness(8, dotTopMargin, 8, 0);
                    itemVm.StepIconMargin = new Thickness(8, iconTopMargin, 8, 0);
                }

                // The current step draws its left connector in the active color and its right
                // connector in the inactive color.
                if(i == currentValueIndex)
                {
                    // Without a configured active icon, a built-in filled check circle in the
                    // active color is used.
                    itemVm.Icon = IconHelper.GetIcon(steps.activeIcon, drawingHelper) ?? IconHelper.GetBuiltInIcon("circleCheckFull", drawingHelper, steps.activeColor);
                    itemVm.TextColor = drawingHelper.GetBrush(steps.activeColor);
                    itemVm.StepColor = drawingHelper.GetBrush(steps.activeColor);
                    itemVm.LeftBorderColor = drawingHelper.GetBrush(steps.activeColor);
                    itemVm.RightBorderColor = drawingHelper.GetBrush(steps.inactiveColor);
                }
                else if(i < currentValueIndex)
                {
                    // Finished steps use the finish icon, a fixed dark text color, and the active
                    // color on both connectors.
                    itemVm.Icon = IconHelper.GetIcon(steps.finishIcon, drawingHelper);
                    itemVm.TextColor = drawingHelper.GetBrush("#323233");
                    itemVm.StepColor = drawingHelper.GetBrush(steps.activeColor);
                    itemVm.LeftBorderColor = drawingHelper.GetBrush(steps.activeColor);
                    itemVm.RightBorderColor = drawingHelper.GetBrush(steps.activeColor);
                }
                else
                {
                    // Steps after the current one use the inactive color for text, marker and both
                    // connectors.
                    itemVm.Icon = IconHelper.GetIcon(steps.inactiveIcon, drawingHelper);
                    itemVm.TextColor = drawingHelper.GetBrush(steps.inactiveColor);
                    itemVm.StepColor = drawingHelper.GetBrush(steps.inactiveColor);
                    itemVm.LeftBorderColor = drawingHelper.GetBrush(steps.inactiveColor);
                    itemVm.RightBorderColor = drawingHelper.GetBrush(steps.inactiveColor);
                    itemVm.TextColor = drawingHelper.GetBrush(steps.inactiveColor);
                }

                vm.Items.Add(itemVm);
            }

            DataContext = vm;

            InitializeComponent();
        }


        public class HorizontalStepDrawingObjectViewModel : ModelBase
        {
            public List<StepItemViewModel> Items { get; set; } = new List<StepItemViewModel>();
        }

        public class StepItemViewModel
        {
            public double Width { get; set; }

            public string NodeText { get; set; }

            public Brush TextColor { get; set; }

            public Visibility LeftBorderVisibility { get; set; }

            public Thickness LeftBorderMargin { get; set; }

            public Brush LeftBorderColor { get; set; }

            public Visibility RightBorderVisibility { get; set; }

            public Thickness RightBorderMargin { get; set; }

            public Brush RightBorderColor { get; set; }

            public object Icon { get; set; }

            public Thickness StepIconMargin { get; set; }

            public Thickness StepDotMargin { get; set; }

            public Thickness BorderMargin { get; set; }

            public Brush StepColor { get; set; }

            /// <summary>
            /// The icon and the dot are complementary: the dot shows only when Icon is null, which
            /// happens when GetIcon yields nothing.
            /// </summary>
            public Visibility StepIconVisibility
            {
                get
                {
                    if (Icon == null)
                    {
                        return Visibility.Collapsed;
                    }

                    return Visibility.Visible;
                }
            }

            public Visibility StepDotVisibility
            {
                get
                {
                    if (Icon == null)
                    {
                        return Visibility.Visible;
                    }

                    return Visibility.Collapsed;
                }
            }

            /// <summary>
            /// Text is centered by default; the first and last steps align their text to the outer
            /// edge.
            /// </summary>
            public HorizontalAlignment TextHorizontalAlignment { get; set; } = HorizontalAlignment.Center;

            /// <summary>
            /// Both connector columns share the remaining width equally, unless an outer step sets
            /// one of them to Auto.
            /// </summary>
            public GridLength LeftGridWidth { get; set; } = new GridLength(1, GridUnitType.Star);

            public GridLength RightGridWidth { get; set; } = new GridLength(1, GridUnitType.Star);
        }
    }
}
