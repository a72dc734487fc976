/*
 * A WPF image viewer: Main creates the App, sets Window1.xaml as the startup window and runs it.
 * Window1 gathers the full paths of the *.jpg files in one folder, starting with the user's
 * Pictures folder, and shows one at a time. The navigation handlers share iPos as the index of the
 * shown image. PfadDialog edits the folder path, and a confirmed non-empty path reloads the list
 * and shows its first image.
 */
namespace Betrachter;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.IO;
using System.Collections.Generic;

public partial class App : Application
{
    public App()
    {
    }

    [System.Diagnostics.DebuggerNonUserCode]
    public void InitializeComponent()
    {
        StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
    }

    [System.STAThreadAttribute()]
    [System.Diagnostics.DebuggerNonUserCode()]
    public static void Main()
    {
        App app = new App();
        // InitializeComponent has to run before Run, because it sets the StartupUri that decides
        // which window opens.
        app.InitializeComponent();
        app.Run();
    }
}

public partial class Window1 : Window
{
    /// <summary>
    /// Full paths of the found images, in the order GetFiles returned them.
    /// </summary>
    List<string> data = new List<string>();
    int iPos = 0;
    string strPfad;

    public Window1()
    {
        this.InitializeComponent();
        strPfad = Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
        BeginnDarstellung();          // Ersten Schnappschuss dargestellt
    }

    private void BeginnDarstellung()
    {
        // Clearing first means a folder that cannot be read leaves an empty list, so every
        // navigation handler then does nothing.
        data.Clear();
        iPos = 0;
        try
        {
            DirectoryInfo dirInfo = new DirectoryInfo(strPfad);

            // Only the top folder is searched, not its subfolders.
            foreach (FileInfo foundFile in dirInfo.GetFiles("*.jpg"))
            {
                data.Add(foundFile.FullName);
            }

            if (data.Count > 0)
            {
                img.Source = new BitmapImage(new Uri(data[0], UriKind.Absolute));
            }
        }
        catch (Exception e)
        {
            MessageBox.Show("Fehler: " + e.Message);
        }
    }
    private void OnPfad(object sender, RoutedEventArgs e)
    {
        PfadDialog dlg = new PfadDialog();
        dlg.PfadName = strPfad;

        // ShowDialog returns a nullable bool, so comparing with true treats both false and null as
        // cancel.
        if (dlg.ShowDialog() == true)
        {
            // An empty path keeps the current folder and list.
            if (dlg.PfadName != string.Empty)
            {
                strPfad = dlg.PfadName;
                BeginnDarstellung();
            }
        }
    }

    private void OnErstes(object sender, RoutedEventArgs e)
    {
        if (data.Count > 0)
        {
            iPos = 0;
            img.Source = new BitmapImage(new Uri(data[iPos], UriKind.Absolute));
        }
    }

    private void OnZurueck(object sender, RoutedEventArgs e)
    {
        // iPos above 0 implies the list has entries, so no count check is needed.
        if (iPos > 0)
        {
            iPos--;
            img.Source = new BitmapImage(new Uri(data[iPos], UriKind.Absolute));
        }
    }

    private void OnWeiter(object sender, RoutedEventArgs e)
    {
        // Example: with 3 images and iPos 2, 3 < 3 fails, so the last image stays shown.
        if (iPos + 1 < data.Count)
        {
            iPos++;
            img.Source = new BitmapImage(new Uri(data[iPos], UriKind.Absolute));
        }
    }

    private void OnLetztes(object sender, RoutedEventArgs e)
    {
        if (data.Count > 0)
        {
            iPos = data.Count - 1;
            img.Source = new BitmapImage(new Uri(data[iPos], UriKind.Absolute));
        }
    }

    private void OnBeenden(object sender, RoutedEventArgs e)
    {
        this.Close();
    }
}

public partial class PfadDialog : Window
{
    public PfadDialog()
    {
        this.InitializeComponent();
        textPfad.Focus();
    }
    private void OnOK(object sender, RoutedEventArgs e)
    {
        // Setting DialogResult closes the dialog and becomes the value ShowDialog returns.
        DialogResult = true;
    }

    private void OnAbbrechen(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
    }

    public string PfadName
    {
        get
        {
            return textPfad.Text;
        }
        set
        {
            textPfad.Text = value;
        }
    }
}
