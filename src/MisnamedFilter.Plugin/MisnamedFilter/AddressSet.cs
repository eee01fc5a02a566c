/*
 * Holds one named group of email address patterns and display-name patterns, and converts it to
 * and from an AddressSet XML element. The XML constructor reads the descriptiveName attribute and
 * the inner text of each pattern child, in document order. Serialise writes the same shape back,
 * so reading its output restores both lists. Both constructors start the pattern lists empty,
 * never null.
 */
using System.Collections.Generic;
using System.Xml;

namespace MisnamedFilter {
	internal class AddressSet {
		public string DescriptiveName;
		public List<string> AddressPatterns;
		public List<string> NamePatterns;

		public AddressSet(XmlElement addressSetElement) {
			AddressPatterns = new List<string>();
			NamePatterns = new List<string>();
			DescriptiveName = addressSetElement.GetAttribute("descriptiveName");

			// The relative paths match only pattern elements nested directly under their wrapper
			// element, which is itself a direct child of this element.
			foreach (XmlElement addressPattern in addressSetElement.SelectNodes("EmailAddressPatterns/EmailAddressPattern")) {
				AddressPatterns.Add(addressPattern.InnerText);
			}

			foreach (XmlElement namePattern in addressSetElement.SelectNodes("NamePatterns/NamePattern")) {
				NamePatterns.Add(namePattern.InnerText);
			}
		}

		public AddressSet() {
			AddressPatterns = new List<string>();
			NamePatterns = new List<string>();
		}

		public XmlElement Serialise(XmlDocument doc) {
			XmlElement addressSetElement;
			XmlElement addressSetEmailAddresslistElement;
			XmlElement addressSetNamelistElement;

			addressSetElement = doc.CreateElement("AddressSet");
			addressSetElement.SetAttribute("descriptiveName", DescriptiveName);

			// The wrapper elements are written even when a list is empty.
			addressSetEmailAddresslistElement = (XmlElement)addressSetElement.AppendChild(doc.CreateElement("EmailAddressPatterns"));
			foreach (var addressPattern in AddressPatterns) {
				addressSetEmailAddresslistElement.AppendChild(doc.CreateElement("EmailAddressPattern")).InnerText = addressPattern;
			}

			addressSetNamelistElement = (XmlElement)addressSetElement.AppendChild(doc.CreateElement("NamePatterns"));
			foreach (var namePattern in NamePatterns) {
				addressSetNamelistElement.AppendChild(doc.CreateElement("NamePattern")).InnerText = namePattern;
			}

			return addressSetElement;
		}
	}
}
