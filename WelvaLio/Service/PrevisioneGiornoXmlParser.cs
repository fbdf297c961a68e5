/*
 * Turns forecast XML into an observable collection of day models, one per previsione element under
 * the previsioni root. Each model copies its child element texts and derives display strings and
 * image file names from them. Nothing is caught here, so malformed XML, a different root name or a
 * missing required child reaches the caller as an exception.
 */
using Ng.Util;
using WelvaLio.Model;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace WelvaLio.Service
{
    public class PrevisioneGiornoXmlParser : INgParser<ObservableCollection<PrevisioneGiornoModel>>
    {
        public ObservableCollection<PrevisioneGiornoModel> Parse(string xmlSerialized)
        {
            // Descendants finds previsione elements at any depth below previsioni, and the
            // collection keeps document order.
            return new ObservableCollection<PrevisioneGiornoModel>
                (from item in XDocument.Parse(xmlSerialized).Element("previsioni").Descendants("previsione")
           select new PrevisioneGiornoModel
           {
               // Icon name: gn "0" means day, and any other value adds "night_". With an empty
               // indiceFenomeno, codStatoCielo "X Y" and gn "1" give "night_x_y.png". With
               // indiceFenomeno "P Q" and gn "0" the result is "x y_p_q.png", since codStatoCielo
               // spaces are replaced only in the first case. A missing TXT element yields "ciao",
               // and Temperatura "12 C" becomes "12°C".
               Gn                       = item.Element("gn").Value,
               Epoch                    = item.Element("epoch").Value,
               Ora                      = item.Element("ora").Value,
               Temperatura              = item.Element("temperatura").Value.Replace(" C", "°C"),
               PrecipitazioniCumulate   = item.Element("precipitazioniCumulate").Value,
               IconaNormale             = item.Element("indiceFenomeno").Value.CompareTo(string.Empty) == 0 ? (item.Element("gn").Value.CompareTo("0") == 0 ? item.Element("codStatoCielo").Value.Replace(" ", "_").ToLower() + ".png" : "night_" + item.Element("codStatoCielo").Value.Replace(" ", "_").ToLower() + ".png" ) : (item.Element("gn").Value.CompareTo("0") == 0 ? (item.Element("codStatoCielo").Value + "_" + item.Element("indiceFenomeno").Value.Replace(" ", "_") + ".png").ToLower() : ("night_" + item.Element("codStatoCielo").Value + "_" + item.Element("indiceFenomeno").Value.Replace(" ", "_") + ".png").ToLower()),
               ProbabilitaPrecipitazione = item.Element("probabilitaPrecipitazione").Value,
               TXT                      = item.Element("TXT") != null ? item.Element("TXT").Value : "ciao",
               ProvenienzaVento         = item.Element("provenienzaVento").Value,
               ProvenienzaVentoImg      = ("wind_" + item.Element("provenienzaVento").Value + ".png").ToLower(),
               IntensitaVento           = item.Element("intensitaVento").Value,
               RafficaMaxVento          = item.Element("rafficaMaxVento").Value,
               Visibilita               = item.Element("visibilita").Value.Replace("superiore a", "visibilita"),
               Umidita                  = item.Element("umidita").Value,
               ZeroTermico              = item.Element("zeroTermico").Value,
               UVIndex                  = item.Element("UVIndex").Value
           });
        }
    }
}
