/*
 * Root of the saved XML document, a <class> element carrying grade and class-id attributes plus
 * the teacher and student lists. Each setter raises a change notification, so bindings follow
 * replaced values and replaced collections.
 */
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace WpfDemo.XMLEntities
{
    [XmlRoot(ElementName = "class")]
    public class MyClass : ClassBase
    {
        private string _grade;
        /// <summary>
        /// Written as the grade attribute on the root element rather than as a child element.
        /// </summary>
        [XmlAttribute(AttributeName = "grade")]
        public string Grade
        {
            get { return _grade; }
            set
            {
                _grade = value;
                NotifyPropertyChange("Grade");
            }
        }

        private string _classID;
        [XmlAttribute(AttributeName = "class-id")]
        public string ClassID
        {
            get { return _classID; }
            set
            {
                _classID = value;
                NotifyPropertyChange("ClassID");
            }
        }

        private ObservableCollection<MyTeacher> _teachers;
        /// <summary>
        /// Because XmlElement is on a collection, each teacher becomes its own &lt;teachers&gt;
        /// element directly under &lt;class&gt;, with no wrapper; MyTeacher's root name is not used
        /// here.
        /// </summary>
        [XmlElement(ElementName = "teachers")]
        public ObservableCollection<MyTeacher> Teachers
        {
            get { return _teachers; }
            set
            {
                // Replacing the whole list, as the first add in the window does, raises a change
                // notification so bindings pick up the new collection.
                _teachers = value;
                NotifyPropertyChange("Teachers");
            }
        }

        private ObservableCollection<MyStudent> _students;
        /// <summary>
        /// Students follow the same layout, each written as one &lt;students&gt; element.
        /// </summary>
        [XmlElement(ElementName = "students")]
        public ObservableCollection<MyStudent> Students
        {
            get { return _students; }
            set
            {
                _students = value;
                NotifyPropertyChange("Students");
            }
        }
    }
}
