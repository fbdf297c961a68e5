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
            PrevisioneSettimanaTodayModel oPrevisioneSettimanaModel = new PrevisioneSettimanaTodayModel();

            try
            {
                string k = "citta";

                foreach (var item in XDocument.Parse(xmlSerialized).Descendants(k))
                {
                    oPrevisioneSettimanaModel.Tmax = item.Element("Tmax").Value + "°";
                    oPrevisioneSettimanaModel.Tmin = item.Element("Tmin").Value + "°";
                    oPrevisioneSettimanaModel.StatoCielo = item.Element("stato_cielo").Value;
                    oPrevisioneSettimanaModel.CodStatoCielo = item.Element("codStatoCielo").Value.Replace(" ", "_").ToLower();
                    oPrevisioneSettimanaModel.Gn = item.Element("GN").Value;
                    if (item.Element("GN").Value.CompareTo("1") == 0)
                    {
                        oPrevisioneSettimanaModel.CodStatoCielo = "night_" + oPrevisioneSettimanaModel.CodStatoCielo;
                    }
                    oPrevisioneSettimanaModel.Location = App.SharedPreference.Read("city_selected");
                    oPrevisioneSettimanaModel.FenomenoParticolareToday = item.Element("fenomeno_particolare").Value;
                    if (oPrevisioneSettimanaModel.FenomenoParticolareToday.CompareTo(string.Empty) != 0)
                    {
                        oPrevisioneSettimanaModel.FenomenoParticolareTodayVisibility = true;
                    }
                    else
                    {
                        oPrevisioneSettimanaModel.FenomenoParticolareTodayVisibility = false;
                    }
                    oPrevisioneSettimanaModel.Epoch = NgString.toTitleCase(NgDate.TimeStampToDayNameNumber(item.Element("epoch").Value));
                }
            }
            catch (XmlException)
            {

            }
            return oPrevisioneSettimanaModel;
        }
    }
}
