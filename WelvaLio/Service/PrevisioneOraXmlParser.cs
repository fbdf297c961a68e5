/*
 * Reads hourly forecast entries from XML, or from a JSON array when the text isn't well-formed
 * XML, and returns only the first entry. Each previsione element is copied field by field, and the
 * sky icon name and a few display strings are derived along the way. An empty or null result
 * yields a new default model rather than null.
 */
using Ng.Util;
using Newtonsoft.Json;
using WelvaLio.Model;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace WelvaLio.Service
{
    public class PrevisioneOraXmlParser : INgParser<PrevisioneOraModel>
    {
        public PrevisioneOraModel Parse(string xmlSerialized)
        {
            List<PrevisioneOraModel> oListPrevisioneOraModel = new List<PrevisioneOraModel>();

            try
            {
                // XDocument.Parse reads the whole text before the loop starts. An XmlException
                // from it therefore comes before any item is added and sends control to the JSON
                // fallback below.
                foreach (var item in XDocument.Parse(xmlSerialized).Descendants("previsione"))
                {
                    try
                    {

                        PrevisioneOraModel model = new PrevisioneOraModel();

                        model.Ora = item.Element("ora").Value;
                        model.Epoch = item.Element("epoch").Value;
                        model.Gn = item.Element("gn").Value;
                        // With a phenomenon index, cod "X" and index "Y" give "x_y.png". Without
                        // one, the name is only the lowercased cod, with no ".png" and no space
                        // replacement. In both cases gn "1" adds the "night_" prefix.
                        if (item.Element("indiceFenomeno").Value.CompareTo("") != 0)
                        {
                            model.CodStatoCielo = (item.Element("codStatoCielo").Value + "_" + item.Element("indiceFenomeno").Value + ".png").ToLower();
                            if (item.Element("gn").Value.ToString().CompareTo("1") == 0)
                            {
                                model.CodStatoCielo = "night_" + model.CodStatoCielo;
                            }
                        }
                        else
                        {
                            model.CodStatoCielo = item.Element("codStatoCielo").Value.ToLower();
                            if (item.Element("gn").Value.ToString().CompareTo("1") == 0)
                            {
                                model.CodStatoCielo = "night_" + model.CodStatoCielo;
                            }
                        }
                        model.UVIndex = item.Element("UVIndex").Value;
                        model.ProbabilitaPrecipitazione = item.Element("probabilitaPrecipitazione").Value;
                        model.ProbTemporali = item.Element("probTemporali").Value;
                        model.PrecipitazioniCumulate = item.Element("precipitazioniCumulate").Value;
                        model.TXT = item.Element("TXT").Value;
                        model.Umidita = item.Element("umidita").Value;
                        // Every "C" is replaced, so "12 C" becomes "12 °C".
                        model.Temperatura = item.Element("temperatura").Value.Replace("C", "°C");
                        model.TemperaturaPercepita = item.Element("temperaturaPercepita").Value;
                        model.ZeroTermico = item.Element("zeroTermico").Value;
                        model.ProvenienzaVento = item.Element("provenienzaVento").Value;
                        model.IntensitaVento = item.Element("intensitaVento").Value;
                        // "max 40" becomes "40".
                        model.RafficaMaxVento = item.Element("rafficaMaxVento").Value.Replace("max ", "");
                        model.Visibilita = item.Element("visibilita").Value;

                        oListPrevisioneOraModel.Add(model);
                    }
                    catch (XmlException)
                    {

                    }
                }
            }
            catch (XmlException)
            {
                // The JSON result replaces the list entirely and may be null, which the return
                // below handles.
                oListPrevisioneOraModel = JsonConvert.DeserializeObject<List<PrevisioneOraModel>>(xmlSerialized);
            }

            return oListPrevisioneOraModel != null && oListPrevisioneOraModel.Count > 0 ? oListPrevisioneOraModel[0] : new PrevisioneOraModel();
        }
    }
}
