/*
 * One student entry with name, age and gender child elements. Every setter raises a change
 * notification, even when the value has not changed.
 */
using System.Xml.Serialization;

namespace WpfDemo.XMLEntities
{
    [XmlRoot(ElementName = "student")]
    public class MyStudent : ClassBase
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

        private int _age;
        /// <summary>
        /// Since Age is an int, it is always written, as 0 for a student whose age was never set.
        /// </summary>
        [XmlElement(ElementName = "age")]
        public int Age
        {
            get { return _age; }
            set
            {
                _age = value;
                NotifyPropertyChange("Age");
            }
        }

        private string _gender;
        [XmlElement(ElementName = "gender")]
        public string Gender
        {
            get { return _gender; }
            set
            {
                _gender = value;
                NotifyPropertyChange("Gender");
            }
        }
    }
}
