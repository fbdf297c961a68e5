/*
 * Turns XML previsione elements into a list of the week's day entries, in document order. Each
 * entry gets a title-cased day label, degree-suffixed temperatures, a sky icon file name, and a
 * warning icon when a special phenomenon is present. Malformed XML yields an empty list.
 */
using Ng.Util;
using WelvaLio.Model;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace WelvaLio.Service
{
    public class PrevisioneSettimanaXmlParser : INgParser<List<PrevisioneSettimanaModel>>
    {
        public List<PrevisioneSettimanaModel> Parse(string xmlSerialized)
        {
            List<PrevisioneSettimanaModel> oListPrevisioneSettimanaModel = new List<PrevisioneSettimanaModel>();

            try
            {
                XDocument doc = XDocument.Parse(xmlSerialized);

                int i = 1;
                foreach (var item in doc.Descendants("previsione"))
                {
                    PrevisioneSettimanaModel oPrevisioneSettimanaModel = new PrevisioneSettimanaModel();

                    oPrevisioneSettimanaModel.Date = NgString.toTitleCase(NgDate.TimeStampToDayName(item.Element("epoch").Value) + " " + NgDate.TimeStampToDayNumber(item.Element("epoch").Value));
                    oPrevisioneSettimanaModel.Epoch = item.Element("epoch").Value;
                    oPrevisioneSettimanaModel.Tmax = item.Element("Tmax").Value + "°";
                    oPrevisioneSettimanaModel.Tmin = item.Element("Tmin").Value + "°";
                    // codStatoCielo "X Y" gives "x_y.png". No night prefix is added here, unlike
                    // the daily parsers.
                    oPrevisioneSettimanaModel.IconaNormale = item.Element("codStatoCielo").Value.Replace(" ", "_").ToLower() + ".png";
                    // Position is 1-based and counts entries in order, so the first entry gets
                    // intToString(1) and the second intToString(2).
                    oPrevisioneSettimanaModel.Position = NgString.intToString(i++);

                    // An empty fenomenoParticolare picks "empty.png" and any text picks
                    // "exclamation_warning.png"; the text itself is kept in the label below.
                    oPrevisioneSettimanaModel.IconaParticolare = item.Element("fenomenoParticolare").Value.CompareTo(string.Empty) == 0 ? "empty.png" : "exclamation_warning.png";
                    oPrevisioneSettimanaModel.FenomenoParticolarelabel = item.Element("fenomenoParticolare").Value;

                    oListPrevisioneSettimanaModel.Add(oPrevisioneSettimanaModel);
                }
            }
            catch (XmlException)
            {

            }
            return oListPrevisioneSettimanaModel;
        }
    }
}
