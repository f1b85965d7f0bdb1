/*
 * Reads and writes a public property chosen by name at run time, looking it up on the object's
 * actual runtime type through reflection.
 */
namespace Talmevik.Common.Utility
{
    /// <summary>
    /// Reads and writes a public property by name.
    /// </summary>
    public static class ReflectorUtility
    {
        public static object GetPropertyValue(string propertyName, object source)
        {
            // A name with no matching public property makes GetProperty return null, so this
            // throws NullReferenceException.
            return source.GetType().GetProperty(propertyName).GetValue(source, null);
        }

        public static void SetPropertyValue(object target, string propertyName, object value)
        {
            target.GetType().GetProperty(propertyName).SetValue(target, value, null);
        }
    }
}
