using System.Windows;

namespace QC_Part_Management
{
    public partial class App : Application
    {
    }
}
