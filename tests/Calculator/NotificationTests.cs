/*
 * Checks what PropertyChanged reports. Method and TestSeriesListResults must raise it under each
 * changed property's own name, in the order the properties are set, and TestSeriesList must name
 * itself as the sender when a series is added.
 */
using System;
using System.Collections.Generic;
using SolmeRenCalculator;
using Xunit;

namespace Tests.Calculator
{
    /// <summary>
    /// What views bound to the model hear of its changes.
    /// </summary>
    public class NotificationTests
    {
        [Fact]
        public void ChangesAreRaisedUnderThePropertysName()
        {
            var names = new List<string>();
            var method = new Method();
            method.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            method.AdditionalInformation = "ICP-MS";
            var results = new TestSeriesListResults();
            results.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            results.DateTimeFrom = new DateTime(2021, 1, 1);
            results.DateTimeTo = new DateTime(2021, 12, 31);
            // Both objects write into one list, so this checks the names and the order in which
            // they were raised.
            Assert.Equal(new[] { "AdditionalInformation", "DateTimeFrom", "DateTimeTo" }, names);
        }

        [Fact]
        public void SeriesListRaisesItsChangesItself()
        {
            var list = new TestSeriesList();
            object source = null;
            list.PropertyChanged += (s, e) => source = s;
            list.Add(new TestSeries("a", null));
            // The sender must be the list itself and not the added series.
            Assert.Same(list, source);
        }
    }
}
