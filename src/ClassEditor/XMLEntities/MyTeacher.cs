/*
 * One teacher entry with name, teaching-for and comments child elements. Each setter stores its
 * value and then raises a change notification so bound controls update.
 */
using System.Xml.Serialization;

namespace WpfDemo.XMLEntities
{
    [XmlRoot(ElementName = "teacher")]
    public class MyTeacher : ClassBase
    {
        private string _name;
        [XmlElement(ElementName = "name")]
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChange("Name");
            }
        }

        private string _teachingFor;

        /// <summary>
        /// The hyphenated element name keeps the XML name apart from the property name TeachingFor.
        /// </summary>
        [XmlElement(ElementName = "teaching-for")]
        public string TeachingFor
        {
            get { return _teachingFor; }
            set
            {
                _teachingFor = value;
                NotifyPropertyChange("TeachingFor");
            }
        }

        private string _comments;

        /// <summary>
        /// Comments is a plain string element; a null value is left out when serializing.
        /// </summary>
        [XmlElement(ElementName = "comments")]
        public string Comments
        {
            get { return _comments; }
            set
            {
                _comments = value;
                NotifyPropertyChange("Comments");
            }
        }
    }
}
