/*
 * Fetches the BPMNShapes page from a site started as its own process and checks the diagram that
 * the page renders: the test finds the diagram's div, pulls the model JSON out of the script tag
 * that the Diagram control writes, and reads it back with JavaScriptSerializer. The checks cover
 * the size, the selector constraints, a single swimlane with four lanes and their child counts,
 * the phase offsets, which steps use the path shape, and a connector chain from Order to
 * getitItem. GetPage finds a free port, runs start.sh on it, polls until the site answers and
 * kills the site afterwards.
 */
using Xunit;

namespace WebApplication2.Tests
{
    public class BPMNShapesTests
    {
        [Fact]
        public void ServesTheOnlinePurchaseStatusSwimlane()
        {
            string html = this.GetPage("/BPMNShapes.aspx");
            Assert.Contains("<div id=\"dgrMap\" style=\"width:100%;height:100%;\">", html);
            // The lazy group with Singleline lets the dot match line breaks and stops at the first
            // closing script tag, so Groups[1] holds just the JSON text.
            dynamic model = new System.Web.Script.Serialization.JavaScriptSerializer().DeserializeObject(
                System.Text.RegularExpressions.Regex.Match(html, "<script type=\"application/json\">(.*?)</script>", System.Text.RegularExpressions.RegexOptions.Singleline).Groups[1].Value);

            Assert.Equal("100%", model["Width"]);
            Assert.Equal("100%", model["Height"]);
            // JavaScriptSerializer writes enums as numbers and reads them back as int, so Delete |
            // DragUserHandle is compared as 1 | 2 = 3.
            Assert.Equal((int)(Syncfusion.JavaScript.DataVisualization.DiagramEnums.SelectorConstraints.Delete | Syncfusion.JavaScript.DataVisualization.DiagramEnums.SelectorConstraints.DragUserHandle), model["SelectorConstraints"]);
            Assert.Single(model["Nodes"]);
            dynamic swimlane = model["Nodes"][0];
            Assert.Equal("ONLINE PURCHASE STATUS", swimlane["Header"]["Text"]);
            // Arrays come back as object[], so each lane becomes its header text, a space and its
            // child count; a lane headed CUSTOMER with one child gives "CUSTOMER 1".
            Assert.Equal(new[] { "CUSTOMER 1", "ONLINE 2", "SHOP 2", "DELIVERY 3" }, System.Linq.Enumerable.Select((object[])swimlane["Lanes"], lane => ((dynamic)lane)["Header"]["Text"] + " " + ((dynamic)lane)["Children"].Length));
            Assert.Equal("Packing item", swimlane["Lanes"][2]["Children"][1]["Labels"][0]["Text"]);
            Assert.Equal(200, swimlane["Phases"][0]["Offset"]);
            Assert.Equal(500, swimlane["Phases"][1]["Offset"]);

            // Only the first and the last step are drawn with the rounded path of CreateDiagramNode's path branch.
            int path = (int)Syncfusion.JavaScript.DataVisualization.DiagramEnums.BasicShapes.Path;
            foreach (dynamic lane in swimlane["Lanes"])
            {
                foreach (dynamic node in lane["Children"])
                {
                    // Every other node must have a shape other than Path and null PathData.
                    bool ends = node["Name"] == "Order" || node["Name"] == "getitItem";
                    Assert.Equal(ends, node["Shape"] == path);
                    Assert.Equal(ends, node["PathData"] != null);
                }
            }

            // Each connector's source must be the previous connector's target, starting at Order,
            // so the array order itself is checked; seven links must end at getitItem.
            string chain = "Order";
            foreach (dynamic connector in model["Connectors"])
            {
                Assert.Equal(chain, connector["SourceNode"]);
                Assert.Equal((int)Syncfusion.JavaScript.DataVisualization.DiagramEnums.DecoratorShapes.Arrow, connector["TargetDecorator"]["Shape"]);
                chain = connector["TargetNode"];
            }
            Assert.Equal(7, model["Connectors"].Length);
            Assert.Equal("getitItem", chain);
        }

        // Starts the site with the README's start command on a free port, GETs the path, and stops the site.
        string GetPage(string path)
        {
            // Binding port 0 makes the system pick a free port, which is read and released so the
            // site can bind it.
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("bash", "start.sh");
            // start.sh is run from five folders above the test assembly's base directory.
            start.WorkingDirectory = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            start.UseShellExecute = false;
            start.EnvironmentVariables["PORT"] = port.ToString();
            using (System.Diagnostics.Process site = System.Diagnostics.Process.Start(start))
            {
                try
                {
                    // A WebException is caught only while tries is below 240 and the site is still
                    // running, so up to 241 attempts are made with 500 ms pauses, about two
                    // minutes in all; after that, or once the site exits, the exception reaches
                    // the test.
                    for (int tries = 0; ; tries++)
                    {
                        try
                        {
                            return new System.Net.WebClient().DownloadString("http://127.0.0.1:" + port + path);
                        }
                        catch (System.Net.WebException) when (tries < 240 && !site.HasExited)
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                    }
                }
                finally
                {
                    // The finally block runs whether the download returned or threw; it sends kill
                    // to the bash process by its id and then waits for that process to end.
                    System.Diagnostics.Process.Start("kill", site.Id.ToString()).WaitForExit();
                    site.WaitForExit();
                }
            }
        }
    }
}
