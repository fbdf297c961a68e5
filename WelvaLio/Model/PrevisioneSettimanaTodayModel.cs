/*
 * Plain data holder for a single forecast entry: eight string properties and one bool, with no
 * logic or validation.
 */
namespace WelvaLio.Model
{
    public class PrevisioneSettimanaTodayModel
    {
        public string Tmax { get; set; }

        public string Tmin { get; set; }

        public string StatoCielo { get; set; }

        public string CodStatoCielo { get; set; }

        public string Gn { get; set; }

        public string Location { get; set; }

        public string FenomenoParticolareToday { get; set; }

        public bool FenomenoParticolareTodayVisibility { get; set; }

        public string Epoch { get; set; }
    }
}
