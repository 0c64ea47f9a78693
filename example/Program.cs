using System;
using NewsDark.Common;

namespace NewsDark.Example
{
    /// <summary>
    /// Plays the page: each title, description and link triple is a visit that shares its item.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            for (int i = 0; i + 2 < args.Length; i += 3)
            {
                new ShareContract(args[i], args[i + 1], new Uri(args[i + 2])).ShareContent();
            }
        }
    }
}
