// Stand-in for Xfinium.Pdf (not served): the go-to action and page destination that outline items carry.
namespace Xfinium.Pdf.Destinations
{
    public class PdfPageDirectDestination
    {
        public PdfPage Page { get; set; }
        public double? Left { get; set; }
        public double? Top { get; set; }
        public double? Zoom { get; set; }
    }
}

namespace Xfinium.Pdf.Actions
{
    public class PdfGoToAction
    {
        public Destinations.PdfPageDirectDestination Destination { get; set; }
    }
}
