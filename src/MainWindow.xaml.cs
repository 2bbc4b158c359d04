using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AplikacjaWPF_LinqToSQL
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        // tworzenie obiektu DataContext
        //!!! UWAGA !!!
        //nalezy dopasować połączenie z bazą danych
        // do swoich ustawień
        // jeżeli baza danych jest plikiem mdf, nalezy wybrac 
        // właściwość pliku  Copy to Output Directory
        // wpisz Copy if Newer
        ListaOsob1DataContext bazaDanych = new ListaOsob1DataContext();

        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The key must match x:Key in MainWindow.xaml; FindResource throws when it is not
            // found.
            System.Windows.Data.CollectionViewSource osobaViewSource =
   ((System.Windows.Data.CollectionViewSource)(this.FindResource("osobaViewSource")));

            // Setting the table here also feeds osobaListaRozmówsViewSource, which reads
            // ListaRozmóws of the current person, so the lower grid follows the selected row.
            osobaViewSource.Source = bazaDanych.Osobas;
        }
    }
}
