/*
 * Turns XML text back into a Faktura through one shared serializer and one set of reader settings.
 * Any failure during reading produces a fresh, empty Faktura instead of an exception.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace DalreFen.DaneFaktury
{
    public static class FakturaSerializationExt
    {
        /// <summary>
        /// Created once for the type and reused by every call.
        /// </summary>
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(Faktura));
        /// <summary>
        /// Characters that XML does not allow are not rejected, DTDs are skipped rather than
        /// processed, and comments and whitespace are dropped while reading.
        /// </summary>
        private static readonly XmlReaderSettings _settings = new XmlReaderSettings
        {
            CheckCharacters = false,
            ValidationType = ValidationType.None,
            IgnoreComments = true,
            IgnoreWhitespace = true,
            DtdProcessing = DtdProcessing.Ignore
        };

        public static Faktura DeserializeXml(string xml)
        {
            try
            {
                using var strReader = new StringReader(xml);
                using var reader = XmlReader.Create(strReader, _settings);
                return (Faktura)_serializer.Deserialize(reader);
            }
            catch (Exception)
            {
                // A null string, malformed XML or a wrong root element all produce an invoice
                // holding only constructor defaults.
                return new Faktura();
            }
        }
    }
}
