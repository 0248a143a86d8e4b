/*
 * Window whose code-behind only sets up its XAML and closes on the hide button.
 */
using System.Windows;

namespace AgentJeff;

public partial class VoiceCompanionWindow : Window
{
    public VoiceCompanionWindow()
    {
        InitializeComponent();
    }

    private void Hide_Click(object sender, RoutedEventArgs e)
    {
        Close();
    }
}
