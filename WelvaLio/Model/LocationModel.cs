/*
 * Holds a city name and an image string as a plain model. Its setters store a value only when it
 * differs and raise no change notifications, unlike the forecast models.
 */
namespace WelvaLio.Model
{
    public class LocationModel
    {
        private string city;
        public string City
        {
            get
            {
                return city;
            }
            set
            {
                if (value != city)
                {
                    city = value;
                }
            }
        }
        private string image;
        public string Image
        {
            get
            {
                return image;
            }
            set
            {
                if (value != image)
                {
                    image = value;
                }

            }

        }
    }
}
