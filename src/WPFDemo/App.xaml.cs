using System.Windows;

namespace WPFDemo {
  /// <summary>
  /// Interaction logic for App.xaml
  /// </summary>
  public partial class App : Application {

  }
}
