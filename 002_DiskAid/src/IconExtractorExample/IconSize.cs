/*
 * Declares two icon sizes, small and large, with Small as the default.
 */
namespace IconExtractorExample
{
    public enum IconSize
    {
        Small,
        Large
    }
}
