namespace Radiant.Addons.Packages;

/// <summary>
/// Unlike the other packages, Install takes a launcher rather than an engine.
/// </summary>
public class Times
{
    // Program.Main installs Times with the launcher, but no op, static or sample says what it should do,
    // so the call is kept and has no effect.
    public static void Install(Engine.Launcher launcher)
    {
    }
}
