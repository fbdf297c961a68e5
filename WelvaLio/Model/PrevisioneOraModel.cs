/*
 * Holds one hourly forecast entry as strings and raises a change notification through the
 * NgNotifyPropertyChanged base when a property's text actually changes. Setting CodStatoCielo also
 * derives Background, an image file name, by running the sky code through an ordered chain of
 * substring tests where later matches overwrite earlier ones, then switching to a night variant.
 * TemperaturaPercepita and ProbTemporali remove ".000" text before storing. Background can also be
 * assigned directly, but a later different CodStatoCielo that matches a rule overwrites it.
 */
using Ng.Util;
using System;
using System.Linq;

namespace WelvaLio.Model
{
    public class PrevisioneOraModel : NgNotifyPropertyChanged
    {
        private string ora;
        public string Ora
        {
            get
            {
                return ora;
            }
            set
            {
                // String inequality here compares text, so re-assigning equal text raises nothing;
                // this check-store-notify pattern repeats in most setters below.
                if (value != ora)
                {
                    ora = value;
                    NotifyPropertyChanged("Ora");
                }
            }
        }

        /// <summary>
        /// Kept as text; nothing here converts it to a time.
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
                if (value != epoch)
                {
                    epoch = value;
                    NotifyPropertyChanged("Epoch");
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
                // Gn skips the equality check, so every assignment raises a notification, even
                // with the same value.
                gn = value;
                NotifyPropertyChanged("Gn");

            }
        }

