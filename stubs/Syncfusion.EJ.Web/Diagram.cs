// Stand-in for Syncfusion's Essential JS diagram server control (Syncfusion.EJ.Web), whose packages
// need a paid licence key. It holds only the types and members that BPMNShapes.aspx.cs uses. When the
// page renders, the control writes an element with its ClientID and size, and its whole model as JSON,
// where the real control would hand it to its client-side diagram. It draws nothing of its own.
namespace Syncfusion.JavaScript.DataVisualization
{
    public class Diagram : System.Web.UI.Control
    {
        public Syncfusion.JavaScript.DataVisualization.Models.DiagramModel Model { get; } = new Syncfusion.JavaScript.DataVisualization.Models.DiagramModel();
        public string Height { get { return this.Model.Height; } set { this.Model.Height = value; } }
        public string Width { get { return this.Model.Width; } set { this.Model.Width = value; } }
        public Syncfusion.JavaScript.DataVisualization.DiagramEnums.SelectorConstraints SelectorConstraints { get { return this.Model.SelectorConstraints; } set { this.Model.SelectorConstraints = value; } }
        public Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection Connectors { get { return this.Model.Connectors; } }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Id, this.ClientID);
            writer.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.Width, this.Width);
            writer.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.Height, this.Height);
            writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Div);
            writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Type, "application/json");
            writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Script);
            writer.Write(new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(this.Model));
            writer.RenderEndTag();
            writer.RenderEndTag();
        }
    }
}

namespace Syncfusion.JavaScript.DataVisualization.DiagramEnums
{
    [System.Flags]
    public enum SelectorConstraints { Delete = 1, DragUserHandle = 2 }
    public enum DecoratorShapes { Arrow = 1 }
    public enum Segments { Straight = 1 }
    public enum BasicShapes { Path = 1 }
}

namespace Syncfusion.JavaScript.DataVisualization.Models
{
    public class DiagramModel
    {
        public string Height { get; set; }
        public string Width { get; set; }
        public Syncfusion.JavaScript.DataVisualization.DiagramEnums.SelectorConstraints SelectorConstraints { get; set; }
        public Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection Nodes { get; } = new Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection();
        public Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection Connectors { get; } = new Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection();
    }
}

namespace Syncfusion.JavaScript.DataVisualization.Models.Collections
{
    public class Collection : System.Collections.ArrayList
    {
    }
}

namespace Syncfusion.JavaScript.DataVisualization.Models.Diagram
{
    public class Node
    {
        public string Name { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public string FillColor { get; set; }
    }

    public class BasicShape : Node
    {
        public Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection Labels { get; } = new Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection();
        public Syncfusion.JavaScript.DataVisualization.DiagramEnums.BasicShapes Shape { get; set; }
        public string PathData { get; set; }
        public double MarginLeft { get; set; }
        public double MarginTop { get; set; }
    }

    public class SwimLane : Node
    {
        public string Type { get; set; }
        public Header Header { get; set; }
        public string Orientation { get; set; }
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }
        public Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection Lanes { get; set; }
        public Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection Phases { get; set; }
    }

    public class Lane : Node
    {
        public Header Header { get; set; }
        public Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection Children { get; set; }
    }

    public class Header
    {
        public string Text { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public string FillColor { get; set; }
        public double FontSize { get; set; }
    }

    public class Label
    {
        public string Text { get; set; }
        public double FontSize { get; set; }
    }

    public class Phase
    {
        public string Name { get; set; }
        public double Offset { get; set; }
        public double LineWidth { get; set; }
        public string LineDashArray { get; set; }
        public string LineColor { get; set; }
        public Label Label { get; set; }
    }

    public class Connector
    {
        public string Name { get; set; }
        public string SourceNode { get; set; }
        public string TargetNode { get; set; }
        public string LineColor { get; set; }
        public Decorator TargetDecorator { get; set; }
        public Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection Segments { get; } = new Syncfusion.JavaScript.DataVisualization.Models.Collections.Collection();
    }

    public class Decorator
    {
        public Syncfusion.JavaScript.DataVisualization.DiagramEnums.DecoratorShapes Shape { get; set; }
        public string BorderColor { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public class Segment
    {
        public Syncfusion.JavaScript.DataVisualization.DiagramEnums.Segments Type { get; set; }
    }
}
