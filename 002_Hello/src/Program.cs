using System.Windows;

namespace Hello { 
  class Hello { 
    /// <summary>
    /// WPF needs an STA thread.
    /// </summary>
    [System.STAThreadAttribute]
    public static void Main() {
      // The Application comes first, so the window registers with it and its closing ends the program.
      Application a = new Application();
      Window w = new Window();
      w.Title="Hallo, Welt!";
      w.Show();
      // Blocks until the last window closes.
      a.Run();
    }
  }
}
