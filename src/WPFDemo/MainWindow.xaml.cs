/*
 * A WPF window that lets the user choose a serial port, a button number from 1 to 8 and up to
 * three key names, then joins them into one space-separated text line and writes it to the port.
 * The combo boxes are filled by their Loaded handlers, and the search button fills the port list.
 * On the connect click, makePayload reads the boxes' Text and returns either the line or the
 * sentinel "Error", and only a real line is written. A new port object is opened, written to and
 * closed within that single click.
 */
using System.Windows;
using System.Windows.Controls;
using System.IO.Ports;
using System.Media;

namespace WPFDemo
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window
  {

    /// <summary>
    /// Replaced with a new SerialPort on every connect click and never kept open between clicks.
    /// </summary>
    SerialPort port;
    bool isConnected = false;

    public MainWindow()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Rebuilds the port list from the names the system reports; when there are none, the list is
    /// left empty.
    /// </summary>
    private void btnSearch_Click_1(object sender, RoutedEventArgs e)
    {
      cboPort.Items.Clear();
      string[] ports = null;
      int i = -1;
      string previousPort = null;
      ports = SerialPort.GetPortNames();
      if (ports.Length == 0)
      {
        return;
      }
      // Adds names in order until i reaches the last index, e.g. for COM1 and COM3 it adds index
      // 0, then 1, and stops.
      do
      {
        i++;

        cboPort.Items.Add(ports[i]);
      }
      while (!((ports[i] == previousPort) || (i == ports.GetUpperBound(0))));

    }

    private void btnConnect_Click(object sender, RoutedEventArgs e)
    {
      

      string portName = cboPort.Text;
      string payload = "";
      try
      {
        // 115200 baud, no parity, 8 data bits and one stop bit; an empty or unknown name can throw
        // here or at Open, and the catch below reports it.
        port = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
        payload = makePayload();

        // When a required box is blank, nothing is played or sent, and no message is shown.
        if(payload != "Error")
        {
          SoundPlayer sound = new SoundPlayer(Properties.Resources.Duck);

          sound.Play();
          sound.Play();
          // Open, Write and Close run in sequence, so each click sends one line over a fresh
          // connection.
          port.Open();
          port.Write(payload);
          port.Close();


        }
      }
      catch (System.Exception ex)
      {
        // A missing, busy or unchosen port is reported instead of ending the program.
        MessageBox.Show(ex.Message);
      }
      
    }

    private void cboBtnNr_Loaded(object sender, RoutedEventArgs e)
    {
      
        // Offers button numbers 1 through 8.
        for(int i = 1; i < 9; i++)
        {
          cboBtnNr.Items.Add(i);
        }
    }

    /// <summary>
    /// For example, button 3 with "KEY_LEFT_CTRL", "f5" and "----" gives "3 KEY_LEFT_CTRL KEY_F5".
    /// </summary>
    private string makePayload()
    {
      string btnNr = cboBtnNr.Text;
      string b1 = cboB1.Text, b2 = cboB2.Text, b3 = cboB3.Text;

      if ((b1.Length > 1))  //Dit toevoegen om een b1 af te vangen die uit meerdere letters of getallen bestaan. Voorbeeld: f15
      {
        // Only an f or F followed by exactly 1 to 12 is rewritten, so "f13" or "F05" stays as
        // typed.
        if ((b1[0] == 'f') || (b1[0] == 'F'))
        {
          for(int i = 1; i < 13; i++)
          {
            if(b1.Substring(1) == i.ToString())
            {
              b1 = "KEY_F" + i;
            }
          }
        }
      }
      if ((b2.Length > 1)) 
      {
        if ((b2[0] == 'f') || (b2[0] == 'F'))
        {
          for (int i = 1; i < 13; i++)
          {
            if (b2.Substring(1) == i.ToString())
            {
              b2 = "KEY_F" + i;
            }
          }
        }
      }

      if ((b3.Length > 1))
      {
        if ((b3[0] == 'f') || (b3[0] == 'F'))
        {
          for (int i = 1; i < 13; i++)
          {
            if (b3.Substring(1) == i.ToString())
            {
              b3 = "KEY_F" + i;
            }
          }
        }
      }



      // A missing button number or first key gives "Error". A blank or "----" second key ends the
      // line there, so any third key is dropped.
      if((btnNr == ""))
      {
        return "Error";
      }
      if((b1 == "") || (b1 == "----"))
      {
        return "Error";
      }
      if ((b2 == "") || (b2 =="----"))
      {
        return btnNr + " " + b1;
      }
      if ((b3 == "") || (b3 == "----"))
      {
        return btnNr + " " + b1 + " " + b2;
      }

      return btnNr + " " + b1 + " " + b2 + " " + b3;
    }

    /// <summary>
    /// The chosen name is sent as written, apart from the f-key rewrite in makePayload.
    /// </summary>
    private void cboB1_Loaded(object sender, RoutedEventArgs e)
    {
      cboB1.Items.Add("KEY_LEFT_CTRL");
      cboB1.Items.Add("KEY_LEFT_SHIFT");
      cboB1.Items.Add("KEY_LEFT_ALT");
      cboB1.Items.Add("KEY_LEFT_GUI");
      cboB1.Items.Add("KEY_RIGHT_CTRL");
      cboB1.Items.Add("KEY_RIGHT_SHIFT");
      cboB1.Items.Add("KEY_RIGHT_ALT");
      cboB1.Items.Add("KEY_RIGHT_GUI");
      cboB1.Items.Add("KEY_UP_ARROW");
      cboB1.Items.Add("KEY_DOWN_ARROW");
      cboB1.Items.Add("KEY_LEFT_ARROW");
      cboB1.Items.Add("KEY_RIGHT_ARROW");
      cboB1.Items.Add("KEY_BACKSPACE");
      cboB1.Items.Add("KEY_TAB");
      cboB1.Items.Add("KEY_RETURN");
      cboB1.Items.Add("KEY_ESC");
      cboB1.Items.Add("KEY_INSERT");
      cboB1.Items.Add("KEY_PRTSC");
      cboB1.Items.Add("KEY_DELETE");
      cboB1.Items.Add("KEY_PAGE_UP");
      cboB1.Items.Add("KEY_PAGE_DOWN");
      cboB1.Items.Add("KEY_HOME");
      cboB1.Items.Add("KEY_END");
      cboB1.Items.Add("KEY_CAPS_LOCK");
      cboB1.Items.Add("KEY_MEDIA_NEXT_TRACK");
      cboB1.Items.Add("KEY_MEDIA_PREVIOUS_TRACK");
      cboB1.Items.Add("KEY_MEDIA_STOP");
      cboB1.Items.Add("KEY_MEDIA_PLAY_PAUSE");
      cboB1.Items.Add("KEY_MEDIA_MUTE");
      cboB1.Items.Add("KEY_MEDIA_VOLUME_UP");
      cboB1.Items.Add("KEY_MEDIA_VOLUME_DOWN");

    }

    /// <summary>
    /// "----" marks "no second key". This list has no media keys, unlike the first box.
    /// </summary>
    private void cboB2_Loaded(object sender, RoutedEventArgs e)
    {
      
      cboB2.Items.Add("----");
      cboB2.Items.Add("KEY_LEFT_CTRL");
      cboB2.Items.Add("KEY_LEFT_SHIFT");
      cboB2.Items.Add("KEY_LEFT_ALT");
      cboB2.Items.Add("KEY_LEFT_GUI");
      cboB2.Items.Add("KEY_RIGHT_CTRL");
      cboB2.Items.Add("KEY_RIGHT_SHIFT");
      cboB2.Items.Add("KEY_RIGHT_ALT");
      cboB2.Items.Add("KEY_RIGHT_GUI");
      cboB2.Items.Add("KEY_UP_ARROW");
      cboB2.Items.Add("KEY_DOWN_ARROW");
      cboB2.Items.Add("KEY_LEFT_ARROW");
      cboB2.Items.Add("KEY_RIGHT_ARROW");
      cboB2.Items.Add("KEY_BACKSPACE");
      cboB2.Items.Add("KEY_TAB");
      cboB2.Items.Add("KEY_RETURN");
      cboB2.Items.Add("KEY_ESC");
      cboB2.Items.Add("KEY_INSERT");
      cboB2.Items.Add("KEY_PRTSC");
      cboB2.Items.Add("KEY_DELETE");
      cboB2.Items.Add("KEY_PAGE_UP");
      cboB2.Items.Add("KEY_PAGE_DOWN");
      cboB2.Items.Add("KEY_HOME");
      cboB2.Items.Add("KEY_END");
      cboB2.Items.Add("KEY_CAPS_LOCK");

    }

    private void cboB3_Loaded(object sender, RoutedEventArgs e)
    {
      // The only entry is the "----" placeholder, so any third key comes from whatever Text the
      // box holds.
      cboB3.Items.Add("----");
    }
  }
}
