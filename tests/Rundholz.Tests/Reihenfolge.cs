using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Rundholz.Tests.Reihenfolge", "Rundholz.Tests")]

namespace Rundholz.Tests
{
	// Die Tests mit eigenen Masken auf eigenem Thread laufen vor dem gestarteten Programm (Sammlung "Programm"),
	// dessen Fenster und Tastaturbelegung danach auf dem X-Bildschirm bleiben.
	public class Reihenfolge : ITestCollectionOrderer
	{
		public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
		{
			// "Programm" sorts last, and the other collections by name.
			return collections.OrderBy(c => c.DisplayName == "Programm" ? 1 : 0).ThenBy(c => c.DisplayName);
		}
	}
}
