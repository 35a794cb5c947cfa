/*
 * Builds the store list from a text file, reading the whole file again on every call, so a change
 * to the file shows in the next result.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Nop.Core.Domain.Stores;

namespace Nop.Services.Stores
{
    /// <summary>
    /// Reads the stores from a text file, one store a line: Name|host1,host2
    /// </summary>
    public class StoreService : IStoreService
    {
        private readonly string _path;

        public StoreService(string path)
        {
            _path = path;
        }

        public IList<Store> GetAllStores()
        {
            // Blank lines are skipped and fields after the second are ignored. "Main|a.com, b.com"
            // gives Name "Main" and Hosts "a.com, b.com", left untrimmed because ContainsHostValue
            // trims each host. A line without a bar gets empty Hosts.
            return File.ReadAllLines(_path)
                .Where(line => line.Trim().Length > 0)
                .Select(line => line.Split('|'))
                .Select(parts => new Store { Name = parts[0].Trim(), Hosts = parts.Length > 1 ? parts[1] : "" })
                .ToList();
        }
    }
}
