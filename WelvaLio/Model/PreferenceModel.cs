/*
 * Extends the city-and-image model with a Favourite string, and the constructor fills all three
 * values at once.
 */
namespace WelvaLio.Model
{
    public class PreferenceModel : LocationModel
    {
        private string favourite;
        public string Favourite
        {
            get
            {
                return favourite;
            }
            set
            {
                favourite = value;

            }
        }

        /// <summary>
        /// The parameters share the property names, so this. is needed to reach the inherited City
        /// and Image setters.
        /// </summary>
        public PreferenceModel(string Image,string City ,string Favourite)
        {
            this.City = City;
            this.Image = Image;
            favourite=Favourite;
        }

    }
}
