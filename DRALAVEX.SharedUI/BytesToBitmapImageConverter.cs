namespace DRALAVEX.SharedUI
{
    using System;
    using System.IO;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Coonverts a byte[] property full of bitmap data into a Bitmap Image, so it can be
    /// bound to an image element.
    /// </summary>
    public class BytesToBitmapImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            byte[] bytes = value as byte[];
            // A null value also fails this check and throws.
            if (!(value is byte[]))
                throw new ArgumentException();

            var stream = new MemoryStream(bytes);

            var image = new BitmapImage();
            image.BeginInit();
            // The image reads its data from this stream, and the stream is not disposed here.
            image.StreamSource = stream;
            image.EndInit();
            return image;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The converter is one-way only, so bindings must not write back through it.
            throw new NotImplementedException("This method should never be called");
        }
    }
}
