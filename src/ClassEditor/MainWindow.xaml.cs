/*
 * Holds one MyClass object as the window's DataContext, so the bound controls read and edit it
 * directly. Add and delete buttons change its teacher and student collections, and each tab
 * control's SelectedIndex is used as the index into the matching collection. Save writes the whole
 * object to the chosen path as XML through XmlSerializer. Load reads a file back into a new object
 * and rebinds the window to it. Errors in the edit handlers are caught without a message, while
 * save and load show the exception message.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections.ObjectModel;
using WpfDemo.XMLEntities;
using System.Windows;

namespace WpfDemo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// This object is also the DataContext, and Load swaps in a new instance, so handlers must
        /// read this field rather than keep their own reference.
        /// </summary>
        private MyClass _myClassInfo = new MyClass();

        #region Initialize
        public MainWindow()
        {
            InitializeComponent();
            // From here on, bindings in the window resolve against this object and its Grade,
            // ClassID, Teachers and Students.
            this.DataContext = _myClassInfo;
        }
        #endregion
        #region teachers

        private void btnNewTeacher_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new object starts with null collections, so the first add creates the
                // collection and then adds to it.
                if (_myClassInfo.Teachers == null)
                {
                    _myClassInfo.Teachers = new ObservableCollection<MyTeacher>();
                }
                _myClassInfo.Teachers.Add(new MyTeacher());
                // Selecting the last tab shows the teacher just added; with one teacher Count is
                // 1, so index 0 is selected.
                tabTeachers.SelectedIndex = _myClassInfo.Teachers.Count - 1;
            }
            catch (Exception ex)
            { }
        }

        private void btnDeleteTeacher_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tab index is used as the list index, so tabs and teachers have to stay in
                // the same order.
                MyTeacher theTeacher = _myClassInfo.Teachers[tabTeachers.SelectedIndex];
                var result = MessageBox.Show("Are you sure to remove current teacher '" + theTeacher.Name + "'?", "Delete teacher", MessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    // The index is read again after the question; the modal box blocks other
                    // input, so it still points at the teacher that was named.
                    _myClassInfo.Teachers.RemoveAt(tabTeachers.SelectedIndex);
                }
            }
            catch (Exception ex)
            { }
        }
        #endregion

        #region students
        private void btnNewStudent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // As with teachers, the collection is created on the first add.
                if (_myClassInfo.Students == null)
                {
                    _myClassInfo.Students = new ObservableCollection<MyStudent>();
                }
                _myClassInfo.Students.Add(new MyStudent());
                tabStudents.SelectedIndex = _myClassInfo.Students.Count - 1;
            }
            catch (Exception ex)
            { }
        }

        private void btnDeleteStudent_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The selected tab index doubles as the index into Students.
                MyStudent theStudent = _myClassInfo.Students[tabStudents.SelectedIndex];
                var result = MessageBox.Show("Are you sure to remove current student '" + theStudent.Name + "'?", "Delete student", MessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    _myClassInfo.Students.RemoveAt(tabStudents.SelectedIndex);
                }

            }
            catch (Exception ex)
            { }
        }
        #endregion

        #region loadsave settings
        private void btnBrowsePath_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only picks a path for Save; nothing is read or written here.
                System.Windows.Forms.OpenFileDialog fileDlg = new System.Windows.Forms.OpenFileDialog();
                fileDlg.DefaultExt = "xml";
                fileDlg.Filter = "XML documents (*.xml)|*.xml";
                fileDlg.FileName = "my-class-test";
                System.Windows.Forms.DialogResult result = fileDlg.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    txtFilePath.Text = fileDlg.FileName;
                }
            }
            catch (Exception ex)
            { }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Trimming means a box holding only spaces counts as empty and shows the prompt
                // instead of saving.
                string filePath = txtFilePath.Text.Trim();
                if (!string.IsNullOrEmpty(filePath))
                {
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Encoding = Encoding.UTF8;
                    // The writer's own declaration is left out and a fixed one is written raw
                    // below, so the file begins with exactly that text.
                    settings.OmitXmlDeclaration = true;
                    settings.NewLineOnAttributes = true;
                    settings.Indent = true;
                    settings.ConformanceLevel = ConformanceLevel.Document;
                    XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
                    // An empty prefix and namespace stop XmlSerializer from adding its default xsi
                    // and xsd namespace declarations to the root element.
                    xsn.Add("", "");
                    // FileMode.Create makes a new file, or empties an existing one at that path
                    // before writing.
                    using (FileStream fs = new FileStream(filePath, FileMode.Create))
                    {
                        using (XmlWriter writer = XmlWriter.Create(fs, settings))
                        {
                            writer.WriteRaw("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n");
                            XmlSerializer ser = new XmlSerializer(typeof(MyClass));
                            ser.Serialize(writer, _myClassInfo, xsn);
                            System.Windows.Forms.MessageBox.Show("Success!");
                        }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Choose a file path to save!");
                }
            }
            catch (Exception ex)
            {
                // Errors from opening the file or from serializing are shown by their message.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        private void btnLoad_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog fileDlg = new System.Windows.Forms.OpenFileDialog();
                fileDlg.DefaultExt = "xml";
                fileDlg.Filter = "XML documents (*.xml)|*.xml";
                fileDlg.FileName = "my-class-test";
                System.Windows.Forms.DialogResult result = fileDlg.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // Reads from the file the dialog returned, which becomes the shown path once
                    // it has been read.
                    using (FileStream fs = File.OpenRead(fileDlg.FileName))
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(MyClass));
                        // Replacing the field and then the DataContext moves the bindings to the
                        // loaded data; if Deserialize throws, both keep the previous object.
                        _myClassInfo = ser.Deserialize(fs) as MyClass;
                        this.DataContext = _myClassInfo;
                        txtFilePath.Text = fileDlg.FileName;
                        // Both tab controls move back to the first entry of the new lists.
                        tabStudents.SelectedIndex = 0;
                        tabTeachers.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // A file that is not a readable class document ends here, and the serializer's
                // message is shown.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        #endregion

    }
}
