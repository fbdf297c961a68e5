/*
 * Builds today's weather summary from XML citta elements: it formats the temperatures, the sky
 * icon name and the day label, and takes the location from the stored "city_selected" preference.
 * Malformed XML leaves the default model.
 */
using Ng.Util;
using WelvaLio.Model;
using System;
using System.Xml;
using System.Xml.Linq;

namespace WelvaLio.Service
{
    public class PrevisioneSettimanaTodayXmlParser : INgParser<PrevisioneSettimanaTodayModel>
    {
        public PrevisioneSettimanaTodayModel Parse(string xmlSerialized)
        {
            PrevisioneSettimanaTodayModel oPrevisioneSettimanaTodayModel = new PrevisioneSettimanaTodayModel();

            try
            {
                // Each citta element overwrites the same model, so with several elements the last
                // one wins. With none, the default model is returned.
                foreach (var item in XDocument.Parse(xmlSerialized).Descendants("citta"))
                {
                    // Tmax "25" becomes "25°".
                    oPrevisioneSettimanaTodayModel.Tmax = item.Element("Tmax").Value + "°";
                    oPrevisioneSettimanaTodayModel.Tmin = item.Element("Tmin").Value + "°";
                    oPrevisioneSettimanaTodayModel.StatoCielo = item.Element("stato_cielo").Value;
                    oPrevisioneSettimanaTodayModel.CodStatoCielo = item.Element("codStatoCielo").Value.Replace(" ", "_").ToLower();
                    oPrevisioneSettimanaTodayModel.Gn = item.Element("GN").Value;
                    // GN "1" turns icon "x_y" into "night_x_y"; no ".png" is appended here.
                    if (item.Element("GN").Value.CompareTo("1") == 0)
                    {
                        oPrevisioneSettimanaTodayModel.CodStatoCielo = "night_" + oPrevisioneSettimanaTodayModel.CodStatoCielo;
                    }
                    // This is the same preference key that Patch2_0_1 deletes for some values.
                    oPrevisioneSettimanaTodayModel.Location = App.SharedPreference.Read("city_selected");
                    oPrevisioneSettimanaTodayModel.FenomenoParticolareToday = item.Element("fenomeno_particolare").Value;
                    // The flag is true only when fenomeno_particolare has text.
                    if (oPrevisioneSettimanaTodayModel.FenomenoParticolareToday.CompareTo(string.Empty) != 0)
                    {
                        oPrevisioneSettimanaTodayModel.FenomenoParticolareTodayVisibility = true;
                    }
                    else
                    {
                        oPrevisioneSettimanaTodayModel.FenomenoParticolareTodayVisibility = false;
                    }
                    oPrevisioneSettimanaTodayModel.Epoch = NgString.toTitleCase(NgDate.TimeStampToDayNameNumber(item.Element("epoch").Value));
                }
            }
            catch (XmlException)
            {

            }
            return oPrevisioneSettimanaTodayModel;
        }
    }
}
