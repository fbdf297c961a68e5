/*
 * Holds one day of the weekly forecast in string properties only, filled through the XML parser in
 * PrevisioneSettimanaViewModel.
 */
namespace WelvaLio.Model
{
    public class PrevisioneSettimanaModel
    {
        public string Date { get; set; }

        public string Epoch { get; set; }

        public string Tmax { get; set; }

        public string Tmin { get; set; }

        public string IconaNormale { get; set; }

        public string IconaParticolare { get; set; }

        public string FenomenoParticolarelabel { get; set; }

        public string Position { get; set; }
    }
}
