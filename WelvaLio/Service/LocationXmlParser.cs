/*
 * Parses an XML string into a LocationModel whose City is the nome attribute of the root citta
 * element; a different root or a missing attribute throws NullReferenceException.
 */
using Ng.Util;
using WelvaLio.Model;
using System;
using System.Xml.Linq;

namespace WelvaLio.Service
{
    public class LocationXmlParser : INgParser<LocationModel>
    {
        public LocationModel Parse(string xmlSerialized)
        {
            XDocument document = XDocument.Parse(xmlSerialized);
            return new LocationModel()
            {
                City = document.Element("citta").Attribute("nome").Value
                
            };
        }
    }
}
