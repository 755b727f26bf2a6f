/*
 * Turns a QuestionStatus into a BitmapImage of its status icon, one way only. Each of the three
 * handled statuses maps to an image path inside the application, which is loaded through an
 * absolute pack URI.
 */
namespace Quavivex.UI.Converters
{
    using System;
    using Enums;
    using System.Windows.Data;
    using System.Globalization;
    using System.Windows.Media.Imaging;
    
    internal class QuestionStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other input type, including null, throws instead of falling back to a default
            // image.
            if (!(value is QuestionStatus))
            {
                throw new NotImplementedException("QuestionStatusConverter can only convert from QuestionStatus");
            }

            string imagePath;

            switch ((QuestionStatus)value)
            {
                case QuestionStatus.NotComleted:
                    imagePath = "Images/passive.png";
                    break;
                case QuestionStatus.Valid:
                    imagePath = "Images/done.png";
                    break;
                case QuestionStatus.NotValid:
                    imagePath = "Images/error.png";
                    break;
                // A status value outside the three handled cases throws NotSupportedException.
                default:
                    throw new NotSupportedException();
            }

            // The relative path gets the application pack prefix so that it resolves against the
            // application's own resources, e.g. Valid loads Images/done.png. A new image object is
            // built on every call.
            BitmapImage image = new BitmapImage(new Uri(string.Format("pack://application:,,,/{0}", imagePath), UriKind.Absolute));

            return image;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An image cannot be mapped back to a status, so a reverse binding throws.
            throw new NotImplementedException();
        }
    }
}
