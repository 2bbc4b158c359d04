using System.Windows;

namespace AplikacjaWPF_LinqToSQL
{
    public partial class App : Application
    {
    }
}
