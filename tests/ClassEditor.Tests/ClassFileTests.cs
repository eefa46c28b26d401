/*
 * Checks that MyClass round-trips through the class file format with XmlSerializer. The load test
 * deserializes a literal document and compares the resulting properties in element order. The save
 * test serializes a built object and reads the output back with LINQ to XML to check element and
 * attribute names. The tests share no state.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using WpfDemo.XMLEntities;
using Xunit;

namespace ClassEditor.Tests
{
    /// <summary>
    /// The class file as MainWindow's Load and Save read and write it, through XmlSerializer(typeof(MyClass)).
    /// </summary>
    public class ClassFileTests
    {
        [Fact]
        public void Load_ReadsAClassFileInTheSavedFormat()
        {
            // Grade and class id are attributes of the root, while each teacher and each student
            // is its own repeated element directly under it.
            const string file = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<class
  grade=""5""
  class-id=""5B"">
  <teachers>
    <name>Ann Smith</name>
    <teaching-for>Maths</teaching-for>
    <comments>Mentor.
Mondays off.</comments>
  </teachers>
  <teachers>
    <name>Bob Jones</name>
    <teaching-for>Art</teaching-for>
    <comments>Line one
Line two</comments>
  </teachers>
  <students>
    <name>Cleo</name>
    <age>11</age>
    <gender>F</gender>
  </students>
  <students>
    <name>Dan</name>
    <gender>M</gender>
  </students>
</class>";

            var myClass = (MyClass)new XmlSerializer(typeof(MyClass)).Deserialize(new StringReader(file));

            Assert.Equal("5", myClass.Grade);
            Assert.Equal("5B", myClass.ClassID);
            Assert.Equal(new[] { "Ann Smith", "Bob Jones" }, myClass.Teachers.Select(t => t.Name));
            Assert.Equal(new[] { "Maths", "Art" }, myClass.Teachers.Select(t => t.TeachingFor));
            // The expected text uses "\n" whatever line endings this source file has, because XML
            // parsing turns CRLF in text content into LF.
            Assert.Equal(new[] { "Mentor.\nMondays off.", "Line one\nLine two" }, myClass.Teachers.Select(t => t.Comments));
            Assert.Equal(new[] { "Cleo", "Dan" }, myClass.Students.Select(s => s.Name));
            // Dan has no age element, so the test expects 0 for him.
            Assert.Equal(new[] { 11, 0 }, myClass.Students.Select(s => s.Age));
            Assert.Equal(new[] { "F", "M" }, myClass.Students.Select(s => s.Gender));
        }

        [Fact]
        public void Save_WritesTheClassFormatWithFlatTeachersAndStudents()
        {
            var myClass = new MyClass
            {
                Grade = "5",
                ClassID = "5B",
                Teachers = new ObservableCollection<MyTeacher>
                {
                    new MyTeacher { Name = "Ann Smith", TeachingFor = "Maths", Comments = "Mentor." }
                },
                Students = new ObservableCollection<MyStudent>
                {
                    new MyStudent { Name = "Cleo", Age = 11, Gender = "F" }
                }
            };
            var xsn = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding its
            // xsi and xsd namespace declarations to the root.
            xsn.Add("", "");
            var text = new StringWriter();

            new XmlSerializer(typeof(MyClass)).Serialize(text, myClass, xsn);

            // Parsing the output checks structure rather than exact text, so indentation and the
            // XML declaration do not matter.
            XElement root = XDocument.Parse(text.ToString()).Root;
            Assert.Equal("class", root.Name.LocalName);
            Assert.Equal("5", (string)root.Attribute("grade"));
            Assert.Equal("5B", (string)root.Attribute("class-id"));
            // Assert.Single fails on zero or several matches, so one teacher must give exactly one
            // teachers element with no wrapper around it.
            XElement teacher = Assert.Single(root.Elements("teachers"));
            Assert.Equal("Ann Smith", (string)teacher.Element("name"));
            Assert.Equal("Maths", (string)teacher.Element("teaching-for"));
            Assert.Equal("Mentor.", (string)teacher.Element("comments"));
            XElement student = Assert.Single(root.Elements("students"));
            Assert.Equal("Cleo", (string)student.Element("name"));
            // The integer age is written as element text.
            Assert.Equal("11", (string)student.Element("age"));
            Assert.Equal("F", (string)student.Element("gender"));
        }
    }
}
