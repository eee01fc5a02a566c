/*
 * Holds a named group of email address patterns and name patterns and converts it to and from XML.
 * The XmlElement constructor reads the descriptiveName attribute and the text of each pattern
 * element, and Serialise writes the same element shape back, so its output can be read by that
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace MisnamedFilter
{
    public class AddressSet
    {
        private string mDescriptiveName = String.Empty;
        private List<string> mAddressPatterns = new List<string>();
        private List<string> mNamePatterns = new List<string>();

        public AddressSet()
        {
        }

        /// <summary>
        /// Patterns are added in document order; if a container element is absent, its list stays
        /// empty.
        /// </summary>
        public AddressSet(XmlElement addressSetElement)
        {
            this.mDescriptiveName = addressSetElement.GetAttribute("descriptiveName");

            foreach (XmlElement p in addressSetElement.SelectNodes("EmailAddressPatterns/EmailAddressPattern"))
            {
                this.mAddressPatterns.Add(p.InnerText);
            }

            foreach (XmlElement p in addressSetElement.SelectNodes("NamePatterns/NamePattern"))
            {
                this.mNamePatterns.Add(p.InnerText);
            }
        }

        public string DescriptiveName
        {
            get { return mDescriptiveName; }
            set { mDescriptiveName = value; }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers edit the patterns directly; there
        /// is no setter.
        /// </summary>
        public List<string> AddressPatterns { get { return mAddressPatterns; } }

        public List<string> NamePatterns { get { return mNamePatterns; } }

        public override string ToString()
        {
            return this.DescriptiveName;
        }

        public XmlElement Serialise(XmlDocument doc)
        {
            XmlElement e = doc.CreateElement("AddressSet");
            e.SetAttribute("descriptiveName", this.DescriptiveName);

            // Both containers are written even when empty, and the constructor reads these back as
            // empty lists.
            XmlElement addressPatterns = (XmlElement)e.AppendChild(doc.CreateElement("EmailAddressPatterns"));
            foreach (string p in this.AddressPatterns)
            {
                addressPatterns.AppendChild(doc.CreateElement("EmailAddressPattern")).InnerText = p;
            }

            XmlElement namePatterns = (XmlElement)e.AppendChild(doc.CreateElement("NamePatterns"));
            foreach (string p in this.NamePatterns)
            {
                namePatterns.AppendChild(doc.CreateElement("NamePattern")).InnerText = p;
            }

            return e;
        }
    }
}
