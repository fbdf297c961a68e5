/*
 * Holds one forecast entry as strings, where every setter except FenomenoParticolare's ignores
 * null, so assigning null keeps the earlier value. Only FenomenoParticolare raises a change
 * notification through the NgNotifyPropertyChanged base; the other properties change silently.
 * Setting IconaNormale also derives FenomenoParticolare by comparing the icon with a file name
 * built from the shared-preference entry "fp", so a matching icon gets a warning marker. The
 * derivation reads App.SharedPreference at set time, so the result depends on what "fp" held when
 * the icon was assigned.
 */
using Ng.Util;
using System;

namespace WelvaLio.Model
{
    public class PrevisioneGiornoModel :NgNotifyPropertyChanged
    {
        /// <summary>
        /// Ora and the properties below follow the same rule: a null assignment is dropped and no
        /// NotifyPropertyChanged call is made, so listeners of the base class hear nothing of these
        /// changes.
        /// </summary>
        private string ora;
        public string Ora
        {
            get
            {
                return ora;
            }
            set
            {
                if (value != null)
                {
                    ora = value;

                }
            }
        }

        private string gn;
        public string Gn
        {
            get
            {
                return gn;
            }
            set
            {
                if (value != null)
                {
                    gn = value;
                }
             }
        }

        private string iconaNormale;
        public string IconaNormale
        {
            get
            {
                return iconaNormale;
            }
            set
            {
                if (value != null)
                {
                    iconaNormale = value;
                }
                // This check runs even when value was null, and the comparison below then uses the
                // icon kept from an earlier set; when the key "fp" is absent, FenomenoParticolare
                // is left as it was.
                if(App.SharedPreference.HasKey("fp"))
                {
                    // Builds the expected icon file name from the stored text by lowercasing it,
                    // turning spaces into underscores and adding .png; for example "Heavy Rain"
                    // gives "heavy_rain.png".
                    string fp = App.SharedPreference.Read("fp").ToLower().Replace(" ", "_") + ".png";
                    // A zero result means equal under the culture-sensitive comparison of
                    // CompareTo; a null IconaNormale never yields zero, so it ends in the
                    // empty.png branch.
                    if (fp.CompareTo(IconaNormale) == 0)
                    {
                        FenomenoParticolare = "exclamation_warning.png";
                    }
                    else if (("night_" + fp).CompareTo(IconaNormale)==0)
                    {
                        // Also matches the same name with a night_ prefix, so with the example
                        // above "night_heavy_rain.png" selects the warning marker too.
                        FenomenoParticolare = "exclamation_warning.png";
                    }
                    else
                    {
                        // Any other icon clears the marker to empty.png, and this is reassigned on
                        // every icon set, not only when the icon changes.
                        FenomenoParticolare = "empty.png";
                    }
                    
                }
              

            }
        }

        private string indiceFenomeno;
        public string IndiceFenomeno
        {
            get
            {
                return indiceFenomeno;
            }
            set
            {
                if (value != null)
                {
                    indiceFenomeno = value;
                }
            }
        }

        private string tXT;
        public string TXT
        {
            get
            {
                return tXT;
            }
            set
            {
                if (value != null)
                {
                    tXT = value;

                }
            }
        }

        private string temperatura;
        public string Temperatura
        {
            get
            {
                return temperatura;
            }
            set
            {
                if (value != null)
                {
                    temperatura = value;

                }
            }
        }

        private string precipitazioniCumulate;
        public string PrecipitazioniCumulate
        {
            get
            {
                return precipitazioniCumulate;
            }
            set
            {
                if (value != null)
                {
                    precipitazioniCumulate = value;

                }
            }
        }

        private string probabilitaPrecipitazione;
        public string ProbabilitaPrecipitazione
        {
            get
            {
                return probabilitaPrecipitazione;
            }
            set
            {
                if (value != null)
                {
                    probabilitaPrecipitazione = value;

                }
            }
        }

        private string provenienzaVento;
        public string ProvenienzaVento
        {
            get
            {
                return provenienzaVento;
            }
            set
            {
                if (value != null)
                {
                    provenienzaVento = value;

                }
            }
        }

        private string intensitaVento;
        public string IntensitaVento
        {
            get
            {
                return intensitaVento;
            }
            set
            {
                if (value != null)
                {
                    intensitaVento = value;

                }
            }
        }

        private string rafficaMaxVento;
        public string RafficaMaxVento
        {
            get
            {
                return rafficaMaxVento;
            }
            set
            {
                if (value != null)
                {
                    rafficaMaxVento = value;

                }
            }
        }

        private string umidita;
        public string Umidita
        {
            get
            {
                return umidita;
            }
            set
            {
                if (value != null)
                {
                    umidita = value;

                }
            }
        }

        private string visibilita;
        public string Visibilita
        {
            get
            {
                return visibilita;
            }
            set
            {
                if (value != null)
                {
                    visibilita = value;

                }
            }
        }

        private string provenienzaVentoImg;
        public string ProvenienzaVentoImg
        {
            get
            {
                return provenienzaVentoImg;
            }
            set
            {
                if (value != null)
                {
                    provenienzaVentoImg = value;

                }
            }
        }

        /// <summary>
        /// Epoch is kept as text exactly as given; nothing here parses it into a time.
        /// </summary>
        private string epoch;
        public string Epoch
        {
            get
            {
                return epoch;
            }
            set
            {
                if (value != null)
                {
                    epoch = value;

                }
            }
        }

        private string zeroTermico;
        public string ZeroTermico
        {
            get
            {
                return zeroTermico;
            }
            set
            {
                if (value != null)
                {
                    zeroTermico = value;

                }
            }
        }

        private string uVIndex;
        public string UVIndex
        {
            get
            {
                return uVIndex;
            }
            set
            {
                if (value != null)
                {
                    uVIndex = value;

                }
            }
        }

        /// <summary>
        /// Derived by the IconaNormale setter but also publicly settable; this setter accepts null
        /// and notifies on every assignment, even when the value is unchanged.
        /// </summary>
        private string fenomenoParticolare;
        public string FenomenoParticolare
        {
            get
            {
                return fenomenoParticolare;
            }
            set
            {
                fenomenoParticolare = value;
                NotifyPropertyChanged("FenomenoParticolare");

            }
        }
    }
}
