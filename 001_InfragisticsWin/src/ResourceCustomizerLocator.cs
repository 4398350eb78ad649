/// <summary>
/// Resources.Customizer returns this single shared static instance.
/// </summary>
internal class ResourceCustomizerLocator
{
    //ensure that <DefautNamespace>.ResourceCustomizerLocator exists in all Design Projects for shared
    internal static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
}
