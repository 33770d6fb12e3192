/*
 * Builds one horizontal swimlane diagram for the page's diagram control on the first request, and
 * does nothing on later postbacks. GenerateDiagram first creates the swimlane node, whose lanes
 * hold the task nodes and whose phases mark its divisions. It then adds connectors that refer to
 * those task nodes by name, so every connector source and target must match a name given in
 * CreateLanes. The two color fields are shared by the swimlane, the lane headers and the lane
 * backgrounds, which alternate light and dark.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.JavaScript.DataVisualization.Models;


namespace WebApplication2
{
    public partial class BPMNShapes : System.Web.UI.Page
    {
        /// <summary>
        /// Used for the swimlane and its header, for every lane header, and as the background of
        /// the second and fourth lanes.
        /// </summary>
        string darkColor = "#C7D4DF";
        /// <summary>
        /// Background of the first and third lanes, so the four lanes alternate light, dark, light,
        /// dark.
        /// </summary>
        string lightColor = "#f5f5f5";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Builds the diagram only on the first request; on a postback this handler adds no
            // nodes or connectors.
            if (!IsPostBack)
            {
                this.dgrMap.Height = "100%";
                this.dgrMap.Width = "100%";
                this.GenerateDiagram();
            }
        }
        /// <summary>
        /// Builds nodes before connectors, because each connector points at task nodes by the names
        /// given while the lanes are built.
        /// </summary>
        public void GenerateDiagram()
        {
            this.dgrMap.Height = "100%";
            this.dgrMap.Width = "100%";
            // The flags are OR-ed together, so the selector is limited to exactly these two
            // features: deleting and dragging user handles.
            this.dgrMap.SelectorConstraints = Syncfusion.JavaScript.DataVisualization.DiagramEnums.SelectorConstraints.Delete | Syncfusion.JavaScript.DataVisualization.DiagramEnums.SelectorConstraints.DragUserHandle;
            this.GenerateDiagramNodes();
            this.GenerateDiagramConnectors();
        }
        /// <summary>
        /// Creates the single top-level node; every task node is a child of one of its lanes, not a
        /// separate top-level node.
        /// </summary>
        void GenerateDiagramNodes()
        {
            Syncfusion.JavaScript.DataVisualization.Models.Diagram.SwimLane newSwimlane = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.SwimLane();
            newSwimlane.Type = "swimlane";
            newSwimlane.Name = "swimlane";
            Syncfusion.JavaScript.DataVisualization.Models.Diagram.Header header = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Header();
            header.Text = "ONLINE PURCHASE STATUS";
            header.Height = 50;
            header.FillColor = darkColor;
            header.FontSize = 11;
            newSwimlane.Header = header;
            newSwimlane.FillColor = darkColor;
            newSwimlane.Orientation = "horizontal";
            // The offsets and size place the swimlane on the canvas; the lanes below are 120 high
            // each, and the phases split the 650 width.
            newSwimlane.OffsetX = 350;
            newSwimlane.OffsetY = 290;
            newSwimlane.Height = 100;
            newSwimlane.Width = 650;
            newSwimlane.Lanes = this.CreateLanes();
            newSwimlane.Phases = this.CreatePhases();
            this.dgrMap.Model.Nodes.Add(newSwimlane);
        }
        /// <summary>
        /// Lanes are added top to bottom in the order CUSTOMER, ONLINE, SHOP, DELIVERY. Each lane
        /// gets its own child collection, so a node belongs to one lane only.
        /// </summary>
        Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection CreateLanes()
        {
            Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection lanes = new Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection();
            Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection children1 = new Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection();
            // Passing true for the last argument gives the start node the rounded path outline;
            // mLeft 70 and mTop 1 place it inside the CUSTOMER lane.
            children1.Add(CreateDiagramNode("Order", 100, 40, "white", "ORDER", 70, 1, true));
            lanes.Add(this.CreateLane("stackCanvas1", "CUSTOMER", 50, this.lightColor, 120, children1));

            Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection children2 = new Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection();
            // The doubled backslash puts a literal backslash followed by n into the label text,
            // because C# does not turn that pair into a newline character.
            children2.Add(this.CreateDiagramNode("selectItemaddcart", 100, 40, "white", "Select item\\nAdd cart", 190, 20, false));
            // Besides the backslash-n pairs, this label contains a single backslash before
            // "Credit", which C# keeps as a literal backslash.
            children2.Add(this.CreateDiagramNode("paymentondebitcreditcard", 100, 40, "white", "Payment on\\nDebit\\Credit Card", 350, 20, false));
            lanes.Add(this.CreateLane("stackCanvas2", "ONLINE", 50, this.darkColor, 120, children2));

            Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection children3 = new Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection();
            children3.Add(this.CreateDiagramNode("getmaildetailaboutorder", 100, 40, "white", "Get mail detail\\nabout order", 190, 20, false));
            // The name "pakingitem" is matched exactly by connector4 and connector5, so renaming
            // it here means changing both connectors.
            children3.Add(this.CreateDiagramNode("pakingitem", 100, 40, "white", "Packing item", 350, 20, false));

            lanes.Add(this.CreateLane("stackCanvas3", "SHOP", 50, this.lightColor, 120, children3));
            Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection children4 = new Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection();
            children4.Add(this.CreateDiagramNode("sendcourieraboutaddress", 100, 40, "white", "Send Courier\\n about Address", 190, 20, false));
            children4.Add(this.CreateDiagramNode("deliveryonthataddress", 100, 40, "white", "Delivery on that\\n Address", 350, 20, false));
            // The end node uses the same rounded path outline as the start node; at mLeft 500 it
            // is the rightmost node in the lane.
            children4.Add(this.CreateDiagramNode("getitItem", 100, 40, "white", "GET IT ITEM", 500, 20, true));
            lanes.Add(this.CreateLane("stackCanvas4", "DELIVERY", 50, this.darkColor, 120, children4));


            return lanes ;
        }
        /// <summary>
        /// Lane header text and width come from the arguments, but the header fill is always
        /// darkColor. Only the lane body uses the fillColor argument.
        /// </summary>
        Syncfusion.JavaScript.DataVisualization.Models.Diagram.Lane CreateLane( string name, string hText, int hWidth, string fillColor, int height, Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection children)
        {
            Syncfusion.JavaScript.DataVisualization.Models.Diagram.Lane lane = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Lane();
            lane.Name = name;
            Syncfusion.JavaScript.DataVisualization.Models.Diagram.Header header = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Header();
            header.Text = hText;
            header.Width = hWidth;
            header.FillColor = darkColor;
            header.FontSize = 11;
            lane.FillColor = fillColor;
            lane.Header = header;
            lane.Height = height;
            lane.Children = children;
            return lane;
        }
        /// <summary>
        /// The seven connectors chain the nodes in process order and cross lane boundaries: ONLINE
        /// to SHOP at connector3, SHOP to DELIVERY at connector5.
        /// </summary>
        void GenerateDiagramConnectors()
        {
            this.dgrMap.Connectors.Add(this.GenerateDiagramConnector("connector1","Order", "selectItemaddcart"));
            this.dgrMap.Connectors.Add(this.GenerateDiagramConnector("connector2", "selectItemaddcart", "paymentondebitcreditcard"));
            this.dgrMap.Connectors.Add(this.GenerateDiagramConnector("connector3", "paymentondebitcreditcard", "getmaildetailaboutorder"));
            this.dgrMap.Connectors.Add(this.GenerateDiagramConnector("connector4", "getmaildetailaboutorder", "pakingitem"));
            this.dgrMap.Connectors.Add(this.GenerateDiagramConnector("connector5", "pakingitem", "sendcourieraboutaddress"));
            this.dgrMap.Connectors.Add(this.GenerateDiagramConnector("connector6", "sendcourieraboutaddress", "deliveryonthataddress"));
            this.dgrMap.Connectors.Add(this.GenerateDiagramConnector("connector7", "deliveryonthataddress", "getitItem"));

        }
        /// <summary>
        /// Links source to target by node name rather than by object reference. It draws one
        /// straight segment and puts a 10 by 10 arrow at the target end, in the same grey as the
        /// line.
        /// </summary>
        Syncfusion.JavaScript.DataVisualization.Models.Diagram.Connector GenerateDiagramConnector(string name,string sourceName, string targetName)
        {
            Syncfusion.JavaScript.DataVisualization.Models.Diagram.Connector connector = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Connector();
            connector.Name = name;
            connector.SourceNode = sourceName;
            connector.TargetNode = targetName;
            connector.LineColor = "#606060";
            Syncfusion.JavaScript.DataVisualization.Models.Diagram.Decorator decorator = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Decorator();
            decorator.Shape = Syncfusion.JavaScript.DataVisualization.DiagramEnums.DecoratorShapes.Arrow;
            decorator.BorderColor = "#606060";
            decorator.Width = 10;
            decorator.Height = 10;
            connector.TargetDecorator = decorator;
            Syncfusion.JavaScript.DataVisualization.Models.Diagram.Segment segment = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Segment();
            segment.Type = Syncfusion.JavaScript.DataVisualization.DiagramEnums.Segments.Straight ;
            connector.Segments.Add(segment );
            return connector;
        }
        /// <summary>
        /// Adds two dashed dividers with the same style, at offsets 200 and 500. Within the
        /// 650-wide swimlane this makes three columns of widths 200, 300 and 150.
        /// </summary>
        Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection CreatePhases()
        {
            Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection phases = new Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection();
            phases.Add(new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Phase()
            {
                Name = "phase1",
                Offset = 200,
                LineWidth = 1,
                LineDashArray = "3,3",
                LineColor = "#606060",
                Label = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Label
                {
                    Text = "Phase"
                }
            });
            phases.Add(new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Phase()
            {
                Name = "phase2",
                Offset = 500,
                LineWidth = 1,
                LineDashArray = "3,3",
                LineColor = "#606060",
                Label = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Label
                {
                    Text = "Phase"
                }
            });
            return phases;
        }
        /// <summary>
        /// Width and height come from the arguments, while the label font size is fixed at 11. The
        /// margins position the node inside its lane, not on the whole canvas.
        /// </summary>
        Syncfusion.JavaScript.DataVisualization.Models.Diagram.Node CreateDiagramNode(string name,int width, int height, string fillColor, string text,int mLeft, int mTop,bool path)
        {
            Syncfusion.JavaScript.DataVisualization.Models.Diagram.BasicShape node = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.BasicShape();
            node.Name = name;
            node.Width = width;
            node.Height = height;
            node.FillColor = fillColor;
            Syncfusion.JavaScript.DataVisualization.Models.Diagram.Label label = new Syncfusion.JavaScript.DataVisualization.Models.Diagram.Label();
            label.Text = text;
            label.FontSize = 11;
            node.Labels.Add(label);

            // When path is false the shape is left at the default; when true it is replaced by the
            // path outline below.
            if(path)
            {
                node.Shape = Syncfusion.JavaScript.DataVisualization.DiagramEnums.BasicShapes.Path;
                // The path outline spans 0 to 120 across and 0 to 50 down, with curved ends, while
                // the node itself is sized by width and height.
                node.PathData = "M 120 24.9999 C 120 38.8072 109.642 50 96.8653 50 L 23.135 50 C 10.3578 50 0 38.8072 0 24.9999 L 0 24.9999 C 0 11.1928 10.3578 0 23.135 0 L 96.8653 0 C 109.642 0 120 11.1928 120 24.9999 Z";
            }

            node.MarginLeft = mLeft;
            node.MarginTop = mTop;

            return node;
        }
    }
}
