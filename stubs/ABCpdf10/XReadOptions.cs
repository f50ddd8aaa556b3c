// Stand-in for XReadOptions of the commercial ABCpdf 10 library (WebSupergoo.ABCpdf10).
namespace WebSupergoo.ABCpdf10
{
    public class XReadOptions
    {
        /// <summary>Whether portfolio members are merged into the read document (the stand-in reads them unopened).</summary>
        public bool OpenPortfolios { get; set; }
    }
}
