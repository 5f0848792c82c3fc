/*
 * Headless tests of the app's startup and styles. The assembly attribute makes each Avalonia test
 * run on the headless platform with the real App, so App's styles apply without a display. The
 * window helpers then simulate pointer input.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Media;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(SlyRip.Tests.TestAppBuilder))]

namespace SlyRip.Tests;

public class TestAppBuilder
{
    public static AppBuilder BuildAvaloniaApp()
        => AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}

public class AppTests
{
    [AvaloniaFact]
    public void StartOpensMainWindowOnTheAppBackground()
    {
        var lifetime = new ClassicDesktopStyleApplicationLifetime();
        var app = new App { ApplicationLifetime = lifetime };
        // These are the calls the framework makes at startup, in order. The test expects the main
        // window to be set by the time initialization completes.
        app.Initialize();
        app.OnFrameworkInitializationCompleted();

        var window = Assert.IsType<MainWindow>(lifetime.MainWindow);
        window.Show();

        Assert.Equal(Color.Parse("#FF0E0E0E"), Assert.IsAssignableFrom<ISolidColorBrush>(window.Background).Color);
    }

    [AvaloniaFact]
    public void ButtonStyleAppliesAtRestAndOnPointerOver()
    {
        var button = new Button { Classes = { "button" }, Content = "Rip", Width = 100, Height = 40 };
        var window = new Window { Width = 200, Height = 200, Content = button };
        window.Show();

        Assert.Equal(16, button.FontSize);
        Assert.Equal(new CornerRadius(8), button.CornerRadius);

        // Points at the window's centre, where the 100x40 button sits, so its pointer-over style
        // takes effect.
        window.MouseMove(new Point(100, 100), RawInputModifiers.None);

        Assert.Equal(Color.Parse("#FF505050"), Assert.IsAssignableFrom<ISolidColorBrush>(button.Background).Color);
    }
}
