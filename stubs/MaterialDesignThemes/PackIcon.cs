// Stand-in for MaterialDesignThemes' PackIcon (MaterialDesignThemes is not served by NuGet here):
// a blank placeholder that draws no glyph, only a grey frame that takes clicks and focus.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://materialdesigninxaml.net/winfx/xaml/themes", "MaterialDesignThemes.Wpf")]

namespace MaterialDesignThemes.Wpf
{
    public enum PackIconKind
    {
        AccountPlus,
        AccountRemove,
        ContentSave
    }

    public class PackIcon : Control
    {
        public PackIconKind Kind { get; set; }

        protected override Size MeasureOverride(Size constraint)
        {
            return new Size(16, 16);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(Brushes.Transparent, new Pen(Brushes.Gray, 1), new Rect(RenderSize));
        }
    }
}
