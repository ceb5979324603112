namespace MELVENIX.Core.License.CodeMeter.Interfaces.Enums
{
    /// <summary>
    /// Product code of a licence, as BoxInfo.ProductCode holds it.
    /// </summary>
    public enum Products : uint
    {
        Unknown = 0
    }
}
