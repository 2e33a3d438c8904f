/*
 * Runs Call objects through a DataFilterCollection, one of whose DataFilters takes another filter
 * as its source. UpdateDataFilters recomputes every filter's FilteredData. The tests then check
 * which items pass the search, selection or disabled criteria, and the order given by a
 * MultiSortDescriptor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NORSANEX.Data;
using NORSANEX.Data.Generic;
using Xunit;

namespace DiskAid.Tests.NORSANEX
{
    public class DataFilterTests
    {
        /// <summary>
        /// Criteria and the sort descriptor name these properties as strings ("CallerName",
        /// "Timestamp"), so renaming a property means updating those strings too.
        /// </summary>
        public class Call
        {
            public string CallerName { get; set; }
            public long Timestamp { get; set; }
        }

        // The filters of the calls view: a search stage, then the callers (no duplicate name) and
        // the calls (all but the "All" sentinel) that passed it.
        [Fact]
        public void SearchThenChainedFiltersThenSort()
        {
            // The sentinel is matched by object reference through CreateObjectMatch and
            // CreateDoNotMatchObject, not by its name.
            var all = new Call { CallerName = "All" };
            var calls = new List<Call>
            {
                new Call { CallerName = "Zoé", Timestamp = 1 },
                new Call { CallerName = "zoe", Timestamp = 3 },
                new Call { CallerName = "Adam", Timestamp = 2 },
                new Call { CallerName = "Zoé", Timestamp = 5 },
                all,
            };
            var collection = new DataFilterCollection(calls);
            var search = new DataFilter<Call>();
            // "ZOE" is expected to match "Zoé" and "zoe" but not "Adam", so the text search
            // ignores case and accents.
            var searchText = new DataFilterCriteriaTextSearch<Call>("CallerName") { ValueToTest = "ZOE" };
            search.AddFilterCriteria(searchText);
            // The OR with the previous criterion lets the sentinel pass the search although its
            // name does not contain the text.
            search.AddFilterCriteriaCompoundORWithLast(DataFilterCriteriaMatch<Call>.CreateObjectMatch(all));
            // The key selector drops items whose CallerName is already present. The later "Zoé"
            // (Timestamp 5) goes, while "Zoé" and "zoe" both stay because their keys differ.
            var callers = new DataFilter<Call>(search, o => o.CallerName);
            var callsFilter = new DataFilter<Call>(search);
            callsFilter.AddFilterCriteria(DataFilterCriteriaMatch<Call>.CreateDoNotMatchObject(all));
            collection.AddDataFilter(search);
            collection.AddDataFilter(callers);
            collection.AddDataFilter(callsFilter);

            collection.UpdateDataFilters();

            // Search passes Zoé(1), zoe(3), Zoé(5) and All. The callers filter keeps the first of
            // each name in source order, which gives Zoé, zoe, All.
            Assert.Equal(new[] { "Zoé", "zoe", "All" }, callers.FilteredData.Select(c => c.CallerName));
            var sorter = new MultiSortDescriptor<Call>();
            sorter.AddDescriptor(new SortDescriptor<Call>("Timestamp", "Timestamp") { Direction = ListSortDirection.Descending });
            // Sorting works on a copy of the filtered data. The calls filter removed the sentinel,
            // leaving timestamps 1, 3, 5, and sorting descending gives 5, 3, 1.
            var sorted = callsFilter.FilteredData.ToList();
            sorted.Sort((a, b) => sorter.Compare(a, b));
            Assert.Equal(new long[] { 5, 3, 1 }, sorted.Select(c => c.Timestamp));
        }

        [Fact]
        public void EmptiedSelectionMatchesNothingWhenEmptyDoesNotMatchAll()
        {
            var adam = new Call { CallerName = "Adam" };
            // With EmptySelectionAlwaysMatches false, a selection with no objects matches no item
            // instead of every item.
            var selection = new DataFilterCriteriaMatchSelection<Call>(o => o.CallerName) { EmptySelectionAlwaysMatches = false };
            var filter = new DataFilter<Call>();
            filter.AddFilterCriteria(selection);
            var collection = new DataFilterCollection(new List<Call> { adam, new Call { CallerName = "Eve" } });
            collection.AddDataFilter(filter);

            selection.AddSelectedObject(adam);
            collection.UpdateDataFilters();
            Assert.Same(adam, Assert.Single(filter.FilteredData));

            // Removing the only selected object empties the selection, so the next update yields
            // an empty result rather than the whole list.
            selection.RemoveSelectedObject(adam);
            collection.UpdateDataFilters();
            Assert.Empty(filter.FilteredData);
        }

        [Fact]
        public void DisabledCriteriaLetEverythingThrough()
        {
            var filter = new DataFilter<Call>();
            filter.AddFilterCriteria(new DataFilterCriteriaTextSearch<Call>("CallerName") { ValueToTest = "nobody" });
            // Disabling the criteria lets Adam pass, although the search for "nobody" on its own
            // would match no item.
            filter.FilterCriteriasEnabled = false;
            var collection = new DataFilterCollection(new List<Call> { new Call { CallerName = "Adam" } });
            collection.AddDataFilter(filter);

            collection.UpdateDataFilters();

            Assert.Single(filter.FilteredData);
        }
    }
}
