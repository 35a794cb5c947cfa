namespace Nop.Core.Domain.Stores
{
    public class Store
    {
        public string Name { get; set; }

        /// <summary>
        /// Comma-separated host names that this store serves.
        /// </summary>
        public string Hosts { get; set; }
    }
}
