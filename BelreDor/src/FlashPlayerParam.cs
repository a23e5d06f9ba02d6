/*
 * Holds the player window's position and size, the current item and a playlist, and stores them in
 * an XML file whose root is "FlashPlayer", reading and writing it through XmlHelper. SaveFile and
 * ReadFile turn any exception into false or null, so callers learn only whether the call worked.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace BelreDor
{
    [Serializable]
    [XmlRoot(ElementName = "FlashPlayer")]
    public class FlashPlayerParam
    {
        [XmlElement(ElementName = "locationX")]
        public int  locationX { get; set; }

        [XmlElement(ElementName = "locationY")]
        public int locationY { get; set; }

        [XmlElement(ElementName = "playerWidth")]
        public int playerWidth { get; set; }

        [XmlElement(ElementName = "playerHeight")]
        public int playerHeight { get; set; }

        [XmlElement(ElementName = "useDefaultLocation")]
        public Boolean useDefaultLocation { get; set; }

        [XmlElement(ElementName = "playItem")]
        public FlashInfo playItem { get; set; }

        /// <summary>
        /// XmlElement on a list writes each entry as its own repeated flashList element, with no
        /// wrapper element around them.
        /// </summary>
        [XmlElement(ElementName = "flashList")]
        public List<FlashInfo> flashList { get; set; }

        public bool SaveFile(string filePath)
        {
            try
            {
                // The root name passed here matches the XmlRoot attribute, so ReadFile's
                // serializer expects the same root.
                XmlHelper.SerializeToXml(this, this.GetType(), filePath, "FlashPlayer");
            }
            catch (Exception)
            { 
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns a new object and leaves this instance unchanged, so callers must use the
        /// returned value.
        /// </summary>
        public FlashPlayerParam ReadFile(string filePath)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    return null;
                }
                return (FlashPlayerParam)XmlHelper.DeserializeFromXml(filePath, typeof(FlashPlayerParam));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
    /// <summary>
    /// One playlist entry, written as child elements of playItem or flashList.
    /// </summary>
    public class FlashInfo
    {
        [XmlElement(ElementName = "fileName")]
        public string fileName { get; set; }

        [XmlElement(ElementName = "filePath")]
        public string filePath { get; set; }

        [XmlElement(ElementName = "playTime")]
        public int playTime { get; set; }
    }
}
