/*
 * Defines the two authentication kinds a caller can pick from.
 */
namespace SqlMetalBuilder
{
    public enum AuthenticationType
    {
        /// <summary>
        /// As the first member, Windows is the default (zero) value.
        /// </summary>
        Windows,
        SQLServer
    }
}
