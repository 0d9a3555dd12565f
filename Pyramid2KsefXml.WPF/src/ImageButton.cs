using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Pyramid2KsefXml.WPF
{
    /// <summary>
    /// Przycisk z obrazkiem: prostokąt ImageWidth x ImageHeight wypełniony pędzlem ImageFill (np. ikoną z zasobów)
    /// </summary>
    public class ImageButton : Button
    {
        private readonly Rectangle _image = new Rectangle();

        public ImageButton()
        {
            Content = _image;
        }

        public double ImageWidth
        {
            get => _image.Width;
            set => _image.Width = value;
        }

        public double ImageHeight
        {
            get => _image.Height;
            set => _image.Height = value;
        }

        public Brush ImageFill
        {
            get => _image.Fill;
            set => _image.Fill = value;
        }
    }
}
