/*
 * Main window code-behind; its constructor builds the window from markup.
 */
using Avalonia.Controls;

namespace SlyRip;

public partial class MainWindow : Window
{
    public MainWindow()
    {
        InitializeComponent();
    }
}
