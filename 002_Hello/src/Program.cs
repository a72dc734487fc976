using System.Windows;

namespace Hello { 
  class Hello { 
    /// <summary>
    /// WPF needs an STA thread.
    /// </summary>
    [System.STAThreadAttribute]
    public static void Main() {
      Window w = new Window();
      w.Title="Hallo, Welt!";
      w.Show();
      Application a = new Application();
      // Blocks until the last window closes.
      a.Run();
    }
  }
}
