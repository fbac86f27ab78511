// Does Android's part for one brand app: the process starts (the [Application] class, OnCreate), the launcher starts the
// brand's MainLauncher activity with a launcher intent, then the phone screen takes commands from standard input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Xamarin.Forms.Platform.Android;

var brand = args.Length > 0 ? args[0] : "RendaDex";
var first = Program.Start(brand);
if (first == null)
{
    Console.Error.WriteLine($"no brand app \"{brand}\" (RendaDex or BrameLix)");
    return 1;
}
// What failed while launching is printed (the screen below shows the app as it is after it).
foreach (var failed in first.Split('\n').Where(l => l.StartsWith("! ")))
    Console.Error.WriteLine(failed);
PhoneScreen.Instance.Run(Console.In, Console.Out);
return 0;

public partial class Program
{
    /// <summary>Android's part for one brand (tests call it too): returns the first screen, or null when no such brand app is installed.</summary>
    public static string Start(string brand)
    {
        var file = Directory.GetFiles(AppContext.BaseDirectory, "*.dll")
            .Select(Path.GetFileNameWithoutExtension)
            .FirstOrDefault(n => n.EndsWith(".Droid." + brand, StringComparison.OrdinalIgnoreCase));
        if (file == null)
            return null;

        var app = Assembly.Load(file);
        var installed = new[] { app }.Concat(app.GetReferencedAssemblies().Select(Assembly.Load)
            .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))).ToList();
        var applicationType = installed.SelectMany(a => a.GetTypes()).First(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
        var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

        // The phone's settings: its locale (the culture LC_ALL or LANG names, else en-US) and the app's files folder, which is
        // the data folder (Environment.SpecialFolder.LocalApplicationData on Android, XDG_DATA_HOME here).
        var locale = new[] { "LC_ALL", "LANG" }.Select(Environment.GetEnvironmentVariable).FirstOrDefault(v => !string.IsNullOrEmpty(v))?.Split('.', '@')[0];
        var culture = locale is null or "C" or "POSIX" ? null : CultureInfo.GetCultures(CultureTypes.SpecificCultures).FirstOrDefault(c => c.Name == locale.Replace('_', '-'));
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture
            = culture ?? new CultureInfo("en-US");
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Xamarin.Essentials.FileSystem.AppDataDirectory);

        ActivityThread.PackageName = "com.lanvedor." + brand.ToLowerInvariant();
        Xamarin.Essentials.AppInfo.Name = app.GetTypes().Select(t => t.GetCustomAttribute<ActivityAttribute>()?.Label).FirstOrDefault(l => l != null) ?? brand;
        Xamarin.Essentials.AppInfo.PackageName = ActivityThread.PackageName;

        return PhoneScreen.Instance.Launch(() =>
        {
            ActivityThread.StartApplication(applicationType);
            ActivityThread.Launch(launcher, new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher));
        });
    }
}
