namespace Nop.Core
{
    public interface IWebHelper
    {
        /// <summary>
        /// The named server variable of the current request, empty rather than null when absent.
        /// </summary>
        string ServerVariables(string name);
    }
}
