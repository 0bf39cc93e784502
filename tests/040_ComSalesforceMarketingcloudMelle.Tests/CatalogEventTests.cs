/*
 * Checks that CatalogEvent.View builds the Java CatalogObject from its type and id and then passes
 * that same object to the static Java view method, reading both calls from JniCallLog.
 */
using System.Linq;
using Com.Salesforce.Marketingcloud.Mellevex.Components.Events;
using Java.Interop;

namespace ComSalesforceMarketingcloudMelle.Tests
{
    public class CatalogEventTests
    {
        // B6: a catalog view event is made in Java from a catalog object built with its type and id.
        [Fact]
        public void View_ReachesJavaWithTheCatalogObject()
        {
            var course = new CatalogObject("course", "pebble-beach");

            CatalogEvent.View(course);

            var calls = JniCallLog.Calls;
            // The constructor call is found by the type suffix and <init>, and the view call by
            // having the same managed object among its arguments.
            var created = calls.Last(c => c.Type.EndsWith("/CatalogObject") && c.Member == "<init>");
            Assert.Equal(new object[] { "course", "pebble-beach" }, created.Arguments);
            var view = calls.Last(c => c.Member == "view" && c.Arguments.Contains(course));
            Assert.Equal("com/salesforce/marketingcloud/mellevex/components/events/CatalogEvent.view.(Lcom/salesforce/marketingcloud/mellevex/components/events/CatalogObject;)Lcom/salesforce/marketingcloud/mellevex/components/events/ViewCatalogEvent;", view.ToString());
        }
    }
}
