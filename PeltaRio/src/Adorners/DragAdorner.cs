using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace PeltaRio.Adorners
{
    /// <summary>
    /// Draws a brush (the dragged item's picture) over the adorned element, at the offsets given.
    /// </summary>
    public class DragAdorner : Adorner
    {
        private readonly Rectangle child;
        private double offsetLeft;
        private double offsetTop;

        public DragAdorner(UIElement adornedElement, Size size, Brush brush)
            : base(adornedElement)
        {
            child = new Rectangle { Width = size.Width, Height = size.Height, Fill = brush, IsHitTestVisible = false };
            // Not hit-testable, so drag-over and drop reach the elements under the picture.
            IsHitTestVisible = false;
        }

        /// <summary>
        /// Update makes the layer call GetDesiredTransform again, so new offsets show at once.
        /// Before the adorner is in a layer, Parent is not an AdornerLayer and the offsets apply
        /// only once it is added.
        /// </summary>
        public void SetOffsets(double left, double top)
        {
            offsetLeft = left;
            offsetTop = top;
            (Parent as AdornerLayer)?.Update(AdornedElement);
        }

        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            GeneralTransformGroup result = new GeneralTransformGroup();
            result.Children.Add(base.GetDesiredTransform(transform));
            // Added after the base transform, so the offsets move the picture in the adorner
            // layer's coordinates.
            result.Children.Add(new TranslateTransform(offsetLeft, offsetTop));
            return result;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            child.Measure(constraint);
            return child.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            child.Arrange(new Rect(finalSize));
            return finalSize;
        }

        protected override Visual GetVisualChild(int index)
        {
            // The index is ignored; VisualChildrenCount is 1, so only index 0 is asked for.
            return child;
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }
    }
}