        /// <summary>
        /// Holds the code exactly as given, including any night_ prefix, which the background rules
        /// below read.
        /// </summary>
        private string codStatoCielo;
        public string CodStatoCielo
        {
            get
            {
                return codStatoCielo;
            }
            set
            {
                // The whole background chain runs only when the code changes; re-setting the same
                // code leaves Background as it is.
                if (value != codStatoCielo)
                {
                    codStatoCielo = value;

                    //effetti pioggia
                    //cl_ra
                    //cl_fzra
                    //cl_sl
                    //bk_ra
                    //bk_fzra
                    //bk_sl
                    //fw_fzra
                    //fw_ra
                    //fw_rash
                    //fw_sl
                    //sc_fzra
                    //sc_ra
                    //sc_rash
                    //sc_sl
                    //ov_fzra
                    //ov_ra
                    //ov_rash
                    //ov_sl

                    //effetti neve
                    //cl_sn
                    //bk_sn
                    //fw_sn
                    //sc_sn
                    //ov_sn

                    //effetti nuvoloso
                    //bk
                    //fw

                    //effetti nebbia
                    //n
                    //nb
                    //nf

                    //effetti temporale
                    //bk_fti
                    //fw_fti
                    //sc_fti
                    //ov_fti

                    //effetti sereno
                    //cl


                    if (codStatoCielo.Contains("cl"))
                    {
                        // The tests from here on are independent ifs, not else-if: each match
                        // overwrites background, so a family test (cl, bk, fw, sc, ov) comes
                        // before its variants. For example "bk_ra" first gets nuvoloso.jpg from
                        // "bk", then pioggia.jpg from "bk_ra". Contains is ordinal and
                        // case-sensitive, so "CL" or "Bk_ra" match none of these tests.
                        background = "sereno.jpg"; 
                    }
                    if (codStatoCielo.Contains("cl_fti"))
                    {
                        // A cl code with fti maps to the rain image here, while bk, fw, sc and ov
                        // codes with fti get temporale.jpg below.
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("cl_ra"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("cl_fzra"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("cl_rash"))
                    {
                        // cl_ra is a substring of cl_rash, so cl_rash already matched the test
                        // above, and this one sets the same image again.
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("cl_sl"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("cl_sn"))
                    {
                        // Order inside a family matters only when one code contains another; cl_sn
                        // overlaps no other cl_ test, so it ends on neve.jpg.
                        background = "neve.jpg";
                    }
                    if (codStatoCielo.Contains("bk"))
                    {
                        // Bare bk and every bk_ code start from the cloudy image, and the variant
                        // tests after it replace that image when they match.
                        background = "nuvoloso.jpg";
                    }
                    if (codStatoCielo.Contains("bk_fti"))
                    {
                        background = "temporale.jpg";
                    }
                    if (codStatoCielo.Contains("bk_ra"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("bk_fzra"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("bk_sl"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("bk_sn"))
                    {
                        background = "neve.jpg";
                    }
                    if (codStatoCielo.Contains("fw"))
                    {
                        // fw follows the bk pattern: cloudy image first, then fti gives
                        // temporale.jpg, sn gives neve.jpg and the rain codes give pioggia.jpg.
                        background = "nuvoloso.jpg";
                    }
                    if (codStatoCielo.Contains("fw_fti"))
                    {
                        background = "temporale.jpg";
                    }
                    if (codStatoCielo.Contains("fw_fzra"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("fw_ra"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("fw_rash"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("fw_sl"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("fw_sn"))
                    {
                        background = "neve.jpg";
                    }
                    // Fog codes are matched exactly rather than by Contains, after removing the
                    // night_ text, so "night_nb" counts as "nb", while a longer code that merely
                    // contains "n" does not match.
                    if (codStatoCielo.Replace("night_", string.Empty).CompareTo("n") == 0 )
                    {
                        background = "nebbia.jpg";
                    }
                    if (codStatoCielo.Replace("night_", string.Empty).CompareTo("nb") == 0)
                    {
                        background = "nebbia.jpg";
                    }
                    if (codStatoCielo.Replace("night_", string.Empty).CompareTo("nf") == 0)
                    {
                        background = "nebbia.jpg";
                    }
                    if (codStatoCielo.Contains("sc"))
                    {
                        // sc codes follow the same pattern; "sc_rash" passes the sc, sc_ra and
                        // sc_rash tests in turn and ends on pioggia.jpg.
                        background = "nuvoloso.jpg";
                    }
                    if (codStatoCielo.Contains("sc_fti"))
                    {
                        background = "temporale.jpg";
                    }
                    if (codStatoCielo.Contains("sc_fzra"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("sc_ra"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("sc_rash"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("sc_sl"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("sc_sn"))
                    {
                        background = "neve.jpg";
                    }
                    // Unlike the other families, bare ov already maps to the rain image, and only
                    // its variants differ: ov_fti gives temporale.jpg and ov_sn gives neve.jpg.
                    if (codStatoCielo.Contains("ov"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("ov_fti"))
                    {
                        background = "temporale.jpg";
                    }
                    if (codStatoCielo.Contains("ov_fzra"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("ov_ra"))
                    {
                        background = "pioggia.jpg";
                    }
                    // ov_rash also contains ov_ra, so both tests match; both give pioggia.jpg, so
                    // their order does not change the outcome.
                    if (codStatoCielo.Contains("ov_rash"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("ov_sl"))
                    {
                        background = "pioggia.jpg";
                    }
                    if (codStatoCielo.Contains("ov_sn"))
                    {
                        background = "neve.jpg";
                    }
                    // Any code containing night turns the chosen image into its night variant; for
                    // example "night_cl" gets sereno.jpg above and then sereno_notte.jpg here. The
                    // ?. keeps background null when no test matched and no earlier background was
                    // set; a code that matches no test keeps the background the previous code
                    // left.
                    if (codStatoCielo.Contains("night"))
                    {
                        background = background?.Replace(".jpg", "_notte.jpg");
                    }

                    // background was written to the field directly, bypassing the Background
                    // setter, so its notification is raised here by hand, even if the image did
                    // not change.
                    NotifyPropertyChanged("CodStatoCielo");
                    NotifyPropertyChanged("Background");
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
                if (value != tXT)
                {
                    tXT = value;
                    NotifyPropertyChanged("TXT");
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
                if (value != indiceFenomeno)
                {
                    indiceFenomeno = value;
                    NotifyPropertyChanged("IndiceFenomeno");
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
                // Stored verbatim; unlike TemperaturaPercepita, no ".000" text is removed.
                if (value != temperatura )
                {
                    temperatura = value;
                    NotifyPropertyChanged("Temperatura");
                }
            }
        }

        private string temperaturaPercepita;
        public string TemperaturaPercepita
        {
            get
            {
                return temperaturaPercepita;
            }
            set
            {
                if (value != temperaturaPercepita)
                {
                    // Removes every ".000" in the text, so "12.000" is stored as "12". The
                    // inequality above compares the raw value with the already trimmed one, so
                    // setting "12.000" again still passes the check and notifies again.
                    temperaturaPercepita = value.Replace(".000",string.Empty);
                    NotifyPropertyChanged("TemperaturaPercepita");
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
                if (value != precipitazioniCumulate )
                {
                    precipitazioniCumulate = value ;
                    NotifyPropertyChanged("PrecipitazioniCumulate");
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
                if (value != probabilitaPrecipitazione)
                {
                    probabilitaPrecipitazione = value ;
                    NotifyPropertyChanged("ProbabilitaPrecipitazione");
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
                if (value != provenienzaVento )
                {
                    provenienzaVento = value;
                    NotifyPropertyChanged("ProvenienzaVento");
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
                if (value != intensitaVento )
                {
                    intensitaVento = value ;
                    NotifyPropertyChanged("IntensitaVento");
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
                if (value != rafficaMaxVento )
                {
                    rafficaMaxVento = value ;
                    NotifyPropertyChanged("RafficaMaxVento");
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

                if (value != umidita)
                {
                    umidita = value;
                    NotifyPropertyChanged("Umidita");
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
                if (value != visibilita)
                {
                    visibilita = value ;
                    NotifyPropertyChanged("Visibilita");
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
                if (value != zeroTermico)
                {
                    zeroTermico = value ;
                    NotifyPropertyChanged("ZeroTermico");
                }
            }
        }

        private string quotaNeve;
        public string QuotaNeve
        {
            get
            {
                return quotaNeve;
            }
            set
            {
                if (value != quotaNeve)
                {
                    quotaNeve = value ;
                    NotifyPropertyChanged("QuotaNeve");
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
                if (value != uVIndex)
                {
                    uVIndex = value ;
                    NotifyPropertyChanged("UVIndex");
                }
            }
        }

        /// <summary>
        /// Normally filled by the CodStatoCielo setter; a direct assignment here holds until a
        /// different CodStatoCielo value that matches a rule recomputes it.
        /// </summary>
        private string background;
        public string Background
        {
            get
            {
                return background;
            }
            set
            {
                if (value != background)
                {
                    background = value ;
                    NotifyPropertyChanged("Background");
                }
            }
        }

        private string probTemporali;
        public string ProbTemporali
        {
            get
            {
                return probTemporali;
            }
            set
            {
                if (value != probTemporali)
                {
                    // Same trimming as TemperaturaPercepita: "40.000" becomes "40", and a repeated
                    // untrimmed value notifies again because it differs from the stored trimmed
                    // text.
                    probTemporali = value.Replace(".000",string.Empty) ;
                    NotifyPropertyChanged("ProbTemporali");
                }
            }
        }
    }
}
